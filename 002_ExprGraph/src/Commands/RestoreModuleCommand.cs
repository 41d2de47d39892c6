using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    /// <summary>
    /// Discards unsaved edits by copying each resolved module's SavedContent back into Content.
    /// </summary>
    public class RestoreModuleCommand : ModuleViewModelCommand
    {
        public ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public RestoreModuleCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
        }

        protected override void ExecuteOn(ModuleViewModel moduleViewModel)
        {
            // Modules without unsaved changes are left alone, so restoring a clean module does
            // nothing.
            if (moduleViewModel.IsDirty)
            {
                moduleViewModel.Content = moduleViewModel.SavedContent;
            }
        }
    }
}
