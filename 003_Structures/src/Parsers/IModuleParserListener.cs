namespace FourqlParser.Parsers {
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="ModuleParser"/>.
/// </summary>
[System.CLSCompliant(false)]
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.3")]
public interface IModuleParserListener : Antlr4.Runtime.Tree.IParseTreeListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.andExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAndExpr([NotNull] ModuleParser.AndExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.andExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAndExpr([NotNull] ModuleParser.AndExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueLogic"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueLogic([NotNull] ModuleParser.ValueLogicContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueLogic"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueLogic([NotNull] ModuleParser.ValueLogicContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeString"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeString([NotNull] ModuleParser.TypeStringContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeString"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeString([NotNull] ModuleParser.TypeStringContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeReal"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeReal([NotNull] ModuleParser.TypeRealContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeReal"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeReal([NotNull] ModuleParser.TypeRealContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noRelationArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoRelationArguments([NotNull] ModuleParser.NoRelationArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noRelationArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoRelationArguments([NotNull] ModuleParser.NoRelationArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noRelations"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoRelations([NotNull] ModuleParser.NoRelationsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noRelations"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoRelations([NotNull] ModuleParser.NoRelationsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueUnknown"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueUnknown([NotNull] ModuleParser.ValueUnknownContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueUnknown"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueUnknown([NotNull] ModuleParser.ValueUnknownContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noFactArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoFactArguments([NotNull] ModuleParser.NoFactArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noFactArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoFactArguments([NotNull] ModuleParser.NoFactArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>Literal</c>
	/// labeled alternative in <see cref="ModuleParser.literal_value"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLiteral([NotNull] ModuleParser.LiteralContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>Literal</c>
	/// labeled alternative in <see cref="ModuleParser.literal_value"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLiteral([NotNull] ModuleParser.LiteralContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueLiteral"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueLiteral([NotNull] ModuleParser.ValueLiteralContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueLiteral"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueLiteral([NotNull] ModuleParser.ValueLiteralContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueDateTime"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueDateTime([NotNull] ModuleParser.ValueDateTimeContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueDateTime"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueDateTime([NotNull] ModuleParser.ValueDateTimeContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>singleInLogicArgument</c>
	/// labeled alternative in <see cref="ModuleParser.in_logic_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>singleInLogicArgument</c>
	/// labeled alternative in <see cref="ModuleParser.in_logic_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noLiteralArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noLiteralArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.existsExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExistsExpr([NotNull] ModuleParser.ExistsExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.existsExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExistsExpr([NotNull] ModuleParser.ExistsExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.nonNegExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNonNegExpr([NotNull] ModuleParser.NonNegExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.nonNegExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNonNegExpr([NotNull] ModuleParser.NonNegExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.program"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterProgram([NotNull] ModuleParser.ProgramContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.program"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitProgram([NotNull] ModuleParser.ProgramContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.queryRule"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterQueryRule([NotNull] ModuleParser.QueryRuleContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.queryRule"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitQueryRule([NotNull] ModuleParser.QueryRuleContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relations"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRelations([NotNull] ModuleParser.RelationsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relations"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRelations([NotNull] ModuleParser.RelationsContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>literalVariableArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>literalVariableArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeDate"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeDate([NotNull] ModuleParser.TypeDateContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeDate"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeDate([NotNull] ModuleParser.TypeDateContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeDateTime"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeDateTime([NotNull] ModuleParser.TypeDateTimeContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeDateTime"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeDateTime([NotNull] ModuleParser.TypeDateTimeContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.fact"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFact([NotNull] ModuleParser.FactContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.fact"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFact([NotNull] ModuleParser.FactContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.orExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterOrExpr([NotNull] ModuleParser.OrExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.orExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitOrExpr([NotNull] ModuleParser.OrExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domains"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDomains([NotNull] ModuleParser.DomainsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domains"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDomains([NotNull] ModuleParser.DomainsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueTrue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueTrue([NotNull] ModuleParser.ValueTrueContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueTrue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueTrue([NotNull] ModuleParser.ValueTrueContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueInconsistent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueInconsistent([NotNull] ModuleParser.ValueInconsistentContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueInconsistent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueInconsistent([NotNull] ModuleParser.ValueInconsistentContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.expr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExpr([NotNull] ModuleParser.ExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.expr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExpr([NotNull] ModuleParser.ExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noDomains"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoDomains([NotNull] ModuleParser.NoDomainsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noDomains"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoDomains([NotNull] ModuleParser.NoDomainsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domain_name"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDomainName([NotNull] ModuleParser.DomainNameContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domain_name"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDomainName([NotNull] ModuleParser.DomainNameContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relationArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRelationArguments([NotNull] ModuleParser.RelationArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relationArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRelationArguments([NotNull] ModuleParser.RelationArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.module"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterModule([NotNull] ModuleParser.ModuleContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.module"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitModule([NotNull] ModuleParser.ModuleContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domain"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDomain([NotNull] ModuleParser.DomainContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domain"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDomain([NotNull] ModuleParser.DomainContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueString"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueString([NotNull] ModuleParser.ValueStringContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueString"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueString([NotNull] ModuleParser.ValueStringContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noFacts"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoFacts([NotNull] ModuleParser.NoFactsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noFacts"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoFacts([NotNull] ModuleParser.NoFactsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueReal"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueReal([NotNull] ModuleParser.ValueRealContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueReal"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueReal([NotNull] ModuleParser.ValueRealContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.allExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAllExpr([NotNull] ModuleParser.AllExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.allExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAllExpr([NotNull] ModuleParser.AllExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.negExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNegExpr([NotNull] ModuleParser.NegExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.negExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNegExpr([NotNull] ModuleParser.NegExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.ruleHead"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRuleHead([NotNull] ModuleParser.RuleHeadContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.ruleHead"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRuleHead([NotNull] ModuleParser.RuleHeadContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.domainImports"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDomainImports([NotNull] ModuleParser.DomainImportsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.domainImports"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDomainImports([NotNull] ModuleParser.DomainImportsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.moduleExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterModuleExpr([NotNull] ModuleParser.ModuleExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.moduleExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitModuleExpr([NotNull] ModuleParser.ModuleExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.ruleDef"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRuleDef([NotNull] ModuleParser.RuleDefContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.ruleDef"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRuleDef([NotNull] ModuleParser.RuleDefContext context);
	/// <summary>
	/// Enter a parse tree produced by the <c>literalValueArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context);
	/// <summary>
	/// Exit a parse tree produced by the <c>literalValueArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.factArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFactArguments([NotNull] ModuleParser.FactArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.factArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFactArguments([NotNull] ModuleParser.FactArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relation"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRelation([NotNull] ModuleParser.RelationContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relation"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRelation([NotNull] ModuleParser.RelationContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeLiteral"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeLiteral([NotNull] ModuleParser.TypeLiteralContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeLiteral"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeLiteral([NotNull] ModuleParser.TypeLiteralContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.literalExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLiteralExpr([NotNull] ModuleParser.LiteralExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.literalExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLiteralExpr([NotNull] ModuleParser.LiteralExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueDate"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueDate([NotNull] ModuleParser.ValueDateContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueDate"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueDate([NotNull] ModuleParser.ValueDateContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.noRules"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNoRules([NotNull] ModuleParser.NoRulesContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.noRules"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNoRules([NotNull] ModuleParser.NoRulesContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.literalArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.literalArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueFalse"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueFalse([NotNull] ModuleParser.ValueFalseContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueFalse"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueFalse([NotNull] ModuleParser.ValueFalseContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.parentExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterParentExpr([NotNull] ModuleParser.ParentExprContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.parentExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitParentExpr([NotNull] ModuleParser.ParentExprContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relationTypeArg"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRelationTypeArg([NotNull] ModuleParser.RelationTypeArgContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relationTypeArg"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRelationTypeArg([NotNull] ModuleParser.RelationTypeArgContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.relationDomainArg"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRelationDomainArg([NotNull] ModuleParser.RelationDomainArgContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.relationDomainArg"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRelationDomainArg([NotNull] ModuleParser.RelationDomainArgContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.rules"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRules([NotNull] ModuleParser.RulesContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.rules"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRules([NotNull] ModuleParser.RulesContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.in_logic_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.in_logic_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.facts"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFacts([NotNull] ModuleParser.FactsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.facts"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFacts([NotNull] ModuleParser.FactsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.valueInteger"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterValueInteger([NotNull] ModuleParser.ValueIntegerContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.valueInteger"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitValueInteger([NotNull] ModuleParser.ValueIntegerContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeInteger"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeInteger([NotNull] ModuleParser.TypeIntegerContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeInteger"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeInteger([NotNull] ModuleParser.TypeIntegerContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="ModuleParser.typeLogic"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterTypeLogic([NotNull] ModuleParser.TypeLogicContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="ModuleParser.typeLogic"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitTypeLogic([NotNull] ModuleParser.TypeLogicContext context);
}
} // namespace FourqlParser.Parsers
