/*
 * Creates a new module pre-filled with a sample module text. Execute ignores its parameter and
 * passes the fixed template to the NewModuleCommand of the storage view model given at
 * construction.
 */
using System;
using System.Windows.Input;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    public class NewSampleModuleCommand : ICommand
    {
        /// <summary>
        /// Verbatim string: every line, including its leading tabs and comment lines, ends up in
        /// the new module exactly as written. Inside a verbatim string a doubled quote produces one
        /// quote character, so the sample strings appear as "a", "b" and so on in the editor. Every
        /// sample declaration, rule and fact is commented out. The resulting module is therefore a
        /// main module whose domains, relations, rules and facts sections declare nothing, while
        /// the comments explain the language. Editing this text changes what every new sample
        /// module starts with.
        /// </summary>
        private static readonly string SampleModule = @"/**
 * This is a sample module to fill.
 */
module main {
	// This section contains domains from which variables take values.
	// Defined domains are always of primitive types, but you can use
	// primitive types in relation definitions as well. Domains get
	// their values from different (implied by rules or base (module)) facts
	// and there is no other relation between domain values than facts (ex. having
	// a value in a defined domain of some base domain type does not mean
	// that the base domain also contains the value).
	// Defined types start with a small letter.
	// Primitive types: literal, logic, string, integer, real, date, date_time.
	// Defined types share the same value patterns as their primitive relatives.
	// Sample values:
	//  * literal:   a, b, c, _abc (starts with a small letter or a '_' and must contains one alphanumeric sign),
	//  * logic:     true, false, unknown, incons/inconsistent (those exhaust the case),
	//  * string:    ""a"", ""b"", ""c"", ""abc"",
	//  * integer:   -1, 0, 1, 7,
	//  * real:      -1., -1.0, 0.0, 1.0, 1.,
	//  * date:      01-09-1939, (two digits for day, two digits for month, four for year),
	//  * date_time: 01-09-1939 01:01, (as date with two digits for hour and two for minute).
	domains {
		// sampleLiteralDomain : literal;
	}
	// Relations the concepts of 4QL and stand for a base for facts. Those come from base module facts
	// and rules of relations. Relations are defined by stating their names and
	// parameter (domain) types.
	relations {
		// sampleRelation(literal, sampleLiteralDomain);

	// Rules stand for a model of calculations of facts. They use a sophisticated algorithm to
	// imply proper fact values. A rule implies facts when:
	//   a) its body states that for grounded values (those from rule's head) it gets
	//      INCONSISTENT - imply INCONSISTENT for the grounded values from the head,
	//   b) its body states that for grounded values (those from rule's head) it gets
	//      TRUE - imply TRUE/FALSE when its head is positive/negative (respectively),
	//   c) otherwise - imply nothing.
	// Facts that are negative and positive are inconsistent.
	// Rule heads can have constants and variables. Rule body is an expression consisting of alternatives, 
	// conjunctions, negations, quantifiers etc. All variables from rule head must also appear in the body. 
	// Variables always start with a capital letter. Modules can access other modules in their rules,
	// but there can be no circular dependencies on between modules - meaning module 'm1' can have a
	// rule that depends on module 'm2', but in that case module 'm2' cannot depend on any module that
	// depends on module 'm1' (the relation is transitive), but also 'm2' cannot depend on 'm1' as well.
	// Variable domains are intersections of all domains that represent variables.
	// Alternative is MIN and conjunction is MAX on the value order FALSE < UNKNOWN < INCONSISTENT < TRUE.
	// Negation is ID for UNKNOWN and INCONSISTENT and TRUE -> FALSE, FALSE -> TRUE for the two.
	// IN casts fact values to TRUE/FALSE according to what the IN construction contains in desired values.
	// ALL X:dom r(X) is equal to AND(r(X1), r(X2), r(X3), ...) where X1, X2, X3, ... are all the values in domain 'dom'. If 'dom' is empty, value of ALL is TRUE 
	// EXISTS X:dom r(X) is equal to OR(r(X1), r(X2), r(X3), ...) where X1, X2, X3, ... are all the values in domain 'dom'. If 'dom' is empty, value of EXISTS is FALSE 
	}
	rules {
		//sampleRelation(a, X) WHEN NOT sampleRelation(X, X) AND inner.rel(X, X) in { true } OR sampleRelation(X, X) AND NOT inner.rel(X, X) in { true } ;
	}
	// Facts stand for base knowledge of modules about themselves.
	// Facts are defined according to local relations and can only
	// use constants as parameters.
	facts {
		// The below sample says that sampleRelation(a, abc) = INCONS as
		// we have one positive and one negative fact for the relation and
		// the set of parameters.
		//sampleRelation(a, abc);
		//NOT sampleRelation(a, abc);
	}
}";

        /// <summary>
        /// The storage view model is not checked here. A null value fails only when Execute
        /// dereferences it.
        /// </summary>
        public NewSampleModuleCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
        }

        /// <summary>
        /// Used on every Execute to reach NewModuleCommand. It cannot be changed after construction
        /// because the setter is private.
        /// </summary>
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// The template is given as the command parameter, so NewModuleCommand decides how a module
        /// is created from text. This command does not decide whether the result is saved or which
        /// file it gets.
        /// </summary>
        public void Execute(object parameter)
        {
            ModuleStorageViewModel.NewModuleCommand.Execute(SampleModule);
        }
    }
}
