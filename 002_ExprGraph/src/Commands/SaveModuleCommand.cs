/*
 * Writes one module's current content to its file and marks the module clean, optionally
 * rebuilding that module afterwards. Modules without unsaved changes are left untouched. Batch
 * callers turn the rebuild off and run one build themselves.
 */
using System.Collections.Generic;
using FourqlModeler.Dialogs;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    public class SaveModuleCommand : ModuleViewModelCommand
    {
        public ModuleStorageViewModel ModuleStorageViewModel { get; set; }
        /// <summary>
        /// When false, the caller is responsible for building. SaveAllModulesCommand and
        /// UnloadModuleCommand both pass false.
        /// </summary>
        public bool ReparseAfterExecution { get; set; }

        public SaveModuleCommand(ModuleStorageViewModel moduleStorageViewModel, bool reparseAfterExecution = true)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
            ReparseAfterExecution = reparseAfterExecution;
        }

        protected override void ExecuteOn(ModuleViewModel moduleViewModel)
        {
            if (moduleViewModel.IsDirty)
            {
                FileDialogs.SaveFile(moduleViewModel.FileDir + moduleViewModel.FileName, moduleViewModel.Content);
                // Copying Content into SavedContent and clearing IsDirty records that the editor
                // and the file now agree.
                moduleViewModel.SavedContent = moduleViewModel.Content;
                moduleViewModel.IsDirty = false;

                if (ReparseAfterExecution)
                {
                    ModuleStorageViewModel.BuildModulesCommand.Execute(new List<ModuleViewModel> { moduleViewModel });
                }
            }
        }
    }
}
