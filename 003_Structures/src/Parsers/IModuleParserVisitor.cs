namespace FourqlParser.Parsers {
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

/// <summary>
/// This interface defines a complete generic visitor for a parse tree produced
/// by <see cref="ModuleParser"/>.
/// </summary>
/// <typeparam name="Result">
/// The return type of the visit operation. Use <see cref="object"/> for
/// operations with no return type.</typeparam>
[System.CLSCompliant(false)]
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.3")]
public interface IModuleParserVisitor<Result> : IParseTreeVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.andExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAndExpr([NotNull] ModuleParser.AndExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueLogic"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueLogic([NotNull] ModuleParser.ValueLogicContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeString"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeString([NotNull] ModuleParser.TypeStringContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeReal"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeReal([NotNull] ModuleParser.TypeRealContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noRelationArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoRelationArguments([NotNull] ModuleParser.NoRelationArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noRelations"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoRelations([NotNull] ModuleParser.NoRelationsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueUnknown"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueUnknown([NotNull] ModuleParser.ValueUnknownContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noFactArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoFactArguments([NotNull] ModuleParser.NoFactArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>Literal</c>
	/// labeled alternative in <see cref="ModuleParser.literal_value"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLiteral([NotNull] ModuleParser.LiteralContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueLiteral"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueLiteral([NotNull] ModuleParser.ValueLiteralContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueDateTime"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueDateTime([NotNull] ModuleParser.ValueDateTimeContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>singleInLogicArgument</c>
	/// labeled alternative in <see cref="ModuleParser.in_logic_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noLiteralArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.existsExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitExistsExpr([NotNull] ModuleParser.ExistsExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.nonNegExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNonNegExpr([NotNull] ModuleParser.NonNegExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.program"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitProgram([NotNull] ModuleParser.ProgramContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.queryRule"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitQueryRule([NotNull] ModuleParser.QueryRuleContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relations"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRelations([NotNull] ModuleParser.RelationsContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>literalVariableArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeDate"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeDate([NotNull] ModuleParser.TypeDateContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeDateTime"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeDateTime([NotNull] ModuleParser.TypeDateTimeContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.fact"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFact([NotNull] ModuleParser.FactContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.orExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitOrExpr([NotNull] ModuleParser.OrExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domains"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDomains([NotNull] ModuleParser.DomainsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueTrue"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueTrue([NotNull] ModuleParser.ValueTrueContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueInconsistent"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueInconsistent([NotNull] ModuleParser.ValueInconsistentContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.expr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitExpr([NotNull] ModuleParser.ExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noDomains"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoDomains([NotNull] ModuleParser.NoDomainsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domain_name"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDomainName([NotNull] ModuleParser.DomainNameContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relationArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRelationArguments([NotNull] ModuleParser.RelationArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.module"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitModule([NotNull] ModuleParser.ModuleContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domain"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDomain([NotNull] ModuleParser.DomainContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueString"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueString([NotNull] ModuleParser.ValueStringContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noFacts"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoFacts([NotNull] ModuleParser.NoFactsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueReal"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueReal([NotNull] ModuleParser.ValueRealContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.allExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAllExpr([NotNull] ModuleParser.AllExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.negExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNegExpr([NotNull] ModuleParser.NegExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.ruleHead"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRuleHead([NotNull] ModuleParser.RuleHeadContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.domainImports"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDomainImports([NotNull] ModuleParser.DomainImportsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.moduleExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitModuleExpr([NotNull] ModuleParser.ModuleExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.ruleDef"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRuleDef([NotNull] ModuleParser.RuleDefContext context);
	/// <summary>
	/// Visit a parse tree produced by the <c>literalValueArgument</c>
	/// labeled alternative in <see cref="ModuleParser.literal_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.factArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFactArguments([NotNull] ModuleParser.FactArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relation"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRelation([NotNull] ModuleParser.RelationContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeLiteral"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeLiteral([NotNull] ModuleParser.TypeLiteralContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.literalExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLiteralExpr([NotNull] ModuleParser.LiteralExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueDate"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueDate([NotNull] ModuleParser.ValueDateContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.noRules"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNoRules([NotNull] ModuleParser.NoRulesContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.literalArguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueFalse"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueFalse([NotNull] ModuleParser.ValueFalseContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.parentExpr"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitParentExpr([NotNull] ModuleParser.ParentExprContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relationTypeArg"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRelationTypeArg([NotNull] ModuleParser.RelationTypeArgContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.relationDomainArg"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRelationDomainArg([NotNull] ModuleParser.RelationDomainArgContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.rules"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRules([NotNull] ModuleParser.RulesContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.in_logic_arguments"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.facts"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFacts([NotNull] ModuleParser.FactsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.valueInteger"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitValueInteger([NotNull] ModuleParser.ValueIntegerContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeInteger"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeInteger([NotNull] ModuleParser.TypeIntegerContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="ModuleParser.typeLogic"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitTypeLogic([NotNull] ModuleParser.TypeLogicContext context);
}
} // namespace FourqlParser.Parsers
