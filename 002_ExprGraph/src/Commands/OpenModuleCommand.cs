using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    /// <summary>
    /// Asks the main window view to open each module view model that the base class resolves from
    /// the parameter.
    /// </summary>
    public class OpenModuleCommand : ModuleViewModelCommand
    {
        protected override void ExecuteOn(ModuleViewModel moduleViewModel)
        {
            MainWindowViewModel.Instance.MainWindowView.OpenModuleEvent(moduleViewModel);
        }
    }
}
