/*
 * Creates a Program for the root node, then converts each module child with its own
 * ModuleConverter and appends the result to Program.Modules.
 */
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class ProgramConverter : ModuleParserBaseVisitor<Program>
	{
		public Program Program { get; private set; }

		public override Program VisitProgram(ModuleParser.ProgramContext context)
		{
			Program = new Program
			{
                ParserContext = context
			};
			VisitChildren(context);
			return Program;
		}

		public override Program VisitModule(ModuleParser.ModuleContext context)
		{
			Program.Modules.Add(context.Accept(new ModuleConverter()));
			return null;
		}
	}
}
