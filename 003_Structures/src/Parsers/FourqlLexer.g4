/*
 * Lexer of the 4QL rule language.
 *
 * The token types (their order below) must equal the constants of ModuleParser
 * (src/Parsers/ModuleParser.cs): COMMENT=1, MODULE=2, ... NEG_SIGN=43,
 * WHITE_SIGN=44. Do not reorder, insert or remove token rules; fragment rules
 * (at the end) do not take a token type.
 *
 * Quoted keywords of ModuleParser.tokenNames ('module', 'domains', ...) take the
 * exact text. The other keywords take both the lower and the upper case form
 * (e.g. 'when' | 'WHEN'): the printers write AND, OR, NOT, EXISTS, ALL and
 * "head when body;", the REPL help writes "and". Keywords come before
 * VARIABLE/IDENT, so that for the same length the keyword wins (upper case
 * NOT, AND, ... cannot be variable names, lower case ones cannot be literals).
 *
 * Numbers carry their sign: "-1" is one VALUE_INTEGER and "-1." one VALUE_REAL
 * (valueRule takes no NEG_SIGN, and ValueConverter parses the token text as a
 * whole). Dates (dd-MM-yyyy) and date-times (dd-MM-yyyy HH:mm) are single tokens
 * and win over integers by being the longest match.
 */
lexer grammar FourqlLexer;

// 1
COMMENT
    : ( '//' ~[\r\n]*
      | '/*' .*? '*/'
      ) -> channel(HIDDEN)
    ;

// 2..9
MODULE      : 'module' ;
DOMAINS     : 'domains' ;
RELATIONS   : 'relations' ;
RULES       : 'rules' ;
FACTS       : 'facts' ;
IMPORT      : 'import' ;
VALUES      : 'values' ;
FROM        : 'from' ;

// 10..15
IS_CONCLUSION_OF : 'when' | 'WHEN' | ':-' ;
EXISTS      : 'exists' | 'EXISTS' ;
ALL         : 'all' | 'ALL' ;
NOT         : 'not' | 'NOT' ;
AND         : 'and' | 'AND' ;
OR          : 'or' | 'OR' ;

// 16..23
COLON           : ':' ;
SEMICOLON       : ';' ;
DOT             : '.' ;
COMMA           : ',' ;
OPENING_PARENT  : '(' ;
CLOSING_PARENT  : ')' ;
OPENING_CURLY   : '{' ;
CLOSING_CURLY   : '}' ;

// 24
IN          : 'in' | 'IN' ;

// 25..31
TYPE_LOGIC      : 'logic' ;
TYPE_LITERAL    : 'literal' ;
TYPE_STRING     : 'string' ;
TYPE_INTEGER    : 'integer' ;
TYPE_REAL       : 'real' ;
TYPE_DATE       : 'date' ;
TYPE_DATETIME   : 'date_time' ;

// 32..35
VALUE_TRUE      : 'true' | 'TRUE' ;
VALUE_FALSE     : 'false' | 'FALSE' ;
VALUE_INCONS    : 'incons' | 'inconsistent' | 'INCONS' | 'INCONSISTENT' ;
VALUE_UNKNOWN   : 'unknown' | 'UNKNOWN' ;

// 36..40
// "abc": ValueConverter strips the two quotes, there is no escape sequence.
VALUE_STRING    : '"' ~["\r\n]* '"' ;
// -1, 0, 7
VALUE_INTEGER   : '-'? DIGIT+ ;
// -1., -1.0, 0.0, 1.0, 1., 1.5E-05
VALUE_REAL      : '-'? DIGIT+ '.' DIGIT* EXPONENT? ;
// 01-09-1939 (dd-MM-yyyy)
VALUE_DATE      : DATE ;
// 01-09-1939 01:01 (dd-MM-yyyy HH:mm, one space between)
VALUE_DATETIME  : DATE ' ' DIGIT DIGIT ':' DIGIT DIGIT ;

// 41..42
// variables start with a capital letter
VARIABLE    : [A-Z] [a-zA-Z0-9_]* ;
// identifiers (literals, names of modules, domains, relations) start with a
// small letter, or with '_' and then have at least one alphanumeric sign
IDENT       : [a-z] [a-zA-Z0-9_]*
            | '_'+ [a-zA-Z0-9] [a-zA-Z0-9_]*
            ;

// 43
NEG_SIGN    : '-' ;

// 44
WHITE_SIGN  : [ \t\r\n\f]+ -> channel(HIDDEN) ;

fragment DIGIT      : [0-9] ;
fragment DATE       : DIGIT DIGIT '-' DIGIT DIGIT '-' DIGIT DIGIT DIGIT DIGIT ;
fragment EXPONENT   : [eE] [+\-]? DIGIT+ ;
