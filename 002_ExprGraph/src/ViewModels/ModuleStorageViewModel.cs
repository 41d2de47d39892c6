/*
 * Holds the loaded module files, the errors of all of them, the error picked in the list, and the
 * commands that act on them. Every command except OpenModuleCommand is given this instance. The
 * collections are created before the commands, so they already exist when any command is built.
 * This class never replaces them, only their contents change, so bindings to them stay valid.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using FourqlModeler.Commands;
using FourqlModeler.Commands.Tools;

namespace FourqlModeler.ViewModels
{
    /// <summary>
    /// The loaded module files, their errors and the commands on them (the application resource "ModuleStorageViewModel").
    /// </summary>
    public class ModuleStorageViewModel : BaseViewModel
    {
        public ModuleStorageViewModel()
        {
            Modules = new ObservableCollection<ModuleViewModel>();
            AllErrors = new ObservableCollection<ErrorDesc>();

            // Both build commands get this same instance, so they see the same Modules and
            // AllErrors.
            BuildModulesCommand = new BuildModulesCommand(this);
            BuildAllModulesCommand = new BuildAllModulesCommand(this);
            NewModuleCommand = new NewModuleCommand(this);
            NewSampleModuleCommand = new NewSampleModuleCommand(this);
            LoadModulesCommand = new LoadModulesCommand(this);
            OpenModuleCommand = new OpenModuleCommand();
            SaveModuleCommand = new SaveModuleCommand(this);
            SaveFocusedModuleCommand = new SaveFocusedModuleCommand(this);
            SaveAllModulesCommand = new SaveAllModulesCommand(this);
            RestoreModuleCommand = new RestoreModuleCommand(this);
            UnloadModuleCommand = new UnloadModuleCommand(this);
            UnloadFolderModulesCommand = new UnloadFolderModulesCommand(this);
            UnloadAllModulesCommand = new UnloadAllModulesCommand(this);
            ShowErrorSpotCommand = new ShowErrorSpotCommand(this);
            ShowModuleGraphCommand = new ShowModuleGraphCommand(this);
        }

        /// <summary>
        /// Because this is an ObservableCollection, views bound to it follow additions and removals
        /// without being rebound.
        /// </summary>
        public ObservableCollection<ModuleViewModel> Modules { get; private set; }
        public ObservableCollection<ErrorDesc> AllErrors { get; private set; }

        private ErrorDesc selectedError;
        public ErrorDesc SelectedError
        {
            get { return selectedError; }
            set
            {
                selectedError = value;
                // The change is raised on every set, even with the same value, so bound selections
                // always hear of it.
                RaisePropertyChanged("SelectedError");
            }
        }

        /// <summary>
        /// Each command is set once in the constructor and kept for the life of the view model, so
        /// bindings need no change notice for them.
        /// </summary>
        public ICommand BuildModulesCommand { get; private set; }
        public ICommand BuildAllModulesCommand { get; private set; }
        public ICommand NewModuleCommand { get; private set; }
        public ICommand NewSampleModuleCommand { get; private set; }
        public ICommand LoadModulesCommand { get; private set; }
        public ICommand OpenModuleCommand { get; private set; }
        public ICommand SaveModuleCommand { get; private set; }
        public ICommand SaveFocusedModuleCommand { get; private set; }
        public ICommand SaveAllModulesCommand { get; private set; }
        public ICommand RestoreModuleCommand { get; private set; }
        public ICommand UnloadModuleCommand { get; private set; }
        public ICommand UnloadFolderModulesCommand { get; private set; }
        public ICommand UnloadAllModulesCommand { get; private set; }
        public ICommand ShowErrorSpotCommand { get; private set; }
        public ICommand ShowModuleGraphCommand { get; private set; }
    }
}
