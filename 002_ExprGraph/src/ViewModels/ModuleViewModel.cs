using System.Collections.Generic;
using System.Collections.ObjectModel;
using FourqlParser.Structures;

namespace FourqlModeler.ViewModels
{
    /// <summary>
    /// A loaded module file: its text, the saved text, the parsed program and its errors.
    /// </summary>
    public class ModuleViewModel : BaseViewModel
    {
        // FileDir of the modules fetched from the interpreter (internal and plug-in modules, read-only)
        public static string InternalExternalDefinition = "<interpreter>/";

        public ModuleViewModel()
        {
            SyntaxErrors = new ObservableCollection<ErrorDesc>();
            StaticAnalysisErrors = new ObservableCollection<ErrorDesc>();
            ModuleStaticAnalysisErrors = new Dictionary<string, ObservableCollection<ErrorDesc>>();
        }

        public string FileName { get; set; }
        public string FileDir { get; set; }
        public string SavedContent { get; set; }

        public bool IsInternalExternal
        {
            // An exact, case-sensitive comparison with the current value of
            // InternalExternalDefinition.
            get { return InternalExternalDefinition.Equals(FileDir); }
        }

        private string content;
        public string Content
        {
            get { return content; }
            set
            {
                // Setting the same text raises no notification and leaves IsDirty as it is.
                if (content == value)
                {
                    return;
                }
                content = value;
                // Changing SavedContent alone does not update IsDirty; it is recomputed only when
                // Content changes.
                IsDirty = content != SavedContent;
                RaisePropertyChanged("Content");
            }
        }

        private bool isDirty;
        public bool IsDirty
        {
            get { return isDirty; }
            set
            {
                isDirty = value;
                RaisePropertyChanged("IsDirty");
            }
        }

        // The program parsed from Content at the last build (null when it has syntax errors)
        public Program CurrentProgram { get; set; }
        public Program LoadedProgram { get; set; }

        public ObservableCollection<ErrorDesc> SyntaxErrors { get; private set; }
        public ObservableCollection<ErrorDesc> StaticAnalysisErrors { get; private set; }
        /// <summary>
        /// Keyed by module name, since one file may define several modules. A missing key means no
        /// errors.
        /// </summary>
        public IDictionary<string, ObservableCollection<ErrorDesc>> ModuleStaticAnalysisErrors { get; private set; }
    }
}
