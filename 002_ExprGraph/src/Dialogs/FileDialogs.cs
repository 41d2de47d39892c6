/*
 * Static helpers around the Microsoft.Win32 open and save dialogs for .4ql files, plus plain file
 * reading and writing. Some methods read or write the content straight away. The Get variants only
 * return the chosen paths, which a caller can later pass to OpenFiles or SaveFile. When the user
 * cancels, a method returns an empty collection or null, or writes nothing.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;

namespace FourqlModeler.Dialogs
{
    class FileDialogs
    {

        /// <summary>
        /// Returns a map from each selected full path to that file's text, and an empty map on
        /// cancel.
        /// </summary>
        public static IDictionary<String, String> OpenFilesWithDialog()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select 4QL module files to add to 4qlModeler";
            openFileDialog.DefaultExt = ".4ql";
            openFileDialog.Filter = "4QL Files (.4ql)|*.4ql";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = true;
            var result = openFileDialog.ShowDialog();

            Dictionary<String, String> importedFilesContent = new Dictionary<String, String>();

            if (result == true)
            {
                var fileNames = openFileDialog.FileNames;
                // OpenFiles returns its streams in the same order as FileNames, which lets index i
                // pair each name with its stream.
                var openFiles = openFileDialog.OpenFiles();

                for (var i = 0; i < openFileDialog.FileNames.Length; i++)
                {

                    var stream = openFiles[i];
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        importedFilesContent.Add(fileNames[i], streamReader.ReadToEnd());
                        streamReader.Close();
                    }
                    stream.Close();
                }
            }
            return importedFilesContent;
        }

        /// <summary>
        /// Returns only the selected paths without opening them, and an empty list on cancel.
        /// </summary>
        public static ICollection<String> GetOpenFilesWithDialog()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select 4QL module files to add to 4qlModeler";
            openFileDialog.DefaultExt = ".4ql";
            openFileDialog.Filter = "4QL Files (.4ql)|*.4ql";
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = true;
            var result = openFileDialog.ShowDialog();

            List<String> importedFilesFilename = new List<string>();

            if (result == true)
            {
                foreach (var filename in openFileDialog.FileNames)
                {
                    importedFilesFilename.Add(filename);
                }
            }
            
            return importedFilesFilename;
        }

        /// <summary>
        /// Contents come back in the order the paths are enumerated. FileMode.Open throws for a
        /// missing file, so one bad path aborts the whole call and no partial list is returned.
        /// </summary>
        public static ICollection<String> OpenFiles(ICollection<String> fileNames)
        {
            List<String> openedFiles = new List<string>();

            foreach (var filename in fileNames)
            {
                var fileStream = new FileStream(filename, FileMode.Open);
                using (StreamReader streamReader = new StreamReader(fileStream))
                {
                    openedFiles.Add(streamReader.ReadToEnd()) ;
                    streamReader.Close();
                }
                fileStream.Close();
            }

            return openedFiles;
        }

        public static void SaveFileWithDialog(string content)
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Select a file to write the 4QL module to";
            saveFileDialog.DefaultExt = ".4ql";
            saveFileDialog.Filter = "4QL Files (.4ql)|*.4ql";
            saveFileDialog.AddExtension = true;
            // OverwritePrompt makes the dialog ask before an existing file is chosen, so content
            // is written only after the user confirms.
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;
            var result = saveFileDialog.ShowDialog();

            if (result == true)
            {
                using (var stream = saveFileDialog.OpenFile())
                {
                    using (StreamWriter streamWriter = new StreamWriter(stream))
                    {
                        streamWriter.Write(content);
                        streamWriter.Close();
                    }
                    stream.Close();
                }
            }           
        }

        /// <summary>
        /// Returns null on cancel, and callers must check for it before passing the result to
        /// SaveFile.
        /// </summary>
        public static string GetSaveFileWithDialog()
        {
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Select a file to write the 4QL module to";
            saveFileDialog.DefaultExt = ".4ql";
            saveFileDialog.Filter = "4QL Files (.4ql)|*.4ql";
            saveFileDialog.AddExtension = true;
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.CheckPathExists = true;
            var result = saveFileDialog.ShowDialog();

            return (result == true) ? saveFileDialog.FileName : null;
        }

        public static void SaveFile(String fileName, String content)
        {
            // FileMode.Create makes a new file or replaces all existing content of the named file.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                using (StreamWriter streamWriter = new StreamWriter(fileStream))
                {
                    streamWriter.Write(content);
                    streamWriter.Close();
                }
                fileStream.Close();
            }
        }
    }
}
