/*
 * Vertex types for the module graph: file vertices carry the source file's view model, module
 * vertices add a name, and the error and duplicate kinds add error lists or group several
 * instances.
 */
using System.Collections.Generic;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Views.GraphExtensions.ModuleGraph
{
    public class FileVertex : ExtendedVertex
    {
        public ModuleViewModel ModuleViewModel
        {
            get;
            set;
        }
    }

    public class SyntaxErrorVertex : FileVertex
    {
        public ICollection<ErrorDesc> Errors
        {
            get;
            set;
        }
    }

    public class ModuleEntryVertex : FileVertex
    {
        public string Name
        {
            get;
            set;
        }

        public bool ShowDetails
        {
            get;
            set;
        }

        /// <summary>
        /// Details are shown by default; ModuleGraphBuilder never changes this flag.
        /// </summary>
        public ModuleEntryVertex()
        {
            ShowDetails = true;
        }
    }

    public class ErroneousVertex : ModuleEntryVertex
    {
        public ICollection<ErrorDesc> Errors
        {
            get;
            set;
        }
    }

    public class DuplicatedModuleVertex : ModuleEntryVertex
    {
    }

    /// <summary>
    /// Groups the instances of one module name defined more than once.
    /// </summary>
    public class DuplicatedModuleAggregateVertex : ExtendedVertex
    {
        public string Name
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Stands for a name that a module depends on but that has no vertex of its own.
    /// </summary>
    public class MissingModuleVertex : ExtendedVertex
    {
        public string Name
        {
            get;
            set;
        }
    }
}
