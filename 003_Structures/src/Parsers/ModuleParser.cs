namespace FourqlParser.Parsers {
using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using DFA = Antlr4.Runtime.Dfa.DFA;
using System.CodeDom.Compiler;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.3")]
[System.CLSCompliant(false)]
public partial class ModuleParser : Parser {
	public const int
		ALL=12, CLOSING_PARENT=21, OPENING_CURLY=22, VALUE_UNKNOWN=35, TYPE_STRING=27, 
		FROM=9, VALUE_TRUE=32, TYPE_REAL=29, COMMENT=1, OPENING_PARENT=20, IMPORT=7, 
		SEMICOLON=17, VARIABLE=41, TYPE_DATETIME=31, VALUE_INTEGER=37, VALUES=8, 
		VALUE_DATETIME=40, CLOSING_CURLY=23, TYPE_INTEGER=28, TYPE_DATE=30, DOMAINS=3, 
		FACTS=6, NEG_SIGN=43, COMMA=19, OR=15, EXISTS=11, IN=24, WHITE_SIGN=44, 
		TYPE_LITERAL=26, VALUE_FALSE=33, VALUE_INCONS=34, DOT=18, COLON=16, VALUE_DATE=39, 
		VALUE_STRING=36, MODULE=2, NOT=13, RELATIONS=4, IDENT=42, IS_CONCLUSION_OF=10, 
		AND=14, TYPE_LOGIC=25, VALUE_REAL=38, RULES=5;
	public const int
		RULE_queryRule = 0, RULE_programRule = 1, RULE_moduleRule = 2, RULE_domainsRule = 3, 
		RULE_domainRule = 4, RULE_domainImports = 5, RULE_domainName = 6, RULE_relationsRule = 7, 
		RULE_relationRule = 8, RULE_relationArgsRule = 9, RULE_relationArgRule = 10, 
		RULE_rulesRule = 11, RULE_ruleRule = 12, RULE_ruleHeadRule = 13, RULE_expressionRule = 14, 
		RULE_alternativeRule = 15, RULE_conjunctionRule = 16, RULE_negExprRule = 17, 
		RULE_unaryExprRule = 18, RULE_inLogicArgsRule = 19, RULE_literalRule = 20, 
		RULE_literalArgsRule = 21, RULE_literalArgRule = 22, RULE_factsRule = 23, 
		RULE_factRule = 24, RULE_factArgsRule = 25, RULE_valueRule = 26, RULE_logicValueRule = 27, 
		RULE_typeRule = 28;
	public static readonly string[] tokenNames = {
		"<INVALID>", "COMMENT", "'module'", "'domains'", "'relations'", "'rules'", 
		"'facts'", "'import'", "'values'", "'from'", "IS_CONCLUSION_OF", "EXISTS", 
		"ALL", "NOT", "AND", "OR", "':'", "';'", "'.'", "','", "'('", "')'", "'{'", 
		"'}'", "IN", "'logic'", "'literal'", "'string'", "'integer'", "'real'", 
		"'date'", "'date_time'", "VALUE_TRUE", "VALUE_FALSE", "VALUE_INCONS", 
		"VALUE_UNKNOWN", "VALUE_STRING", "VALUE_INTEGER", "VALUE_REAL", "VALUE_DATE", 
		"VALUE_DATETIME", "VARIABLE", "IDENT", "'-'", "WHITE_SIGN"
	};
	public static readonly string[] ruleNames = {
		"queryRule", "programRule", "moduleRule", "domainsRule", "domainRule", 
		"domainImports", "domainName", "relationsRule", "relationRule", "relationArgsRule", 
		"relationArgRule", "rulesRule", "ruleRule", "ruleHeadRule", "expressionRule", 
		"alternativeRule", "conjunctionRule", "negExprRule", "unaryExprRule", 
		"inLogicArgsRule", "literalRule", "literalArgsRule", "literalArgRule", 
		"factsRule", "factRule", "factArgsRule", "valueRule", "logicValueRule", 
		"typeRule"
	};

	public override string GrammarFileName { get { return "ModuleParser.g4"; } }

	public override string[] TokenNames { get { return tokenNames; } }

	public override string[] RuleNames { get { return ruleNames; } }

	public override string SerializedAtn { get { return _serializedATN; } }

	public ModuleParser(ITokenStream input)
		: base(input)
	{
		_interp = new ParserATNSimulator(this,_ATN);
	}
	public partial class QueryRuleContext : ParserRuleContext {
		public ExpressionRuleContext Query;
		public ITerminalNode DOT() { return GetToken(ModuleParser.DOT, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(ModuleParser.SEMICOLON, 0); }
		public ExpressionRuleContext expressionRule() {
			return GetRuleContext<ExpressionRuleContext>(0);
		}
		public ITerminalNode Eof() { return GetToken(ModuleParser.Eof, 0); }
		public QueryRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_queryRule; } }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterQueryRule(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitQueryRule(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitQueryRule(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public QueryRuleContext queryRule() {
		QueryRuleContext _localctx = new QueryRuleContext(_ctx, State);
		EnterRule(_localctx, 0, RULE_queryRule);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 58; ((QueryRuleContext)_localctx).Query = expressionRule();
			State = 59;
			_la = _input.La(1);
			if ( !(_la==Eof || _la==DOT || _la==SEMICOLON) ) {
			ErrorHandler.RecoverInline(this);
			}
			Consume();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ProgramRuleContext : ParserRuleContext {
		public ProgramRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_programRule; } }
	 
		public ProgramRuleContext() { }
		public virtual void CopyFrom(ProgramRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class ProgramContext : ProgramRuleContext {
		public ModuleRuleContext Modules;
		public ITerminalNode Eof() { return GetToken(ModuleParser.Eof, 0); }
		public IReadOnlyList<ModuleRuleContext> moduleRule() {
			return GetRuleContexts<ModuleRuleContext>();
		}
		public ModuleRuleContext moduleRule(int i) {
			return GetRuleContext<ModuleRuleContext>(i);
		}
		public ProgramContext(ProgramRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterProgram(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitProgram(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitProgram(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ProgramRuleContext programRule() {
		ProgramRuleContext _localctx = new ProgramRuleContext(_ctx, State);
		EnterRule(_localctx, 2, RULE_programRule);
		int _la;
		try {
			_localctx = new ProgramContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 64;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (_la==MODULE) {
				{
				{
				State = 61; ((ProgramContext)_localctx).Modules = moduleRule();
				}
				}
				State = 66;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			State = 67; Match(Eof);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ModuleRuleContext : ParserRuleContext {
		public ModuleRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_moduleRule; } }
	 
		public ModuleRuleContext() { }
		public virtual void CopyFrom(ModuleRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class ModuleContext : ModuleRuleContext {
		public IToken ModuleName;
		public DomainsRuleContext Domains;
		public RelationsRuleContext Relations;
		public RulesRuleContext Rules;
		public FactsRuleContext Facts;
		public FactsRuleContext factsRule() {
			return GetRuleContext<FactsRuleContext>(0);
		}
		public RulesRuleContext rulesRule() {
			return GetRuleContext<RulesRuleContext>(0);
		}
		public RelationsRuleContext relationsRule() {
			return GetRuleContext<RelationsRuleContext>(0);
		}
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public ITerminalNode MODULE() { return GetToken(ModuleParser.MODULE, 0); }
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public DomainsRuleContext domainsRule() {
			return GetRuleContext<DomainsRuleContext>(0);
		}
		public ModuleContext(ModuleRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterModule(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitModule(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitModule(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ModuleRuleContext moduleRule() {
		ModuleRuleContext _localctx = new ModuleRuleContext(_ctx, State);
		EnterRule(_localctx, 4, RULE_moduleRule);
		try {
			_localctx = new ModuleContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 69; Match(MODULE);
			State = 70; ((ModuleContext)_localctx).ModuleName = Match(IDENT);
			State = 71; Match(OPENING_CURLY);
			State = 72; ((ModuleContext)_localctx).Domains = domainsRule();
			State = 73; ((ModuleContext)_localctx).Relations = relationsRule();
			State = 74; ((ModuleContext)_localctx).Rules = rulesRule();
			State = 75; ((ModuleContext)_localctx).Facts = factsRule();
			State = 76; Match(CLOSING_CURLY);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class DomainsRuleContext : ParserRuleContext {
		public DomainsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_domainsRule; } }
	 
		public DomainsRuleContext() { }
		public virtual void CopyFrom(DomainsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class DomainsContext : DomainsRuleContext {
		public DomainRuleContext DomainList;
		public ITerminalNode DOMAINS() { return GetToken(ModuleParser.DOMAINS, 0); }
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public IReadOnlyList<DomainRuleContext> domainRule() {
			return GetRuleContexts<DomainRuleContext>();
		}
		public DomainRuleContext domainRule(int i) {
			return GetRuleContext<DomainRuleContext>(i);
		}
		public DomainsContext(DomainsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterDomains(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitDomains(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDomains(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class NoDomainsContext : DomainsRuleContext {
		public NoDomainsContext(DomainsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoDomains(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoDomains(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoDomains(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public DomainsRuleContext domainsRule() {
		DomainsRuleContext _localctx = new DomainsRuleContext(_ctx, State);
		EnterRule(_localctx, 6, RULE_domainsRule);
		int _la;
		try {
			State = 88;
			switch (_input.La(1)) {
			case DOMAINS:
				_localctx = new DomainsContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 78; Match(DOMAINS);
				State = 79; Match(OPENING_CURLY);
				State = 83;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (_la==IDENT) {
					{
					{
					State = 80; ((DomainsContext)_localctx).DomainList = domainRule();
					}
					}
					State = 85;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				State = 86; Match(CLOSING_CURLY);
				}
				break;
			case RELATIONS:
			case RULES:
			case FACTS:
			case CLOSING_CURLY:
				_localctx = new NoDomainsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class DomainRuleContext : ParserRuleContext {
		public DomainRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_domainRule; } }
	 
		public DomainRuleContext() { }
		public virtual void CopyFrom(DomainRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class DomainContext : DomainRuleContext {
		public IToken DomainName;
		public TypeRuleContext Type;
		public ITerminalNode SEMICOLON() { return GetToken(ModuleParser.SEMICOLON, 0); }
		public ITerminalNode COLON() { return GetToken(ModuleParser.COLON, 0); }
		public DomainImportsContext domainImports() {
			return GetRuleContext<DomainImportsContext>(0);
		}
		public TypeRuleContext typeRule() {
			return GetRuleContext<TypeRuleContext>(0);
		}
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public DomainContext(DomainRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterDomain(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitDomain(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDomain(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public DomainRuleContext domainRule() {
		DomainRuleContext _localctx = new DomainRuleContext(_ctx, State);
		EnterRule(_localctx, 8, RULE_domainRule);
		int _la;
		try {
			_localctx = new DomainContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 90; ((DomainContext)_localctx).DomainName = Match(IDENT);
			State = 91; Match(COLON);
			State = 92; ((DomainContext)_localctx).Type = typeRule();
			State = 94;
			_la = _input.La(1);
			if (_la==OPENING_CURLY) {
				{
				State = 93; domainImports();
				}
			}

			State = 96; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class DomainImportsContext : ParserRuleContext {
		public ITerminalNode VALUES() { return GetToken(ModuleParser.VALUES, 0); }
		public IReadOnlyList<DomainNameContext> domainName() {
			return GetRuleContexts<DomainNameContext>();
		}
		public IReadOnlyList<ITerminalNode> COMMA() { return GetTokens(ModuleParser.COMMA); }
		public ITerminalNode IMPORT() { return GetToken(ModuleParser.IMPORT, 0); }
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public ITerminalNode FROM() { return GetToken(ModuleParser.FROM, 0); }
		public DomainNameContext domainName(int i) {
			return GetRuleContext<DomainNameContext>(i);
		}
		public ITerminalNode COMMA(int i) {
			return GetToken(ModuleParser.COMMA, i);
		}
		public DomainImportsContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_domainImports; } }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterDomainImports(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitDomainImports(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDomainImports(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public DomainImportsContext domainImports() {
		DomainImportsContext _localctx = new DomainImportsContext(_ctx, State);
		EnterRule(_localctx, 10, RULE_domainImports);
		int _la;
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 98; Match(OPENING_CURLY);
			State = 99; Match(IMPORT);
			State = 101;
			_la = _input.La(1);
			if (_la==VALUES) {
				{
				State = 100; Match(VALUES);
				}
			}

			State = 103; Match(FROM);
			State = 104; domainName();
			State = 109;
			_errHandler.Sync(this);
			_la = _input.La(1);
			while (_la==COMMA) {
				{
				{
				State = 105; Match(COMMA);
				State = 106; domainName();
				}
				}
				State = 111;
				_errHandler.Sync(this);
				_la = _input.La(1);
			}
			State = 112; Match(CLOSING_CURLY);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class DomainNameContext : ParserRuleContext {
		public IToken ModuleName;
		public IToken DomainName;
		public ITerminalNode DOT() { return GetToken(ModuleParser.DOT, 0); }
		public ITerminalNode IDENT(int i) {
			return GetToken(ModuleParser.IDENT, i);
		}
		public IReadOnlyList<ITerminalNode> IDENT() { return GetTokens(ModuleParser.IDENT); }
		public DomainNameContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_domainName; } }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterDomainName(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitDomainName(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitDomainName(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public DomainNameContext domainName() {
		DomainNameContext _localctx = new DomainNameContext(_ctx, State);
		EnterRule(_localctx, 12, RULE_domainName);
		try {
			EnterOuterAlt(_localctx, 1);
			{
			State = 114; ((DomainNameContext)_localctx).ModuleName = Match(IDENT);
			State = 115; Match(DOT);
			State = 116; ((DomainNameContext)_localctx).DomainName = Match(IDENT);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RelationsRuleContext : ParserRuleContext {
		public RelationsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_relationsRule; } }
	 
		public RelationsRuleContext() { }
		public virtual void CopyFrom(RelationsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NoRelationsContext : RelationsRuleContext {
		public NoRelationsContext(RelationsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoRelations(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoRelations(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoRelations(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RelationsContext : RelationsRuleContext {
		public RelationRuleContext RelationList;
		public IReadOnlyList<RelationRuleContext> relationRule() {
			return GetRuleContexts<RelationRuleContext>();
		}
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public RelationRuleContext relationRule(int i) {
			return GetRuleContext<RelationRuleContext>(i);
		}
		public ITerminalNode RELATIONS() { return GetToken(ModuleParser.RELATIONS, 0); }
		public RelationsContext(RelationsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRelations(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRelations(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRelations(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RelationsRuleContext relationsRule() {
		RelationsRuleContext _localctx = new RelationsRuleContext(_ctx, State);
		EnterRule(_localctx, 14, RULE_relationsRule);
		int _la;
		try {
			State = 128;
			switch (_input.La(1)) {
			case RELATIONS:
				_localctx = new RelationsContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 118; Match(RELATIONS);
				State = 119; Match(OPENING_CURLY);
				State = 123;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (_la==IDENT) {
					{
					{
					State = 120; ((RelationsContext)_localctx).RelationList = relationRule();
					}
					}
					State = 125;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				State = 126; Match(CLOSING_CURLY);
				}
				break;
			case RULES:
			case FACTS:
			case CLOSING_CURLY:
				_localctx = new NoRelationsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RelationRuleContext : ParserRuleContext {
		public RelationRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_relationRule; } }
	 
		public RelationRuleContext() { }
		public virtual void CopyFrom(RelationRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RelationContext : RelationRuleContext {
		public IToken RelationName;
		public RelationArgsRuleContext RelationArgs;
		public ITerminalNode SEMICOLON() { return GetToken(ModuleParser.SEMICOLON, 0); }
		public RelationArgsRuleContext relationArgsRule() {
			return GetRuleContext<RelationArgsRuleContext>(0);
		}
		public ITerminalNode OPENING_PARENT() { return GetToken(ModuleParser.OPENING_PARENT, 0); }
		public ITerminalNode CLOSING_PARENT() { return GetToken(ModuleParser.CLOSING_PARENT, 0); }
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public RelationContext(RelationRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRelation(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRelation(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRelation(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RelationRuleContext relationRule() {
		RelationRuleContext _localctx = new RelationRuleContext(_ctx, State);
		EnterRule(_localctx, 16, RULE_relationRule);
		try {
			_localctx = new RelationContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 130; ((RelationContext)_localctx).RelationName = Match(IDENT);
			State = 131; Match(OPENING_PARENT);
			State = 132; ((RelationContext)_localctx).RelationArgs = relationArgsRule();
			State = 133; Match(CLOSING_PARENT);
			State = 134; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RelationArgsRuleContext : ParserRuleContext {
		public RelationArgsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_relationArgsRule; } }
	 
		public RelationArgsRuleContext() { }
		public virtual void CopyFrom(RelationArgsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NoRelationArgumentsContext : RelationArgsRuleContext {
		public NoRelationArgumentsContext(RelationArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoRelationArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoRelationArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoRelationArguments(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RelationArgumentsContext : RelationArgsRuleContext {
		public RelationArgRuleContext Head;
		public RelationArgsRuleContext Tail;
		public ITerminalNode COMMA() { return GetToken(ModuleParser.COMMA, 0); }
		public RelationArgsRuleContext relationArgsRule() {
			return GetRuleContext<RelationArgsRuleContext>(0);
		}
		public RelationArgRuleContext relationArgRule() {
			return GetRuleContext<RelationArgRuleContext>(0);
		}
		public RelationArgumentsContext(RelationArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRelationArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRelationArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRelationArguments(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RelationArgsRuleContext relationArgsRule() {
		RelationArgsRuleContext _localctx = new RelationArgsRuleContext(_ctx, State);
		EnterRule(_localctx, 18, RULE_relationArgsRule);
		int _la;
		try {
			State = 142;
			switch (_input.La(1)) {
			case IDENT:
			case TYPE_LOGIC:
			case TYPE_LITERAL:
			case TYPE_STRING:
			case TYPE_INTEGER:
			case TYPE_REAL:
			case TYPE_DATE:
			case TYPE_DATETIME:
				_localctx = new RelationArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 136; ((RelationArgumentsContext)_localctx).Head = relationArgRule();
				State = 139;
				_la = _input.La(1);
				if (_la==COMMA) {
					{
					State = 137; Match(COMMA);
					State = 138; ((RelationArgumentsContext)_localctx).Tail = relationArgsRule();
					}
				}

				}
				break;
			case CLOSING_PARENT:
				_localctx = new NoRelationArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RelationArgRuleContext : ParserRuleContext {
		public RelationArgRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_relationArgRule; } }
	 
		public RelationArgRuleContext() { }
		public virtual void CopyFrom(RelationArgRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RelationTypeArgContext : RelationArgRuleContext {
		public TypeRuleContext Type;
		public TypeRuleContext typeRule() {
			return GetRuleContext<TypeRuleContext>(0);
		}
		public RelationTypeArgContext(RelationArgRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRelationTypeArg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRelationTypeArg(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRelationTypeArg(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RelationDomainArgContext : RelationArgRuleContext {
		public IToken DomainName;
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public RelationDomainArgContext(RelationArgRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRelationDomainArg(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRelationDomainArg(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRelationDomainArg(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RelationArgRuleContext relationArgRule() {
		RelationArgRuleContext _localctx = new RelationArgRuleContext(_ctx, State);
		EnterRule(_localctx, 20, RULE_relationArgRule);
		try {
			State = 146;
			switch (_input.La(1)) {
			case IDENT:
				_localctx = new RelationDomainArgContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 144; ((RelationDomainArgContext)_localctx).DomainName = Match(IDENT);
				}
				break;
			case TYPE_LOGIC:
			case TYPE_LITERAL:
			case TYPE_STRING:
			case TYPE_INTEGER:
			case TYPE_REAL:
			case TYPE_DATE:
			case TYPE_DATETIME:
				_localctx = new RelationTypeArgContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 145; ((RelationTypeArgContext)_localctx).Type = typeRule();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RulesRuleContext : ParserRuleContext {
		public RulesRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_rulesRule; } }
	 
		public RulesRuleContext() { }
		public virtual void CopyFrom(RulesRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NoRulesContext : RulesRuleContext {
		public NoRulesContext(RulesRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoRules(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoRules(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoRules(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class RulesContext : RulesRuleContext {
		public RuleRuleContext RuleList;
		public ITerminalNode RULES() { return GetToken(ModuleParser.RULES, 0); }
		public IReadOnlyList<RuleRuleContext> ruleRule() {
			return GetRuleContexts<RuleRuleContext>();
		}
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public RuleRuleContext ruleRule(int i) {
			return GetRuleContext<RuleRuleContext>(i);
		}
		public RulesContext(RulesRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRules(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRules(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRules(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RulesRuleContext rulesRule() {
		RulesRuleContext _localctx = new RulesRuleContext(_ctx, State);
		EnterRule(_localctx, 22, RULE_rulesRule);
		int _la;
		try {
			State = 158;
			switch (_input.La(1)) {
			case RULES:
				_localctx = new RulesContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 148; Match(RULES);
				State = 149; Match(OPENING_CURLY);
				State = 153;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while ((((_la) & ~0x3f) == 0 && ((1L << _la) & ((1L << IDENT) | (1L << NOT) | (1L << TYPE_LOGIC) | (1L << TYPE_LITERAL) | (1L << TYPE_STRING) | (1L << TYPE_INTEGER) | (1L << TYPE_REAL) | (1L << TYPE_DATE) | (1L << TYPE_DATETIME))) != 0)) {
					{
					{
					State = 150; ((RulesContext)_localctx).RuleList = ruleRule();
					}
					}
					State = 155;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				State = 156; Match(CLOSING_CURLY);
				}
				break;
			case FACTS:
			case CLOSING_CURLY:
				_localctx = new NoRulesContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RuleRuleContext : ParserRuleContext {
		public RuleRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ruleRule; } }
	 
		public RuleRuleContext() { }
		public virtual void CopyFrom(RuleRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RuleDefContext : RuleRuleContext {
		public RuleHeadRuleContext Head;
		public ExpressionRuleContext Body;
		public ITerminalNode SEMICOLON() { return GetToken(ModuleParser.SEMICOLON, 0); }
		public ExpressionRuleContext expressionRule() {
			return GetRuleContext<ExpressionRuleContext>(0);
		}
		public RuleHeadRuleContext ruleHeadRule() {
			return GetRuleContext<RuleHeadRuleContext>(0);
		}
		public ITerminalNode IS_CONCLUSION_OF() { return GetToken(ModuleParser.IS_CONCLUSION_OF, 0); }
		public RuleDefContext(RuleRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRuleDef(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRuleDef(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRuleDef(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RuleRuleContext ruleRule() {
		RuleRuleContext _localctx = new RuleRuleContext(_ctx, State);
		EnterRule(_localctx, 24, RULE_ruleRule);
		try {
			_localctx = new RuleDefContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 160; ((RuleDefContext)_localctx).Head = ruleHeadRule();
			State = 161; Match(IS_CONCLUSION_OF);
			State = 162; ((RuleDefContext)_localctx).Body = expressionRule();
			State = 163; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class RuleHeadRuleContext : ParserRuleContext {
		public RuleHeadRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_ruleHeadRule; } }
	 
		public RuleHeadRuleContext() { }
		public virtual void CopyFrom(RuleHeadRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class RuleHeadContext : RuleHeadRuleContext {
		public IToken IsNegative;
		public LiteralRuleContext Literal;
		public ITerminalNode NOT() { return GetToken(ModuleParser.NOT, 0); }
		public LiteralRuleContext literalRule() {
			return GetRuleContext<LiteralRuleContext>(0);
		}
		public RuleHeadContext(RuleHeadRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterRuleHead(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitRuleHead(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitRuleHead(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public RuleHeadRuleContext ruleHeadRule() {
		RuleHeadRuleContext _localctx = new RuleHeadRuleContext(_ctx, State);
		EnterRule(_localctx, 26, RULE_ruleHeadRule);
		int _la;
		try {
			_localctx = new RuleHeadContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 166;
			_la = _input.La(1);
			if (_la==NOT) {
				{
				State = 165; ((RuleHeadContext)_localctx).IsNegative = Match(NOT);
				}
			}

			State = 168; ((RuleHeadContext)_localctx).Literal = literalRule();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ExpressionRuleContext : ParserRuleContext {
		public ExpressionRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_expressionRule; } }
	 
		public ExpressionRuleContext() { }
		public virtual void CopyFrom(ExpressionRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class ExprContext : ExpressionRuleContext {
		public AlternativeRuleContext Expr;
		public AlternativeRuleContext alternativeRule() {
			return GetRuleContext<AlternativeRuleContext>(0);
		}
		public ExprContext(ExpressionRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ExpressionRuleContext expressionRule() {
		ExpressionRuleContext _localctx = new ExpressionRuleContext(_ctx, State);
		EnterRule(_localctx, 28, RULE_expressionRule);
		try {
			_localctx = new ExprContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 170; ((ExprContext)_localctx).Expr = alternativeRule();
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class AlternativeRuleContext : ParserRuleContext {
		public AlternativeRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_alternativeRule; } }
	 
		public AlternativeRuleContext() { }
		public virtual void CopyFrom(AlternativeRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class OrExprContext : AlternativeRuleContext {
		public ConjunctionRuleContext Head;
		public AlternativeRuleContext Tail;
		public ConjunctionRuleContext conjunctionRule() {
			return GetRuleContext<ConjunctionRuleContext>(0);
		}
		public AlternativeRuleContext alternativeRule() {
			return GetRuleContext<AlternativeRuleContext>(0);
		}
		public ITerminalNode OR() { return GetToken(ModuleParser.OR, 0); }
		public OrExprContext(AlternativeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterOrExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitOrExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitOrExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public AlternativeRuleContext alternativeRule() {
		AlternativeRuleContext _localctx = new AlternativeRuleContext(_ctx, State);
		EnterRule(_localctx, 30, RULE_alternativeRule);
		int _la;
		try {
			_localctx = new OrExprContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 172; ((OrExprContext)_localctx).Head = conjunctionRule();
			State = 175;
			_la = _input.La(1);
			if (_la==OR) {
				{
				State = 173; Match(OR);
				State = 174; ((OrExprContext)_localctx).Tail = alternativeRule();
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ConjunctionRuleContext : ParserRuleContext {
		public ConjunctionRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_conjunctionRule; } }
	 
		public ConjunctionRuleContext() { }
		public virtual void CopyFrom(ConjunctionRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class AndExprContext : ConjunctionRuleContext {
		public NegExprRuleContext Head;
		public ConjunctionRuleContext Tail;
		public NegExprRuleContext negExprRule() {
			return GetRuleContext<NegExprRuleContext>(0);
		}
		public ConjunctionRuleContext conjunctionRule() {
			return GetRuleContext<ConjunctionRuleContext>(0);
		}
		public ITerminalNode AND() { return GetToken(ModuleParser.AND, 0); }
		public AndExprContext(ConjunctionRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterAndExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitAndExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAndExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ConjunctionRuleContext conjunctionRule() {
		ConjunctionRuleContext _localctx = new ConjunctionRuleContext(_ctx, State);
		EnterRule(_localctx, 32, RULE_conjunctionRule);
		int _la;
		try {
			_localctx = new AndExprContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 177; ((AndExprContext)_localctx).Head = negExprRule();
			State = 180;
			_la = _input.La(1);
			if (_la==AND) {
				{
				State = 178; Match(AND);
				State = 179; ((AndExprContext)_localctx).Tail = conjunctionRule();
				}
			}

			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class NegExprRuleContext : ParserRuleContext {
		public NegExprRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_negExprRule; } }
	 
		public NegExprRuleContext() { }
		public virtual void CopyFrom(NegExprRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NonNegExprContext : NegExprRuleContext {
		public UnaryExprRuleContext Expr;
		public UnaryExprRuleContext unaryExprRule() {
			return GetRuleContext<UnaryExprRuleContext>(0);
		}
		public NonNegExprContext(NegExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNonNegExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNonNegExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNonNegExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class NegExprContext : NegExprRuleContext {
		public UnaryExprRuleContext Expr;
		public ITerminalNode NOT() { return GetToken(ModuleParser.NOT, 0); }
		public UnaryExprRuleContext unaryExprRule() {
			return GetRuleContext<UnaryExprRuleContext>(0);
		}
		public NegExprContext(NegExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNegExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNegExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNegExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public NegExprRuleContext negExprRule() {
		NegExprRuleContext _localctx = new NegExprRuleContext(_ctx, State);
		EnterRule(_localctx, 34, RULE_negExprRule);
		try {
			State = 185;
			switch (_input.La(1)) {
			case NOT:
				_localctx = new NegExprContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 182; Match(NOT);
				State = 183; ((NegExprContext)_localctx).Expr = unaryExprRule();
				}
				break;
			case ALL:
			case EXISTS:
			case IDENT:
			case OPENING_PARENT:
			case TYPE_LOGIC:
			case TYPE_LITERAL:
			case TYPE_STRING:
			case TYPE_INTEGER:
			case TYPE_REAL:
			case TYPE_DATE:
			case TYPE_DATETIME:
				_localctx = new NonNegExprContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 184; ((NonNegExprContext)_localctx).Expr = unaryExprRule();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class UnaryExprRuleContext : ParserRuleContext {
		public UnaryExprRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_unaryExprRule; } }
	 
		public UnaryExprRuleContext() { }
		public virtual void CopyFrom(UnaryExprRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class AllExprContext : UnaryExprRuleContext {
		public IToken VariableName;
		public IToken ModuleName;
		public IToken DomainName;
		public TypeRuleContext PrimitiveDomain;
		public NegExprRuleContext Expr;
		public NegExprRuleContext negExprRule() {
			return GetRuleContext<NegExprRuleContext>(0);
		}
		public ITerminalNode DOT() { return GetToken(ModuleParser.DOT, 0); }
		public ITerminalNode COLON() { return GetToken(ModuleParser.COLON, 0); }
		public ITerminalNode IDENT(int i) {
			return GetToken(ModuleParser.IDENT, i);
		}
		public ITerminalNode VARIABLE() { return GetToken(ModuleParser.VARIABLE, 0); }
		public TypeRuleContext typeRule() {
			return GetRuleContext<TypeRuleContext>(0);
		}
		public IReadOnlyList<ITerminalNode> IDENT() { return GetTokens(ModuleParser.IDENT); }
		public ITerminalNode ALL() { return GetToken(ModuleParser.ALL, 0); }
		public AllExprContext(UnaryExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterAllExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitAllExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitAllExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class LiteralExprContext : UnaryExprRuleContext {
		public LiteralRuleContext Literal;
		public LiteralRuleContext literalRule() {
			return GetRuleContext<LiteralRuleContext>(0);
		}
		public LiteralExprContext(UnaryExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterLiteralExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitLiteralExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLiteralExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ParentExprContext : UnaryExprRuleContext {
		public AlternativeRuleContext Expr;
		public ITerminalNode OPENING_PARENT() { return GetToken(ModuleParser.OPENING_PARENT, 0); }
		public AlternativeRuleContext alternativeRule() {
			return GetRuleContext<AlternativeRuleContext>(0);
		}
		public ITerminalNode CLOSING_PARENT() { return GetToken(ModuleParser.CLOSING_PARENT, 0); }
		public ParentExprContext(UnaryExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterParentExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitParentExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitParentExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ModuleExprContext : UnaryExprRuleContext {
		public IToken ModuleName;
		public UnaryExprRuleContext Expr;
		public InLogicArgsRuleContext InList;
		public ITerminalNode DOT() { return GetToken(ModuleParser.DOT, 0); }
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public UnaryExprRuleContext unaryExprRule() {
			return GetRuleContext<UnaryExprRuleContext>(0);
		}
		public InLogicArgsRuleContext inLogicArgsRule() {
			return GetRuleContext<InLogicArgsRuleContext>(0);
		}
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public ITerminalNode IN() { return GetToken(ModuleParser.IN, 0); }
		public ModuleExprContext(UnaryExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterModuleExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitModuleExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitModuleExpr(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ExistsExprContext : UnaryExprRuleContext {
		public IToken VariableName;
		public IToken ModuleName;
		public IToken DomainName;
		public TypeRuleContext PrimitiveDomain;
		public NegExprRuleContext Expr;
		public ITerminalNode EXISTS() { return GetToken(ModuleParser.EXISTS, 0); }
		public NegExprRuleContext negExprRule() {
			return GetRuleContext<NegExprRuleContext>(0);
		}
		public ITerminalNode DOT() { return GetToken(ModuleParser.DOT, 0); }
		public ITerminalNode COLON() { return GetToken(ModuleParser.COLON, 0); }
		public ITerminalNode IDENT(int i) {
			return GetToken(ModuleParser.IDENT, i);
		}
		public ITerminalNode VARIABLE() { return GetToken(ModuleParser.VARIABLE, 0); }
		public TypeRuleContext typeRule() {
			return GetRuleContext<TypeRuleContext>(0);
		}
		public IReadOnlyList<ITerminalNode> IDENT() { return GetTokens(ModuleParser.IDENT); }
		public ExistsExprContext(UnaryExprRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterExistsExpr(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitExistsExpr(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitExistsExpr(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public UnaryExprRuleContext unaryExprRule() {
		UnaryExprRuleContext _localctx = new UnaryExprRuleContext(_ctx, State);
		EnterRule(_localctx, 36, RULE_unaryExprRule);
		try {
			State = 226;
			switch ( Interpreter.AdaptivePredict(_input,22,_ctx) ) {
			case 1:
				_localctx = new ParentExprContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 187; Match(OPENING_PARENT);
				State = 188; ((ParentExprContext)_localctx).Expr = alternativeRule();
				State = 189; Match(CLOSING_PARENT);
				}
				break;
			case 2:
				_localctx = new ModuleExprContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 191; ((ModuleExprContext)_localctx).ModuleName = Match(IDENT);
				State = 192; Match(DOT);
				State = 193; ((ModuleExprContext)_localctx).Expr = unaryExprRule();
				State = 199;
				switch ( Interpreter.AdaptivePredict(_input,17,_ctx) ) {
				case 1:
					{
					State = 194; Match(IN);
					State = 195; Match(OPENING_CURLY);
					State = 196; ((ModuleExprContext)_localctx).InList = inLogicArgsRule();
					State = 197; Match(CLOSING_CURLY);
					}
					break;
				}
				}
				break;
			case 3:
				_localctx = new LiteralExprContext(_localctx);
				EnterOuterAlt(_localctx, 3);
				{
				State = 201; ((LiteralExprContext)_localctx).Literal = literalRule();
				}
				break;
			case 4:
				_localctx = new ExistsExprContext(_localctx);
				EnterOuterAlt(_localctx, 4);
				{
				State = 202; Match(EXISTS);
				State = 203; ((ExistsExprContext)_localctx).VariableName = Match(VARIABLE);
				State = 204; Match(COLON);
				State = 207;
				switch ( Interpreter.AdaptivePredict(_input,18,_ctx) ) {
				case 1:
					{
					State = 205; ((ExistsExprContext)_localctx).ModuleName = Match(IDENT);
					State = 206; Match(DOT);
					}
					break;
				}
				State = 211;
				switch (_input.La(1)) {
				case IDENT:
					{
					State = 209; ((ExistsExprContext)_localctx).DomainName = Match(IDENT);
					}
					break;
				case TYPE_LOGIC:
				case TYPE_LITERAL:
				case TYPE_STRING:
				case TYPE_INTEGER:
				case TYPE_REAL:
				case TYPE_DATE:
				case TYPE_DATETIME:
					{
					State = 210; ((ExistsExprContext)_localctx).PrimitiveDomain = typeRule();
					}
					break;
				default:
					throw new NoViableAltException(this);
				}
				State = 213; ((ExistsExprContext)_localctx).Expr = negExprRule();
				}
				break;
			case 5:
				_localctx = new AllExprContext(_localctx);
				EnterOuterAlt(_localctx, 5);
				{
				State = 214; Match(ALL);
				State = 215; ((AllExprContext)_localctx).VariableName = Match(VARIABLE);
				State = 216; Match(COLON);
				State = 219;
				switch ( Interpreter.AdaptivePredict(_input,20,_ctx) ) {
				case 1:
					{
					State = 217; ((AllExprContext)_localctx).ModuleName = Match(IDENT);
					State = 218; Match(DOT);
					}
					break;
				}
				State = 223;
				switch (_input.La(1)) {
				case IDENT:
					{
					State = 221; ((AllExprContext)_localctx).DomainName = Match(IDENT);
					}
					break;
				case TYPE_LOGIC:
				case TYPE_LITERAL:
				case TYPE_STRING:
				case TYPE_INTEGER:
				case TYPE_REAL:
				case TYPE_DATE:
				case TYPE_DATETIME:
					{
					State = 222; ((AllExprContext)_localctx).PrimitiveDomain = typeRule();
					}
					break;
				default:
					throw new NoViableAltException(this);
				}
				State = 225; ((AllExprContext)_localctx).Expr = negExprRule();
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class InLogicArgsRuleContext : ParserRuleContext {
		public InLogicArgsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_inLogicArgsRule; } }
	 
		public InLogicArgsRuleContext() { }
		public virtual void CopyFrom(InLogicArgsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class SingleInLogicArgumentContext : InLogicArgsRuleContext {
		public LogicValueRuleContext Head;
		public LogicValueRuleContext logicValueRule() {
			return GetRuleContext<LogicValueRuleContext>(0);
		}
		public SingleInLogicArgumentContext(InLogicArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterSingleInLogicArgument(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitSingleInLogicArgument(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitSingleInLogicArgument(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class InLogicArgumentsContext : InLogicArgsRuleContext {
		public LogicValueRuleContext Head;
		public InLogicArgsRuleContext Tail;
		public ITerminalNode COMMA() { return GetToken(ModuleParser.COMMA, 0); }
		public InLogicArgsRuleContext inLogicArgsRule() {
			return GetRuleContext<InLogicArgsRuleContext>(0);
		}
		public LogicValueRuleContext logicValueRule() {
			return GetRuleContext<LogicValueRuleContext>(0);
		}
		public InLogicArgumentsContext(InLogicArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterInLogicArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitInLogicArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitInLogicArguments(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public InLogicArgsRuleContext inLogicArgsRule() {
		InLogicArgsRuleContext _localctx = new InLogicArgsRuleContext(_ctx, State);
		EnterRule(_localctx, 38, RULE_inLogicArgsRule);
		try {
			State = 233;
			switch ( Interpreter.AdaptivePredict(_input,23,_ctx) ) {
			case 1:
				_localctx = new SingleInLogicArgumentContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 228; ((SingleInLogicArgumentContext)_localctx).Head = logicValueRule();
				}
				break;
			case 2:
				_localctx = new InLogicArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 229; ((InLogicArgumentsContext)_localctx).Head = logicValueRule();
				State = 230; Match(COMMA);
				State = 231; ((InLogicArgumentsContext)_localctx).Tail = inLogicArgsRule();
				}
				break;
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class LiteralRuleContext : ParserRuleContext {
		public LiteralRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_literalRule; } }
	 
		public LiteralRuleContext() { }
		public virtual void CopyFrom(LiteralRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class LiteralContext : LiteralRuleContext {
		public IToken RelationName;
		public TypeRuleContext DomainRelationName;
		public LiteralArgsRuleContext LiteralArgs;
		public ITerminalNode OPENING_PARENT() { return GetToken(ModuleParser.OPENING_PARENT, 0); }
		public ITerminalNode CLOSING_PARENT() { return GetToken(ModuleParser.CLOSING_PARENT, 0); }
		public TypeRuleContext typeRule() {
			return GetRuleContext<TypeRuleContext>(0);
		}
		public LiteralArgsRuleContext literalArgsRule() {
			return GetRuleContext<LiteralArgsRuleContext>(0);
		}
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public LiteralContext(LiteralRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterLiteral(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitLiteral(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLiteral(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public LiteralRuleContext literalRule() {
		LiteralRuleContext _localctx = new LiteralRuleContext(_ctx, State);
		EnterRule(_localctx, 40, RULE_literalRule);
		try {
			_localctx = new LiteralContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 237;
			switch (_input.La(1)) {
			case IDENT:
				{
				State = 235; ((LiteralContext)_localctx).RelationName = Match(IDENT);
				}
				break;
			case TYPE_LOGIC:
			case TYPE_LITERAL:
			case TYPE_STRING:
			case TYPE_INTEGER:
			case TYPE_REAL:
			case TYPE_DATE:
			case TYPE_DATETIME:
				{
				State = 236; ((LiteralContext)_localctx).DomainRelationName = typeRule();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
			State = 239; Match(OPENING_PARENT);
			State = 240; ((LiteralContext)_localctx).LiteralArgs = literalArgsRule();
			State = 241; Match(CLOSING_PARENT);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class LiteralArgsRuleContext : ParserRuleContext {
		public LiteralArgsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_literalArgsRule; } }
	 
		public LiteralArgsRuleContext() { }
		public virtual void CopyFrom(LiteralArgsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class LiteralArgumentsContext : LiteralArgsRuleContext {
		public LiteralArgRuleContext Head;
		public LiteralArgsRuleContext Tail;
		public LiteralArgRuleContext literalArgRule() {
			return GetRuleContext<LiteralArgRuleContext>(0);
		}
		public ITerminalNode COMMA() { return GetToken(ModuleParser.COMMA, 0); }
		public LiteralArgsRuleContext literalArgsRule() {
			return GetRuleContext<LiteralArgsRuleContext>(0);
		}
		public LiteralArgumentsContext(LiteralArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterLiteralArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitLiteralArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLiteralArguments(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class NoLiteralArgumentsContext : LiteralArgsRuleContext {
		public NoLiteralArgumentsContext(LiteralArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoLiteralArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoLiteralArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoLiteralArguments(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public LiteralArgsRuleContext literalArgsRule() {
		LiteralArgsRuleContext _localctx = new LiteralArgsRuleContext(_ctx, State);
		EnterRule(_localctx, 42, RULE_literalArgsRule);
		int _la;
		try {
			State = 249;
			switch (_input.La(1)) {
			case IDENT:
			case VARIABLE:
			case VALUE_TRUE:
			case VALUE_FALSE:
			case VALUE_INCONS:
			case VALUE_UNKNOWN:
			case VALUE_STRING:
			case VALUE_INTEGER:
			case VALUE_REAL:
			case VALUE_DATE:
			case VALUE_DATETIME:
				_localctx = new LiteralArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 243; ((LiteralArgumentsContext)_localctx).Head = literalArgRule();
				State = 246;
				_la = _input.La(1);
				if (_la==COMMA) {
					{
					State = 244; Match(COMMA);
					State = 245; ((LiteralArgumentsContext)_localctx).Tail = literalArgsRule();
					}
				}

				}
				break;
			case CLOSING_PARENT:
				_localctx = new NoLiteralArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class LiteralArgRuleContext : ParserRuleContext {
		public LiteralArgRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_literalArgRule; } }
	 
		public LiteralArgRuleContext() { }
		public virtual void CopyFrom(LiteralArgRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class LiteralValueArgumentContext : LiteralArgRuleContext {
		public ValueRuleContext Value;
		public ValueRuleContext valueRule() {
			return GetRuleContext<ValueRuleContext>(0);
		}
		public LiteralValueArgumentContext(LiteralArgRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterLiteralValueArgument(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitLiteralValueArgument(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLiteralValueArgument(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class LiteralVariableArgumentContext : LiteralArgRuleContext {
		public IToken VariableName;
		public ITerminalNode VARIABLE() { return GetToken(ModuleParser.VARIABLE, 0); }
		public LiteralVariableArgumentContext(LiteralArgRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterLiteralVariableArgument(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitLiteralVariableArgument(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitLiteralVariableArgument(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public LiteralArgRuleContext literalArgRule() {
		LiteralArgRuleContext _localctx = new LiteralArgRuleContext(_ctx, State);
		EnterRule(_localctx, 44, RULE_literalArgRule);
		try {
			State = 253;
			switch (_input.La(1)) {
			case VARIABLE:
				_localctx = new LiteralVariableArgumentContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 251; ((LiteralVariableArgumentContext)_localctx).VariableName = Match(VARIABLE);
				}
				break;
			case IDENT:
			case VALUE_TRUE:
			case VALUE_FALSE:
			case VALUE_INCONS:
			case VALUE_UNKNOWN:
			case VALUE_STRING:
			case VALUE_INTEGER:
			case VALUE_REAL:
			case VALUE_DATE:
			case VALUE_DATETIME:
				_localctx = new LiteralValueArgumentContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 252; ((LiteralValueArgumentContext)_localctx).Value = valueRule();
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class FactsRuleContext : ParserRuleContext {
		public FactsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_factsRule; } }
	 
		public FactsRuleContext() { }
		public virtual void CopyFrom(FactsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class NoFactsContext : FactsRuleContext {
		public NoFactsContext(FactsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoFacts(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoFacts(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoFacts(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class FactsContext : FactsRuleContext {
		public FactRuleContext FactList;
		public ITerminalNode FACTS() { return GetToken(ModuleParser.FACTS, 0); }
		public IReadOnlyList<FactRuleContext> factRule() {
			return GetRuleContexts<FactRuleContext>();
		}
		public ITerminalNode OPENING_CURLY() { return GetToken(ModuleParser.OPENING_CURLY, 0); }
		public ITerminalNode CLOSING_CURLY() { return GetToken(ModuleParser.CLOSING_CURLY, 0); }
		public FactRuleContext factRule(int i) {
			return GetRuleContext<FactRuleContext>(i);
		}
		public FactsContext(FactsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterFacts(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitFacts(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFacts(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public FactsRuleContext factsRule() {
		FactsRuleContext _localctx = new FactsRuleContext(_ctx, State);
		EnterRule(_localctx, 46, RULE_factsRule);
		int _la;
		try {
			State = 265;
			switch (_input.La(1)) {
			case FACTS:
				_localctx = new FactsContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 255; Match(FACTS);
				State = 256; Match(OPENING_CURLY);
				State = 260;
				_errHandler.Sync(this);
				_la = _input.La(1);
				while (_la==NOT || _la==IDENT) {
					{
					{
					State = 257; ((FactsContext)_localctx).FactList = factRule();
					}
					}
					State = 262;
					_errHandler.Sync(this);
					_la = _input.La(1);
				}
				State = 263; Match(CLOSING_CURLY);
				}
				break;
			case CLOSING_CURLY:
				_localctx = new NoFactsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class FactRuleContext : ParserRuleContext {
		public FactRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_factRule; } }
	 
		public FactRuleContext() { }
		public virtual void CopyFrom(FactRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class FactContext : FactRuleContext {
		public IToken IsNegative;
		public IToken RelationName;
		public FactArgsRuleContext FactArgs;
		public ITerminalNode NOT() { return GetToken(ModuleParser.NOT, 0); }
		public ITerminalNode SEMICOLON() { return GetToken(ModuleParser.SEMICOLON, 0); }
		public ITerminalNode OPENING_PARENT() { return GetToken(ModuleParser.OPENING_PARENT, 0); }
		public ITerminalNode CLOSING_PARENT() { return GetToken(ModuleParser.CLOSING_PARENT, 0); }
		public FactArgsRuleContext factArgsRule() {
			return GetRuleContext<FactArgsRuleContext>(0);
		}
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public FactContext(FactRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterFact(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitFact(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFact(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public FactRuleContext factRule() {
		FactRuleContext _localctx = new FactRuleContext(_ctx, State);
		EnterRule(_localctx, 48, RULE_factRule);
		int _la;
		try {
			_localctx = new FactContext(_localctx);
			EnterOuterAlt(_localctx, 1);
			{
			State = 268;
			_la = _input.La(1);
			if (_la==NOT) {
				{
				State = 267; ((FactContext)_localctx).IsNegative = Match(NOT);
				}
			}

			State = 270; ((FactContext)_localctx).RelationName = Match(IDENT);
			State = 271; Match(OPENING_PARENT);
			State = 272; ((FactContext)_localctx).FactArgs = factArgsRule();
			State = 273; Match(CLOSING_PARENT);
			State = 274; Match(SEMICOLON);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class FactArgsRuleContext : ParserRuleContext {
		public FactArgsRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_factArgsRule; } }
	 
		public FactArgsRuleContext() { }
		public virtual void CopyFrom(FactArgsRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class FactArgumentsContext : FactArgsRuleContext {
		public ValueRuleContext Head;
		public FactArgsRuleContext Tail;
		public ITerminalNode COMMA() { return GetToken(ModuleParser.COMMA, 0); }
		public ValueRuleContext valueRule() {
			return GetRuleContext<ValueRuleContext>(0);
		}
		public FactArgsRuleContext factArgsRule() {
			return GetRuleContext<FactArgsRuleContext>(0);
		}
		public FactArgumentsContext(FactArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterFactArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitFactArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitFactArguments(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class NoFactArgumentsContext : FactArgsRuleContext {
		public NoFactArgumentsContext(FactArgsRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterNoFactArguments(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitNoFactArguments(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitNoFactArguments(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public FactArgsRuleContext factArgsRule() {
		FactArgsRuleContext _localctx = new FactArgsRuleContext(_ctx, State);
		EnterRule(_localctx, 50, RULE_factArgsRule);
		int _la;
		try {
			State = 282;
			switch (_input.La(1)) {
			case VALUE_TRUE:
			case VALUE_FALSE:
			case VALUE_INCONS:
			case VALUE_UNKNOWN:
			case VALUE_STRING:
			case VALUE_INTEGER:
			case VALUE_REAL:
			case VALUE_DATE:
			case VALUE_DATETIME:
			case IDENT:
				_localctx = new FactArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 276; ((FactArgumentsContext)_localctx).Head = valueRule();
				State = 279;
				_la = _input.La(1);
				if (_la==COMMA) {
					{
					State = 277; Match(COMMA);
					State = 278; ((FactArgumentsContext)_localctx).Tail = factArgsRule();
					}
				}

				}
				break;
			case CLOSING_PARENT:
				_localctx = new NoFactArgumentsContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class ValueRuleContext : ParserRuleContext {
		public ValueRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_valueRule; } }
	 
		public ValueRuleContext() { }
		public virtual void CopyFrom(ValueRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class ValueIntegerContext : ValueRuleContext {
		public IToken IntegerValue;
		public ITerminalNode VALUE_INTEGER() { return GetToken(ModuleParser.VALUE_INTEGER, 0); }
		public ValueIntegerContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueInteger(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueInteger(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueInteger(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueRealContext : ValueRuleContext {
		public IToken RealValue;
		public ITerminalNode VALUE_REAL() { return GetToken(ModuleParser.VALUE_REAL, 0); }
		public ValueRealContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueReal(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueReal(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueReal(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueLogicContext : ValueRuleContext {
		public LogicValueRuleContext LogicValue;
		public LogicValueRuleContext logicValueRule() {
			return GetRuleContext<LogicValueRuleContext>(0);
		}
		public ValueLogicContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueLogic(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueLogic(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueLogic(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueLiteralContext : ValueRuleContext {
		public IToken LiteralValue;
		public ITerminalNode IDENT() { return GetToken(ModuleParser.IDENT, 0); }
		public ValueLiteralContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueLiteral(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueLiteral(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueLiteral(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueDateContext : ValueRuleContext {
		public IToken DateValue;
		public ITerminalNode VALUE_DATE() { return GetToken(ModuleParser.VALUE_DATE, 0); }
		public ValueDateContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueDate(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueDate(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueDate(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueDateTimeContext : ValueRuleContext {
		public IToken DateTimeValue;
		public ITerminalNode VALUE_DATETIME() { return GetToken(ModuleParser.VALUE_DATETIME, 0); }
		public ValueDateTimeContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueDateTime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueDateTime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueDateTime(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueStringContext : ValueRuleContext {
		public IToken StringValue;
		public ITerminalNode VALUE_STRING() { return GetToken(ModuleParser.VALUE_STRING, 0); }
		public ValueStringContext(ValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueString(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueString(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueString(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public ValueRuleContext valueRule() {
		ValueRuleContext _localctx = new ValueRuleContext(_ctx, State);
		EnterRule(_localctx, 52, RULE_valueRule);
		try {
			State = 291;
			switch (_input.La(1)) {
			case VALUE_TRUE:
			case VALUE_FALSE:
			case VALUE_INCONS:
			case VALUE_UNKNOWN:
				_localctx = new ValueLogicContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 284; ((ValueLogicContext)_localctx).LogicValue = logicValueRule();
				}
				break;
			case IDENT:
				_localctx = new ValueLiteralContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 285; ((ValueLiteralContext)_localctx).LiteralValue = Match(IDENT);
				}
				break;
			case VALUE_STRING:
				_localctx = new ValueStringContext(_localctx);
				EnterOuterAlt(_localctx, 3);
				{
				State = 286; ((ValueStringContext)_localctx).StringValue = Match(VALUE_STRING);
				}
				break;
			case VALUE_INTEGER:
				_localctx = new ValueIntegerContext(_localctx);
				EnterOuterAlt(_localctx, 4);
				{
				State = 287; ((ValueIntegerContext)_localctx).IntegerValue = Match(VALUE_INTEGER);
				}
				break;
			case VALUE_REAL:
				_localctx = new ValueRealContext(_localctx);
				EnterOuterAlt(_localctx, 5);
				{
				State = 288; ((ValueRealContext)_localctx).RealValue = Match(VALUE_REAL);
				}
				break;
			case VALUE_DATE:
				_localctx = new ValueDateContext(_localctx);
				EnterOuterAlt(_localctx, 6);
				{
				State = 289; ((ValueDateContext)_localctx).DateValue = Match(VALUE_DATE);
				}
				break;
			case VALUE_DATETIME:
				_localctx = new ValueDateTimeContext(_localctx);
				EnterOuterAlt(_localctx, 7);
				{
				State = 290; ((ValueDateTimeContext)_localctx).DateTimeValue = Match(VALUE_DATETIME);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class LogicValueRuleContext : ParserRuleContext {
		public LogicValueRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_logicValueRule; } }
	 
		public LogicValueRuleContext() { }
		public virtual void CopyFrom(LogicValueRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class ValueTrueContext : LogicValueRuleContext {
		public ITerminalNode VALUE_TRUE() { return GetToken(ModuleParser.VALUE_TRUE, 0); }
		public ValueTrueContext(LogicValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueTrue(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueTrue(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueTrue(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueFalseContext : LogicValueRuleContext {
		public ITerminalNode VALUE_FALSE() { return GetToken(ModuleParser.VALUE_FALSE, 0); }
		public ValueFalseContext(LogicValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueFalse(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueFalse(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueFalse(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueInconsistentContext : LogicValueRuleContext {
		public ITerminalNode VALUE_INCONS() { return GetToken(ModuleParser.VALUE_INCONS, 0); }
		public ValueInconsistentContext(LogicValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueInconsistent(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueInconsistent(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueInconsistent(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class ValueUnknownContext : LogicValueRuleContext {
		public ITerminalNode VALUE_UNKNOWN() { return GetToken(ModuleParser.VALUE_UNKNOWN, 0); }
		public ValueUnknownContext(LogicValueRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterValueUnknown(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitValueUnknown(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitValueUnknown(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public LogicValueRuleContext logicValueRule() {
		LogicValueRuleContext _localctx = new LogicValueRuleContext(_ctx, State);
		EnterRule(_localctx, 54, RULE_logicValueRule);
		try {
			State = 297;
			switch (_input.La(1)) {
			case VALUE_TRUE:
				_localctx = new ValueTrueContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 293; Match(VALUE_TRUE);
				}
				break;
			case VALUE_FALSE:
				_localctx = new ValueFalseContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 294; Match(VALUE_FALSE);
				}
				break;
			case VALUE_INCONS:
				_localctx = new ValueInconsistentContext(_localctx);
				EnterOuterAlt(_localctx, 3);
				{
				State = 295; Match(VALUE_INCONS);
				}
				break;
			case VALUE_UNKNOWN:
				_localctx = new ValueUnknownContext(_localctx);
				EnterOuterAlt(_localctx, 4);
				{
				State = 296; Match(VALUE_UNKNOWN);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public partial class TypeRuleContext : ParserRuleContext {
		public TypeRuleContext(ParserRuleContext parent, int invokingState)
			: base(parent, invokingState)
		{
		}
		public override int RuleIndex { get { return RULE_typeRule; } }
	 
		public TypeRuleContext() { }
		public virtual void CopyFrom(TypeRuleContext context) {
			base.CopyFrom(context);
		}
	}
	public partial class TypeRealContext : TypeRuleContext {
		public ITerminalNode TYPE_REAL() { return GetToken(ModuleParser.TYPE_REAL, 0); }
		public TypeRealContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeReal(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeReal(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeReal(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TypeIntegerContext : TypeRuleContext {
		public ITerminalNode TYPE_INTEGER() { return GetToken(ModuleParser.TYPE_INTEGER, 0); }
		public TypeIntegerContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeInteger(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeInteger(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeInteger(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TypeLiteralContext : TypeRuleContext {
		public ITerminalNode TYPE_LITERAL() { return GetToken(ModuleParser.TYPE_LITERAL, 0); }
		public TypeLiteralContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeLiteral(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeLiteral(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeLiteral(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TypeDateContext : TypeRuleContext {
		public ITerminalNode TYPE_DATE() { return GetToken(ModuleParser.TYPE_DATE, 0); }
		public TypeDateContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeDate(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeDate(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeDate(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TypeDateTimeContext : TypeRuleContext {
		public ITerminalNode TYPE_DATETIME() { return GetToken(ModuleParser.TYPE_DATETIME, 0); }
		public TypeDateTimeContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeDateTime(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeDateTime(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeDateTime(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TypeLogicContext : TypeRuleContext {
		public ITerminalNode TYPE_LOGIC() { return GetToken(ModuleParser.TYPE_LOGIC, 0); }
		public TypeLogicContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeLogic(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeLogic(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeLogic(this);
			else return visitor.VisitChildren(this);
		}
	}
	public partial class TypeStringContext : TypeRuleContext {
		public ITerminalNode TYPE_STRING() { return GetToken(ModuleParser.TYPE_STRING, 0); }
		public TypeStringContext(TypeRuleContext context) { CopyFrom(context); }
		public override void EnterRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.EnterTypeString(this);
		}
		public override void ExitRule(IParseTreeListener listener) {
			IModuleParserListener typedListener = listener as IModuleParserListener;
			if (typedListener != null) typedListener.ExitTypeString(this);
		}
		public override TResult Accept<TResult>(IParseTreeVisitor<TResult> visitor) {
			IModuleParserVisitor<TResult> typedVisitor = visitor as IModuleParserVisitor<TResult>;
			if (typedVisitor != null) return typedVisitor.VisitTypeString(this);
			else return visitor.VisitChildren(this);
		}
	}

	[RuleVersion(0)]
	public TypeRuleContext typeRule() {
		TypeRuleContext _localctx = new TypeRuleContext(_ctx, State);
		EnterRule(_localctx, 56, RULE_typeRule);
		try {
			State = 306;
			switch (_input.La(1)) {
			case TYPE_LOGIC:
				_localctx = new TypeLogicContext(_localctx);
				EnterOuterAlt(_localctx, 1);
				{
				State = 299; Match(TYPE_LOGIC);
				}
				break;
			case TYPE_LITERAL:
				_localctx = new TypeLiteralContext(_localctx);
				EnterOuterAlt(_localctx, 2);
				{
				State = 300; Match(TYPE_LITERAL);
				}
				break;
			case TYPE_STRING:
				_localctx = new TypeStringContext(_localctx);
				EnterOuterAlt(_localctx, 3);
				{
				State = 301; Match(TYPE_STRING);
				}
				break;
			case TYPE_INTEGER:
				_localctx = new TypeIntegerContext(_localctx);
				EnterOuterAlt(_localctx, 4);
				{
				State = 302; Match(TYPE_INTEGER);
				}
				break;
			case TYPE_REAL:
				_localctx = new TypeRealContext(_localctx);
				EnterOuterAlt(_localctx, 5);
				{
				State = 303; Match(TYPE_REAL);
				}
				break;
			case TYPE_DATE:
				_localctx = new TypeDateContext(_localctx);
				EnterOuterAlt(_localctx, 6);
				{
				State = 304; Match(TYPE_DATE);
				}
				break;
			case TYPE_DATETIME:
				_localctx = new TypeDateTimeContext(_localctx);
				EnterOuterAlt(_localctx, 7);
				{
				State = 305; Match(TYPE_DATETIME);
				}
				break;
			default:
				throw new NoViableAltException(this);
			}
		}
		catch (RecognitionException re) {
			_localctx.exception = re;
			ErrorHandler.ReportError(this, re);
			ErrorHandler.Recover(this, re);
		}
		finally {
			ExitRule();
		}
		return _localctx;
	}

	public static readonly string _serializedATN =
		"\x3\xAF6F\x8320\x479D\xB75C\x4880\x1605\x191C\xAB37\x3.\x137\x4\x2\t\x2"+
		"\x4\x3\t\x3\x4\x4\t\x4\x4\x5\t\x5\x4\x6\t\x6\x4\a\t\a\x4\b\t\b\x4\t\t"+
		"\t\x4\n\t\n\x4\v\t\v\x4\f\t\f\x4\r\t\r\x4\xE\t\xE\x4\xF\t\xF\x4\x10\t"+
		"\x10\x4\x11\t\x11\x4\x12\t\x12\x4\x13\t\x13\x4\x14\t\x14\x4\x15\t\x15"+
		"\x4\x16\t\x16\x4\x17\t\x17\x4\x18\t\x18\x4\x19\t\x19\x4\x1A\t\x1A\x4\x1B"+
		"\t\x1B\x4\x1C\t\x1C\x4\x1D\t\x1D\x4\x1E\t\x1E\x3\x2\x3\x2\x3\x2\x3\x3"+
		"\a\x3\x41\n\x3\f\x3\xE\x3\x44\v\x3\x3\x3\x3\x3\x3\x4\x3\x4\x3\x4\x3\x4"+
		"\x3\x4\x3\x4\x3\x4\x3\x4\x3\x4\x3\x5\x3\x5\x3\x5\a\x5T\n\x5\f\x5\xE\x5"+
		"W\v\x5\x3\x5\x3\x5\x5\x5[\n\x5\x3\x6\x3\x6\x3\x6\x3\x6\x5\x6\x61\n\x6"+
		"\x3\x6\x3\x6\x3\a\x3\a\x3\a\x5\ah\n\a\x3\a\x3\a\x3\a\x3\a\a\an\n\a\f\a"+
		"\xE\aq\v\a\x3\a\x3\a\x3\b\x3\b\x3\b\x3\b\x3\t\x3\t\x3\t\a\t|\n\t\f\t\xE"+
		"\t\x7F\v\t\x3\t\x3\t\x5\t\x83\n\t\x3\n\x3\n\x3\n\x3\n\x3\n\x3\n\x3\v\x3"+
		"\v\x3\v\x5\v\x8E\n\v\x3\v\x5\v\x91\n\v\x3\f\x3\f\x5\f\x95\n\f\x3\r\x3"+
		"\r\x3\r\a\r\x9A\n\r\f\r\xE\r\x9D\v\r\x3\r\x3\r\x5\r\xA1\n\r\x3\xE\x3\xE"+
		"\x3\xE\x3\xE\x3\xE\x3\xF\x5\xF\xA9\n\xF\x3\xF\x3\xF\x3\x10\x3\x10\x3\x11"+
		"\x3\x11\x3\x11\x5\x11\xB2\n\x11\x3\x12\x3\x12\x3\x12\x5\x12\xB7\n\x12"+
		"\x3\x13\x3\x13\x3\x13\x5\x13\xBC\n\x13\x3\x14\x3\x14\x3\x14\x3\x14\x3"+
		"\x14\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x5\x14\xCA\n\x14"+
		"\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x5\x14\xD2\n\x14\x3\x14\x3"+
		"\x14\x5\x14\xD6\n\x14\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x3\x14\x5\x14"+
		"\xDE\n\x14\x3\x14\x3\x14\x5\x14\xE2\n\x14\x3\x14\x5\x14\xE5\n\x14\x3\x15"+
		"\x3\x15\x3\x15\x3\x15\x3\x15\x5\x15\xEC\n\x15\x3\x16\x3\x16\x5\x16\xF0"+
		"\n\x16\x3\x16\x3\x16\x3\x16\x3\x16\x3\x17\x3\x17\x3\x17\x5\x17\xF9\n\x17"+
		"\x3\x17\x5\x17\xFC\n\x17\x3\x18\x3\x18\x5\x18\x100\n\x18\x3\x19\x3\x19"+
		"\x3\x19\a\x19\x105\n\x19\f\x19\xE\x19\x108\v\x19\x3\x19\x3\x19\x5\x19"+
		"\x10C\n\x19\x3\x1A\x5\x1A\x10F\n\x1A\x3\x1A\x3\x1A\x3\x1A\x3\x1A\x3\x1A"+
		"\x3\x1A\x3\x1B\x3\x1B\x3\x1B\x5\x1B\x11A\n\x1B\x3\x1B\x5\x1B\x11D\n\x1B"+
		"\x3\x1C\x3\x1C\x3\x1C\x3\x1C\x3\x1C\x3\x1C\x3\x1C\x5\x1C\x126\n\x1C\x3"+
		"\x1D\x3\x1D\x3\x1D\x3\x1D\x5\x1D\x12C\n\x1D\x3\x1E\x3\x1E\x3\x1E\x3\x1E"+
		"\x3\x1E\x3\x1E\x3\x1E\x5\x1E\x135\n\x1E\x3\x1E\x2\x2\x2\x1F\x2\x2\x4\x2"+
		"\x6\x2\b\x2\n\x2\f\x2\xE\x2\x10\x2\x12\x2\x14\x2\x16\x2\x18\x2\x1A\x2"+
		"\x1C\x2\x1E\x2 \x2\"\x2$\x2&\x2(\x2*\x2,\x2.\x2\x30\x2\x32\x2\x34\x2\x36"+
		"\x2\x38\x2:\x2\x2\x3\x3\x3\x13\x14\x14C\x2<\x3\x2\x2\x2\x4\x42\x3\x2\x2"+
		"\x2\x6G\x3\x2\x2\x2\bZ\x3\x2\x2\x2\n\\\x3\x2\x2\x2\f\x64\x3\x2\x2\x2\xE"+
		"t\x3\x2\x2\x2\x10\x82\x3\x2\x2\x2\x12\x84\x3\x2\x2\x2\x14\x90\x3\x2\x2"+
		"\x2\x16\x94\x3\x2\x2\x2\x18\xA0\x3\x2\x2\x2\x1A\xA2\x3\x2\x2\x2\x1C\xA8"+
		"\x3\x2\x2\x2\x1E\xAC\x3\x2\x2\x2 \xAE\x3\x2\x2\x2\"\xB3\x3\x2\x2\x2$\xBB"+
		"\x3\x2\x2\x2&\xE4\x3\x2\x2\x2(\xEB\x3\x2\x2\x2*\xEF\x3\x2\x2\x2,\xFB\x3"+
		"\x2\x2\x2.\xFF\x3\x2\x2\x2\x30\x10B\x3\x2\x2\x2\x32\x10E\x3\x2\x2\x2\x34"+
		"\x11C\x3\x2\x2\x2\x36\x125\x3\x2\x2\x2\x38\x12B\x3\x2\x2\x2:\x134\x3\x2"+
		"\x2\x2<=\x5\x1E\x10\x2=>\t\x2\x2\x2>\x3\x3\x2\x2\x2?\x41\x5\x6\x4\x2@"+
		"?\x3\x2\x2\x2\x41\x44\x3\x2\x2\x2\x42@\x3\x2\x2\x2\x42\x43\x3\x2\x2\x2"+
		"\x43\x45\x3\x2\x2\x2\x44\x42\x3\x2\x2\x2\x45\x46\a\x2\x2\x3\x46\x5\x3"+
		"\x2\x2\x2GH\a\x4\x2\x2HI\a,\x2\x2IJ\a\x18\x2\x2JK\x5\b\x5\x2KL\x5\x10"+
		"\t\x2LM\x5\x18\r\x2MN\x5\x30\x19\x2NO\a\x19\x2\x2O\a\x3\x2\x2\x2PQ\a\x5"+
		"\x2\x2QU\a\x18\x2\x2RT\x5\n\x6\x2SR\x3\x2\x2\x2TW\x3\x2\x2\x2US\x3\x2"+
		"\x2\x2UV\x3\x2\x2\x2VX\x3\x2\x2\x2WU\x3\x2\x2\x2X[\a\x19\x2\x2Y[\x3\x2"+
		"\x2\x2ZP\x3\x2\x2\x2ZY\x3\x2\x2\x2[\t\x3\x2\x2\x2\\]\a,\x2\x2]^\a\x12"+
		"\x2\x2^`\x5:\x1E\x2_\x61\x5\f\a\x2`_\x3\x2\x2\x2`\x61\x3\x2\x2\x2\x61"+
		"\x62\x3\x2\x2\x2\x62\x63\a\x13\x2\x2\x63\v\x3\x2\x2\x2\x64\x65\a\x18\x2"+
		"\x2\x65g\a\t\x2\x2\x66h\a\n\x2\x2g\x66\x3\x2\x2\x2gh\x3\x2\x2\x2hi\x3"+
		"\x2\x2\x2ij\a\v\x2\x2jo\x5\xE\b\x2kl\a\x15\x2\x2ln\x5\xE\b\x2mk\x3\x2"+
		"\x2\x2nq\x3\x2\x2\x2om\x3\x2\x2\x2op\x3\x2\x2\x2pr\x3\x2\x2\x2qo\x3\x2"+
		"\x2\x2rs\a\x19\x2\x2s\r\x3\x2\x2\x2tu\a,\x2\x2uv\a\x14\x2\x2vw\a,\x2\x2"+
		"w\xF\x3\x2\x2\x2xy\a\x6\x2\x2y}\a\x18\x2\x2z|\x5\x12\n\x2{z\x3\x2\x2\x2"+
		"|\x7F\x3\x2\x2\x2}{\x3\x2\x2\x2}~\x3\x2\x2\x2~\x80\x3\x2\x2\x2\x7F}\x3"+
		"\x2\x2\x2\x80\x83\a\x19\x2\x2\x81\x83\x3\x2\x2\x2\x82x\x3\x2\x2\x2\x82"+
		"\x81\x3\x2\x2\x2\x83\x11\x3\x2\x2\x2\x84\x85\a,\x2\x2\x85\x86\a\x16\x2"+
		"\x2\x86\x87\x5\x14\v\x2\x87\x88\a\x17\x2\x2\x88\x89\a\x13\x2\x2\x89\x13"+
		"\x3\x2\x2\x2\x8A\x8D\x5\x16\f\x2\x8B\x8C\a\x15\x2\x2\x8C\x8E\x5\x14\v"+
		"\x2\x8D\x8B\x3\x2\x2\x2\x8D\x8E\x3\x2\x2\x2\x8E\x91\x3\x2\x2\x2\x8F\x91"+
		"\x3\x2\x2\x2\x90\x8A\x3\x2\x2\x2\x90\x8F\x3\x2\x2\x2\x91\x15\x3\x2\x2"+
		"\x2\x92\x95\a,\x2\x2\x93\x95\x5:\x1E\x2\x94\x92\x3\x2\x2\x2\x94\x93\x3"+
		"\x2\x2\x2\x95\x17\x3\x2\x2\x2\x96\x97\a\a\x2\x2\x97\x9B\a\x18\x2\x2\x98"+
		"\x9A\x5\x1A\xE\x2\x99\x98\x3\x2\x2\x2\x9A\x9D\x3\x2\x2\x2\x9B\x99\x3\x2"+
		"\x2\x2\x9B\x9C\x3\x2\x2\x2\x9C\x9E\x3\x2\x2\x2\x9D\x9B\x3\x2\x2\x2\x9E"+
		"\xA1\a\x19\x2\x2\x9F\xA1\x3\x2\x2\x2\xA0\x96\x3\x2\x2\x2\xA0\x9F\x3\x2"+
		"\x2\x2\xA1\x19\x3\x2\x2\x2\xA2\xA3\x5\x1C\xF\x2\xA3\xA4\a\f\x2\x2\xA4"+
		"\xA5\x5\x1E\x10\x2\xA5\xA6\a\x13\x2\x2\xA6\x1B\x3\x2\x2\x2\xA7\xA9\a\xF"+
		"\x2\x2\xA8\xA7\x3\x2\x2\x2\xA8\xA9\x3\x2\x2\x2\xA9\xAA\x3\x2\x2\x2\xAA"+
		"\xAB\x5*\x16\x2\xAB\x1D\x3\x2\x2\x2\xAC\xAD\x5 \x11\x2\xAD\x1F\x3\x2\x2"+
		"\x2\xAE\xB1\x5\"\x12\x2\xAF\xB0\a\x11\x2\x2\xB0\xB2\x5 \x11\x2\xB1\xAF"+
		"\x3\x2\x2\x2\xB1\xB2\x3\x2\x2\x2\xB2!\x3\x2\x2\x2\xB3\xB6\x5$\x13\x2\xB4"+
		"\xB5\a\x10\x2\x2\xB5\xB7\x5\"\x12\x2\xB6\xB4\x3\x2\x2\x2\xB6\xB7\x3\x2"+
		"\x2\x2\xB7#\x3\x2\x2\x2\xB8\xB9\a\xF\x2\x2\xB9\xBC\x5&\x14\x2\xBA\xBC"+
		"\x5&\x14\x2\xBB\xB8\x3\x2\x2\x2\xBB\xBA\x3\x2\x2\x2\xBC%\x3\x2\x2\x2\xBD"+
		"\xBE\a\x16\x2\x2\xBE\xBF\x5 \x11\x2\xBF\xC0\a\x17\x2\x2\xC0\xE5\x3\x2"+
		"\x2\x2\xC1\xC2\a,\x2\x2\xC2\xC3\a\x14\x2\x2\xC3\xC9\x5&\x14\x2\xC4\xC5"+
		"\a\x1A\x2\x2\xC5\xC6\a\x18\x2\x2\xC6\xC7\x5(\x15\x2\xC7\xC8\a\x19\x2\x2"+
		"\xC8\xCA\x3\x2\x2\x2\xC9\xC4\x3\x2\x2\x2\xC9\xCA\x3\x2\x2\x2\xCA\xE5\x3"+
		"\x2\x2\x2\xCB\xE5\x5*\x16\x2\xCC\xCD\a\r\x2\x2\xCD\xCE\a+\x2\x2\xCE\xD1"+
		"\a\x12\x2\x2\xCF\xD0\a,\x2\x2\xD0\xD2\a\x14\x2\x2\xD1\xCF\x3\x2\x2\x2"+
		"\xD1\xD2\x3\x2\x2\x2\xD2\xD5\x3\x2\x2\x2\xD3\xD6\a,\x2\x2\xD4\xD6\x5:"+
		"\x1E\x2\xD5\xD3\x3\x2\x2\x2\xD5\xD4\x3\x2\x2\x2\xD6\xD7\x3\x2\x2\x2\xD7"+
		"\xE5\x5$\x13\x2\xD8\xD9\a\xE\x2\x2\xD9\xDA\a+\x2\x2\xDA\xDD\a\x12\x2\x2"+
		"\xDB\xDC\a,\x2\x2\xDC\xDE\a\x14\x2\x2\xDD\xDB\x3\x2\x2\x2\xDD\xDE\x3\x2"+
		"\x2\x2\xDE\xE1\x3\x2\x2\x2\xDF\xE2\a,\x2\x2\xE0\xE2\x5:\x1E\x2\xE1\xDF"+
		"\x3\x2\x2\x2\xE1\xE0\x3\x2\x2\x2\xE2\xE3\x3\x2\x2\x2\xE3\xE5\x5$\x13\x2"+
		"\xE4\xBD\x3\x2\x2\x2\xE4\xC1\x3\x2\x2\x2\xE4\xCB\x3\x2\x2\x2\xE4\xCC\x3"+
		"\x2\x2\x2\xE4\xD8\x3\x2\x2\x2\xE5\'\x3\x2\x2\x2\xE6\xEC\x5\x38\x1D\x2"+
		"\xE7\xE8\x5\x38\x1D\x2\xE8\xE9\a\x15\x2\x2\xE9\xEA\x5(\x15\x2\xEA\xEC"+
		"\x3\x2\x2\x2\xEB\xE6\x3\x2\x2\x2\xEB\xE7\x3\x2\x2\x2\xEC)\x3\x2\x2\x2"+
		"\xED\xF0\a,\x2\x2\xEE\xF0\x5:\x1E\x2\xEF\xED\x3\x2\x2\x2\xEF\xEE\x3\x2"+
		"\x2\x2\xF0\xF1\x3\x2\x2\x2\xF1\xF2\a\x16\x2\x2\xF2\xF3\x5,\x17\x2\xF3"+
		"\xF4\a\x17\x2\x2\xF4+\x3\x2\x2\x2\xF5\xF8\x5.\x18\x2\xF6\xF7\a\x15\x2"+
		"\x2\xF7\xF9\x5,\x17\x2\xF8\xF6\x3\x2\x2\x2\xF8\xF9\x3\x2\x2\x2\xF9\xFC"+
		"\x3\x2\x2\x2\xFA\xFC\x3\x2\x2\x2\xFB\xF5\x3\x2\x2\x2\xFB\xFA\x3\x2\x2"+
		"\x2\xFC-\x3\x2\x2\x2\xFD\x100\a+\x2\x2\xFE\x100\x5\x36\x1C\x2\xFF\xFD"+
		"\x3\x2\x2\x2\xFF\xFE\x3\x2\x2\x2\x100/\x3\x2\x2\x2\x101\x102\a\b\x2\x2"+
		"\x102\x106\a\x18\x2\x2\x103\x105\x5\x32\x1A\x2\x104\x103\x3\x2\x2\x2\x105"+
		"\x108\x3\x2\x2\x2\x106\x104\x3\x2\x2\x2\x106\x107\x3\x2\x2\x2\x107\x109"+
		"\x3\x2\x2\x2\x108\x106\x3\x2\x2\x2\x109\x10C\a\x19\x2\x2\x10A\x10C\x3"+
		"\x2\x2\x2\x10B\x101\x3\x2\x2\x2\x10B\x10A\x3\x2\x2\x2\x10C\x31\x3\x2\x2"+
		"\x2\x10D\x10F\a\xF\x2\x2\x10E\x10D\x3\x2\x2\x2\x10E\x10F\x3\x2\x2\x2\x10F"+
		"\x110\x3\x2\x2\x2\x110\x111\a,\x2\x2\x111\x112\a\x16\x2\x2\x112\x113\x5"+
		"\x34\x1B\x2\x113\x114\a\x17\x2\x2\x114\x115\a\x13\x2\x2\x115\x33\x3\x2"+
		"\x2\x2\x116\x119\x5\x36\x1C\x2\x117\x118\a\x15\x2\x2\x118\x11A\x5\x34"+
		"\x1B\x2\x119\x117\x3\x2\x2\x2\x119\x11A\x3\x2\x2\x2\x11A\x11D\x3\x2\x2"+
		"\x2\x11B\x11D\x3\x2\x2\x2\x11C\x116\x3\x2\x2\x2\x11C\x11B\x3\x2\x2\x2"+
		"\x11D\x35\x3\x2\x2\x2\x11E\x126\x5\x38\x1D\x2\x11F\x126\a,\x2\x2\x120"+
		"\x126\a&\x2\x2\x121\x126\a\'\x2\x2\x122\x126\a(\x2\x2\x123\x126\a)\x2"+
		"\x2\x124\x126\a*\x2\x2\x125\x11E\x3\x2\x2\x2\x125\x11F\x3\x2\x2\x2\x125"+
		"\x120\x3\x2\x2\x2\x125\x121\x3\x2\x2\x2\x125\x122\x3\x2\x2\x2\x125\x123"+
		"\x3\x2\x2\x2\x125\x124\x3\x2\x2\x2\x126\x37\x3\x2\x2\x2\x127\x12C\a\""+
		"\x2\x2\x128\x12C\a#\x2\x2\x129\x12C\a$\x2\x2\x12A\x12C\a%\x2\x2\x12B\x127"+
		"\x3\x2\x2\x2\x12B\x128\x3\x2\x2\x2\x12B\x129\x3\x2\x2\x2\x12B\x12A\x3"+
		"\x2\x2\x2\x12C\x39\x3\x2\x2\x2\x12D\x135\a\x1B\x2\x2\x12E\x135\a\x1C\x2"+
		"\x2\x12F\x135\a\x1D\x2\x2\x130\x135\a\x1E\x2\x2\x131\x135\a\x1F\x2\x2"+
		"\x132\x135\a \x2\x2\x133\x135\a!\x2\x2\x134\x12D\x3\x2\x2\x2\x134\x12E"+
		"\x3\x2\x2\x2\x134\x12F\x3\x2\x2\x2\x134\x130\x3\x2\x2\x2\x134\x131\x3"+
		"\x2\x2\x2\x134\x132\x3\x2\x2\x2\x134\x133\x3\x2\x2\x2\x135;\x3\x2\x2\x2"+
		"&\x42UZ`go}\x82\x8D\x90\x94\x9B\xA0\xA8\xB1\xB6\xBB\xC9\xD1\xD5\xDD\xE1"+
		"\xE4\xEB\xEF\xF8\xFB\xFF\x106\x10B\x10E\x119\x11C\x125\x12B\x134";
	public static readonly ATN _ATN =
		new ATNDeserializer().Deserialize(_serializedATN.ToCharArray());
}
} // namespace FourqlParser.Parsers
