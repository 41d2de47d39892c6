namespace FourqlParser.Parsers {
using Antlr4.Runtime.Misc;
using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

/// <summary>
/// This class provides an empty implementation of <see cref="IModuleParserListener"/>,
/// which can be extended to create a listener which only needs to handle a subset
/// of the available methods.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.3")]
[System.CLSCompliant(false)]
public class ModuleParserBaseListener : IModuleParserListener {
	/// <summary>
	/// Enter a parse tree produced by the <c>AndExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAndExpr([NotNull] ModuleParser.AndExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>AndExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAndExpr([NotNull] ModuleParser.AndExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueLogic</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueLogic([NotNull] ModuleParser.ValueLogicContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueLogic</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueLogic([NotNull] ModuleParser.ValueLogicContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeString</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeString([NotNull] ModuleParser.TypeStringContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeString</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeString([NotNull] ModuleParser.TypeStringContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeReal</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeReal([NotNull] ModuleParser.TypeRealContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeReal</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeReal([NotNull] ModuleParser.TypeRealContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>NoRelationArguments</c>
	/// labeled alternative in <see cref="ModuleParser.relationArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoRelationArguments([NotNull] ModuleParser.NoRelationArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>NoRelationArguments</c>
	/// labeled alternative in <see cref="ModuleParser.relationArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoRelationArguments([NotNull] ModuleParser.NoRelationArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noRelations"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoRelations([NotNull] ModuleParser.NoRelationsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noRelations"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoRelations([NotNull] ModuleParser.NoRelationsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueUnknown</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueUnknown([NotNull] ModuleParser.ValueUnknownContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueUnknown</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueUnknown([NotNull] ModuleParser.ValueUnknownContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>NoFactArguments</c>
	/// labeled alternative in <see cref="ModuleParser.factArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoFactArguments([NotNull] ModuleParser.NoFactArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>NoFactArguments</c>
	/// labeled alternative in <see cref="ModuleParser.factArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoFactArguments([NotNull] ModuleParser.NoFactArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>Literal</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLiteral([NotNull] ModuleParser.LiteralContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>Literal</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLiteral([NotNull] ModuleParser.LiteralContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueLiteral([NotNull] ModuleParser.ValueLiteralContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueLiteral([NotNull] ModuleParser.ValueLiteralContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueDateTime</c>
	/// labeled alternative in <see cref="ModuleParser.valueLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueDateTime([NotNull] ModuleParser.ValueDateTimeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueDateTime</c>
	/// labeled alternative in <see cref="ModuleParser.valueLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueDateTime([NotNull] ModuleParser.ValueDateTimeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.singleInLogicArgument"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.singleInLogicArgument"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noLiteralArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noLiteralArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ExistsExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExistsExpr([NotNull] ModuleParser.ExistsExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ExistsExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExistsExpr([NotNull] ModuleParser.ExistsExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>NonNegExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNonNegExpr([NotNull] ModuleParser.NonNegExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>NonNegExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNonNegExpr([NotNull] ModuleParser.NonNegExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.program"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterProgram([NotNull] ModuleParser.ProgramContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.program"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitProgram([NotNull] ModuleParser.ProgramContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.queryRule"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterQueryRule([NotNull] ModuleParser.QueryRuleContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.queryRule"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitQueryRule([NotNull] ModuleParser.QueryRuleContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relations"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelations([NotNull] ModuleParser.RelationsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relations"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelations([NotNull] ModuleParser.RelationsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>LiteralVariableArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literalArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>LiteralVariableArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literalArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeDate</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeDate([NotNull] ModuleParser.TypeDateContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeDate</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeDate([NotNull] ModuleParser.TypeDateContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeDateTime</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeDateTime([NotNull] ModuleParser.TypeDateTimeContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeDateTime</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeDateTime([NotNull] ModuleParser.TypeDateTimeContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.fact"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFact([NotNull] ModuleParser.FactContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.fact"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFact([NotNull] ModuleParser.FactContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>OrExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterOrExpr([NotNull] ModuleParser.OrExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>OrExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitOrExpr([NotNull] ModuleParser.OrExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domains"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDomains([NotNull] ModuleParser.DomainsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domains"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDomains([NotNull] ModuleParser.DomainsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueTrue</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueTrue([NotNull] ModuleParser.ValueTrueContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueTrue</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueTrue([NotNull] ModuleParser.ValueTrueContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueInconsistent</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueInconsistent([NotNull] ModuleParser.ValueInconsistentContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueInconsistent</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueInconsistent([NotNull] ModuleParser.ValueInconsistentContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExpr([NotNull] ModuleParser.ExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExpr([NotNull] ModuleParser.ExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noDomains"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoDomains([NotNull] ModuleParser.NoDomainsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noDomains"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoDomains([NotNull] ModuleParser.NoDomainsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domainName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDomainName([NotNull] ModuleParser.DomainNameContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domainName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDomainName([NotNull] ModuleParser.DomainNameContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relationArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelationArguments([NotNull] ModuleParser.RelationArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relationArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelationArguments([NotNull] ModuleParser.RelationArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.module"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterModule([NotNull] ModuleParser.ModuleContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.module"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitModule([NotNull] ModuleParser.ModuleContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domain"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDomain([NotNull] ModuleParser.DomainContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domain"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDomain([NotNull] ModuleParser.DomainContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueString</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueString([NotNull] ModuleParser.ValueStringContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueString</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueString([NotNull] ModuleParser.ValueStringContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noFacts"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoFacts([NotNull] ModuleParser.NoFactsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noFacts"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoFacts([NotNull] ModuleParser.NoFactsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueReal</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueReal([NotNull] ModuleParser.ValueRealContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueReal</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueReal([NotNull] ModuleParser.ValueRealContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>AllExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAllExpr([NotNull] ModuleParser.AllExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>AllExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAllExpr([NotNull] ModuleParser.AllExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>NegExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNegExpr([NotNull] ModuleParser.NegExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>NegExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNegExpr([NotNull] ModuleParser.NegExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.ruleHead"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRuleHead([NotNull] ModuleParser.RuleHeadContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.ruleHead"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRuleHead([NotNull] ModuleParser.RuleHeadContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domainImports"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDomainImports([NotNull] ModuleParser.DomainImportsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domainImports"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDomainImports([NotNull] ModuleParser.DomainImportsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.moduleExpr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterModuleExpr([NotNull] ModuleParser.ModuleExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.moduleExpr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitModuleExpr([NotNull] ModuleParser.ModuleExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.ruleDef"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRuleDef([NotNull] ModuleParser.RuleDefContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.ruleDef"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRuleDef([NotNull] ModuleParser.RuleDefContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>LiteralValueArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literalArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>LiteralValueArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literalArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.factArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFactArguments([NotNull] ModuleParser.FactArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.factArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFactArguments([NotNull] ModuleParser.FactArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relation"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelation([NotNull] ModuleParser.RelationContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relation"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelation([NotNull] ModuleParser.RelationContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeLiteral</c>
	/// labeled alternative in <see cref="ModuleParser.typeArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeLiteral([NotNull] ModuleParser.TypeLiteralContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeLiteral</c>
	/// labeled alternative in <see cref="ModuleParser.typeArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeLiteral([NotNull] ModuleParser.TypeLiteralContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>LiteralExpr</c>
	/// labeled alternative in <see cref="ModuleParser.literalArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLiteralExpr([NotNull] ModuleParser.LiteralExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>LiteralExpr</c>
	/// labeled alternative in <see cref="ModuleParser.literalArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLiteralExpr([NotNull] ModuleParser.LiteralExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueDate</c>
	/// labeled alternative in <see cref="ModuleParser.valueLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueDate([NotNull] ModuleParser.ValueDateContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueDate</c>
	/// labeled alternative in <see cref="ModuleParser.valueLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueDate([NotNull] ModuleParser.ValueDateContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noRules"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNoRules([NotNull] ModuleParser.NoRulesContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noRules"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNoRules([NotNull] ModuleParser.NoRulesContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.literalArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.literalArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueFalse</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueFalse([NotNull] ModuleParser.ValueFalseContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueFalse</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueFalse([NotNull] ModuleParser.ValueFalseContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ParentExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterParentExpr([NotNull] ModuleParser.ParentExprContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ParentExpr</c>
	/// labeled alternative in <see cref="ModuleParser.expr"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitParentExpr([NotNull] ModuleParser.ParentExprContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>RelationTypeArg</c>
	/// labeled alternative in <see cref="ModuleParser.relationDomainArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelationTypeArg([NotNull] ModuleParser.RelationTypeArgContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>RelationTypeArg</c>
	/// labeled alternative in <see cref="ModuleParser.relationDomainArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelationTypeArg([NotNull] ModuleParser.RelationTypeArgContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>RelationDomainArg</c>
	/// labeled alternative in <see cref="ModuleParser.relationDomainArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelationDomainArg([NotNull] ModuleParser.RelationDomainArgContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>RelationDomainArg</c>
	/// labeled alternative in <see cref="ModuleParser.relationDomainArg"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelationDomainArg([NotNull] ModuleParser.RelationDomainArgContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.rules"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRules([NotNull] ModuleParser.RulesContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.rules"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRules([NotNull] ModuleParser.RulesContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.inLogicArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.inLogicArguments"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.facts"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFacts([NotNull] ModuleParser.FactsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.facts"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFacts([NotNull] ModuleParser.FactsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>ValueInteger</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterValueInteger([NotNull] ModuleParser.ValueIntegerContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>ValueInteger</c>
	/// labeled alternative in <see cref="ModuleParser.literal"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitValueInteger([NotNull] ModuleParser.ValueIntegerContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeInteger</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeInteger([NotNull] ModuleParser.TypeIntegerContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeInteger</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeInteger([NotNull] ModuleParser.TypeIntegerContext context) { }
	/// <summary>
	/// Enter a parse tree produced by the <c>TypeLogic</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterTypeLogic([NotNull] ModuleParser.TypeLogicContext context) { }
	/// <summary>
	/// Exit a parse tree produced by the <c>TypeLogic</c>
	/// labeled alternative in <see cref="ModuleParser.typeLiteral"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitTypeLogic([NotNull] ModuleParser.TypeLogicContext context) { }

	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	public virtual void VisitTerminal([NotNull] Antlr4.Runtime.Tree.ITerminalNode node) { }
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	public virtual void VisitErrorNode([NotNull] Antlr4.Runtime.Tree.IErrorNode node) { }
}
}
