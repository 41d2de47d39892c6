using System;
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

namespace FourqlParser.Parsers {
/// <summary>
/// This class provides an empty implementation of <see cref="IModuleParserVisitor{Result}"/>,
/// which can be extended to create a visitor which only needs to handle a subset
/// of the available methods.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.3")]
[System.CLSCompliant(false)]
public class ModuleParserBaseVisitor<Result> : AbstractParseTreeVisitor<Result>, IModuleParserVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by the <c>andExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr_list"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAndExpr([NotNull] ModuleParser.AndExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueLogic</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueLogic([NotNull] ModuleParser.ValueLogicContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeString</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeString([NotNull] ModuleParser.TypeStringContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeReal</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeReal([NotNull] ModuleParser.TypeRealContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoRelationArguments</c>
	/// labeled alternative in <see cref="ModuleParser.relationArguments"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoRelationArguments([NotNull] ModuleParser.NoRelationArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoRelations</c>
	/// labeled alternative in <see cref="ModuleParser.relations"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoRelations([NotNull] ModuleParser.NoRelationsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueUnknown</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueUnknown([NotNull] ModuleParser.ValueUnknownContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoFactArguments</c>
	/// labeled alternative in <see cref="ModuleParser.factArguments"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoFactArguments([NotNull] ModuleParser.NoFactArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.literal"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitLiteral([NotNull] ModuleParser.LiteralContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueLiteral</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueLiteral([NotNull] ModuleParser.ValueLiteralContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueDateTime</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueDateTime([NotNull] ModuleParser.ValueDateTimeContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>SingleInLogicArgument</c>
	/// labeled alternative in <see cref="ModuleParser.inList"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoLiteralArguments</c>
	/// labeled alternative in <see cref="ModuleParser.literalArguments"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>existsExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expression"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitExistsExpr([NotNull] ModuleParser.ExistsExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NonNegExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNonNegExpr([NotNull] ModuleParser.NonNegExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.program"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitProgram([NotNull] ModuleParser.ProgramContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>QueryRule</c>
	/// labeled alternative in <see cref="ModuleParser.rule"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitQueryRule([NotNull] ModuleParser.QueryRuleContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relations"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRelations([NotNull] ModuleParser.RelationsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>literalVariableArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeDate</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeDate([NotNull] ModuleParser.TypeDateContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeDateTime</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeDateTime([NotNull] ModuleParser.TypeDateTimeContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>fact</c>
	/// labeled alternative in <see cref="ModuleParser.body"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitFact([NotNull] ModuleParser.FactContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>orExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr_list"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitOrExpr([NotNull] ModuleParser.OrExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domains"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitDomains([NotNull] ModuleParser.DomainsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueTrue</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueTrue([NotNull] ModuleParser.ValueTrueContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueInconsistent</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueInconsistent([NotNull] ModuleParser.ValueInconsistentContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.expression"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitExpr([NotNull] ModuleParser.ExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoDomains</c>
	/// labeled alternative in <see cref="ModuleParser.domains"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoDomains([NotNull] ModuleParser.NoDomainsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domainName"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitDomainName([NotNull] ModuleParser.DomainNameContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>RelationArgs</c>
	/// labeled alternative in <see cref="ModuleParser.relationArguments"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRelationArguments([NotNull] ModuleParser.RelationArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.module"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitModule([NotNull] ModuleParser.ModuleContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domain"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitDomain([NotNull] ModuleParser.DomainContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueString</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueString([NotNull] ModuleParser.ValueStringContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoFacts</c>
	/// labeled alternative in <see cref="ModuleParser.facts"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoFacts([NotNull] ModuleParser.NoFactsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueReal</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueReal([NotNull] ModuleParser.ValueRealContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>allExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expression"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitAllExpr([NotNull] ModuleParser.AllExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>negExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNegExpr([NotNull] ModuleParser.NegExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.ruleHead"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRuleHead([NotNull] ModuleParser.RuleHeadContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domainImports"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitDomainImports([NotNull] ModuleParser.DomainImportsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>moduleExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr_list"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitModuleExpr([NotNull] ModuleParser.ModuleExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.ruleDef"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRuleDef([NotNull] ModuleParser.RuleDefContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>literalValueArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.factArguments"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitFactArguments([NotNull] ModuleParser.FactArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relation"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRelation([NotNull] ModuleParser.RelationContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeLiteral</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeLiteral([NotNull] ModuleParser.TypeLiteralContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>literalExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expression"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitLiteralExpr([NotNull] ModuleParser.LiteralExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueDate</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueDate([NotNull] ModuleParser.ValueDateContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>NoRules</c>
	/// labeled alternative in <see cref="ModuleParser.rules"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitNoRules([NotNull] ModuleParser.NoRulesContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.literalArguments"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueFalse</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueFalse([NotNull] ModuleParser.ValueFalseContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>parentExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitParentExpr([NotNull] ModuleParser.ParentExprContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>relationTypeArg</c>
	/// labeled alternative in <see cref="ModuleParser.relation"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRelationTypeArg([NotNull] ModuleParser.RelationTypeArgContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>relationDomainArg</c>
	/// labeled alternative in <see cref="ModuleParser.relation"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRelationDomainArg([NotNull] ModuleParser.RelationDomainArgContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.rules"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitRules([NotNull] ModuleParser.RulesContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>InLogicArguments</c>
	/// labeled alternative in <see cref="ModuleParser.inList"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.facts"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitFacts([NotNull] ModuleParser.FactsContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>valueInteger</c>
	/// labeled alternative in <see cref="ModuleParser.value"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitValueInteger([NotNull] ModuleParser.ValueIntegerContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeInteger</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeInteger([NotNull] ModuleParser.TypeIntegerContext context) { return VisitChildren(context); }

	/// <summary>
	/// Visit a parse tree produced by the <c>TypeLogic</c>
	/// labeled alternative in <see cref="ModuleParser.type"/>.
	/// <para>
	/// The default implementation returns the result of calling
	/// <see cref="AbstractParseTreeVisitor{Result}.VisitChildren(IRuleNode)"/> on <paramref name="context"/>.
	/// </para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	public virtual Result VisitTypeLogic([NotNull] ModuleParser.TypeLogicContext context) { return VisitChildren(context); }
}
}
