namespace FourqlModeler.ViewModels
{
    /// <summary>
    /// An error of a module file: a syntax error or a static analysis error, shown in the error list and underlined in the editor.
    /// </summary>
    public class ErrorDesc
    {
        public int Id { get; set; }
        public int GroupId { get; set; }
        public int StartLine { get; set; }
        public int EndLine { get; set; }
        public int StartColumn { get; set; }
        public int EndColumn { get; set; }
        /// <summary>
        /// One file may define several modules, so ModuleName says which of them the error belongs
        /// to.
        /// </summary>
        public ModuleViewModel ModelSource { get; set; }
        public string ModuleName { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
    }
}
