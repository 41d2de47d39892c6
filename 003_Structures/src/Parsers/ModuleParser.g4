/*
 * Parser of the 4QL rule language.
 *
 * Matches ModuleParser.cs (rules, alternative and element labels,
 * alternative order). ModuleParser.cs is NOT regenerated at build time (this
 * file is removed from the Antlr4 items in FourqlParser.csproj); only its
 * _serializedATN string was produced from this grammar with the ANTLR 4.6.6
 * tool jar:
 *   java -jar antlr4-csharp-4.6.6-complete.jar -Dlanguage=CSharp_v4_5 \
 *        -package FourqlParser.Parsers -visitor FourqlLexer.g4 ModuleParser.g4
 * If this grammar changes, regenerate and take over the new ATN (or the whole
 * generated parser, listener and visitor).
 */
parser grammar ModuleParser;

options { tokenVocab=FourqlLexer; }

queryRule
    : Query=expressionRule (EOF | DOT | SEMICOLON)
    ;

programRule
    : Modules=moduleRule* EOF                                   #program
    ;

moduleRule
    : MODULE ModuleName=IDENT OPENING_CURLY
        Domains=domainsRule
        Relations=relationsRule
        Rules=rulesRule
        Facts=factsRule
      CLOSING_CURLY                                             #module
    ;

domainsRule
    : DOMAINS OPENING_CURLY DomainList=domainRule* CLOSING_CURLY #domains
    |                                                           #noDomains
    ;

domainRule
    : DomainName=IDENT COLON Type=typeRule domainImports? SEMICOLON #domain
    ;

domainImports
    : OPENING_CURLY IMPORT VALUES? FROM domainName (COMMA domainName)* CLOSING_CURLY
    ;

domainName
    : ModuleName=IDENT DOT DomainName=IDENT
    ;

relationsRule
    : RELATIONS OPENING_CURLY RelationList=relationRule* CLOSING_CURLY #relations
    |                                                           #noRelations
    ;

relationRule
    : RelationName=IDENT OPENING_PARENT RelationArgs=relationArgsRule CLOSING_PARENT SEMICOLON #relation
    ;

relationArgsRule
    : Head=relationArgRule (COMMA Tail=relationArgsRule)?       #relationArguments
    |                                                           #noRelationArguments
    ;

relationArgRule
    : DomainName=IDENT                                          #relationDomainArg
    | Type=typeRule                                             #relationTypeArg
    ;

rulesRule
    : RULES OPENING_CURLY RuleList=ruleRule* CLOSING_CURLY      #rules
    |                                                           #noRules
    ;

ruleRule
    : Head=ruleHeadRule IS_CONCLUSION_OF Body=expressionRule SEMICOLON #ruleDef
    ;

ruleHeadRule
    : IsNegative=NOT? Literal=literalRule                       #ruleHead
    ;

expressionRule
    : Expr=alternativeRule                                      #expr
    ;

alternativeRule
    : Head=conjunctionRule (OR Tail=alternativeRule)?           #orExpr
    ;

conjunctionRule
    : Head=negExprRule (AND Tail=conjunctionRule)?              #andExpr
    ;

negExprRule
    : NOT Expr=unaryExprRule                                    #negExpr
    | Expr=unaryExprRule                                        #nonNegExpr
    ;

unaryExprRule
    : OPENING_PARENT Expr=alternativeRule CLOSING_PARENT        #parentExpr
    | ModuleName=IDENT DOT Expr=unaryExprRule
        (IN OPENING_CURLY InList=inLogicArgsRule CLOSING_CURLY)? #moduleExpr
    | Literal=literalRule                                       #literalExpr
    | EXISTS VariableName=VARIABLE COLON (ModuleName=IDENT DOT)?
        (DomainName=IDENT | PrimitiveDomain=typeRule)
        Expr=negExprRule                                        #existsExpr
    | ALL VariableName=VARIABLE COLON (ModuleName=IDENT DOT)?
        (DomainName=IDENT | PrimitiveDomain=typeRule)
        Expr=negExprRule                                        #allExpr
    ;

inLogicArgsRule
    : Head=logicValueRule                                       #singleInLogicArgument
    | Head=logicValueRule COMMA Tail=inLogicArgsRule            #inLogicArguments
    ;

literalRule
    : (RelationName=IDENT | DomainRelationName=typeRule)
      OPENING_PARENT LiteralArgs=literalArgsRule CLOSING_PARENT #literal
    ;

literalArgsRule
    : Head=literalArgRule (COMMA Tail=literalArgsRule)?         #literalArguments
    |                                                           #noLiteralArguments
    ;

literalArgRule
    : VariableName=VARIABLE                                     #literalVariableArgument
    | Value=valueRule                                           #literalValueArgument
    ;

factsRule
    : FACTS OPENING_CURLY FactList=factRule* CLOSING_CURLY      #facts
    |                                                           #noFacts
    ;

factRule
    : IsNegative=NOT? RelationName=IDENT OPENING_PARENT FactArgs=factArgsRule CLOSING_PARENT SEMICOLON #fact
    ;

factArgsRule
    : Head=valueRule (COMMA Tail=factArgsRule)?                 #factArguments
    |                                                           #noFactArguments
    ;

valueRule
    : LogicValue=logicValueRule                                 #valueLogic
    | LiteralValue=IDENT                                        #valueLiteral
    | StringValue=VALUE_STRING                                  #valueString
    | IntegerValue=VALUE_INTEGER                                #valueInteger
    | RealValue=VALUE_REAL                                      #valueReal
    | DateValue=VALUE_DATE                                      #valueDate
    | DateTimeValue=VALUE_DATETIME                              #valueDateTime
    ;

logicValueRule
    : VALUE_TRUE                                                #valueTrue
    | VALUE_FALSE                                               #valueFalse
    | VALUE_INCONS                                              #valueInconsistent
    | VALUE_UNKNOWN                                             #valueUnknown
    ;

typeRule
    : TYPE_LOGIC                                                #typeLogic
    | TYPE_LITERAL                                              #typeLiteral
    | TYPE_STRING                                               #typeString
    | TYPE_INTEGER                                              #typeInteger
    | TYPE_REAL                                                 #typeReal
    | TYPE_DATE                                                 #typeDate
    | TYPE_DATETIME                                             #typeDateTime
    ;
