grammar BQLGrammar;

specialName : ALPHAWITHSPECIALS ;

dottedName : DOTTEDALPHA ;

simpleName : ALPHA ;

date : DATE ;

alphaNumerics : ALPHANUMERICS ;

signedAlphaNumerics : SIGNEDALPHANUMERICS ;

stringConstant : STRINGCONSTANT ;

nameConstant : NAMECONSTANT ;

anyConst
	: numericConstant
	| simpleName
	| dottedName
	| specialName
	| alphaNumerics
	| signedAlphaNumerics
	| stringConstant
	| nameConstant
	| date
	;

numericConstant : INT | FLOAT | NEGATIVEINT | NEGATIVEFLOAT ;

paramList : LBRACKET (composedExpression (COMMA composedExpression)*)? RBRACKET ;

params : LPARAN (composedExpression (COMMA composedExpression)*)? RPARAN ;

function : anyConst params ;

scopedfunction : function (LPARAN composedExpression (COMMA composedExpression)* RPARAN)+ ;

scopedComposedExpression : LPARAN composedExpression RPARAN (LPARAN composedExpression (COMMA composedExpression)* RPARAN)+ ;

primitiveExpression
	: function
	| scopedfunction
	| scopedComposedExpression
	| anyConst
	| paramList
	| LPARAN composedExpression RPARAN
	;

dottedExpression : primitiveExpression (DOT anyConst)? ;

signExpression : MINUS? dottedExpression ;

exponentExpression : signExpression (POW signExpression)* ;

multiplyingExpression : exponentExpression ((MULT | DIV | MOD) exponentExpression)* ;

addingExpression : multiplyingExpression ((PLUS | MINUS) multiplyingExpression)* ;

relationalExpression : addingExpression ((GTR | GTR_EQ | LT | LT_EQ | DBL_EQ | NOT_EQ) addingExpression)* ;

nameValueExpression : relationalExpression ((XOR | IN | AND | OR | HAS) relationalExpression)* ;

composedExpression : ((alphaNumerics | simpleName | specialName) EQ)? nameValueExpression ;

assigmentExpression : simpleName EQ composedExpression SEMICOLON ;

letClause : anyConst LPARAN assigmentExpression+ RPARAN ;

request : letClause? composedExpression+ ;

// Lexer rules stand in the order of the token types that BChainGrammarParser relies on (WS=1
// through ERRORCHAR=47); where two rules match the same length, the earlier one wins.

// Blanks go to the hidden channel, except those that AND and OR take.
WS : [ \t\r\n]+ -> channel(HIDDEN) ;

// Letters and underscores: CPN, LOAN_TYP.
ALPHA : [a-zA-Z_]+ ;

INT : [0-9]+ ;
FLOAT : [0-9]* '.' [0-9]+ ;
NEGATIVEINT : '-' [0-9]+ ;
NEGATIVEFLOAT : '-' [0-9]* '.' [0-9]+ ;

DOT : '.' ;
LPARAN : '(' ;
RPARAN : ')' ;
EQ : '=' ;
COMMA : ',' ;
COLON : ':' ;
SEMICOLON : ';' ;
AMPERSAND : '&' ;
POUND : '#' ;
DOLLAR : '$' ;
EXCLAMATION : '!' ;
OPENBRACE : '{' ;
CLOSEBRACE : '}' ;
LBRACKET : '[' ;
RBRACKET : ']' ;
PLUS : '+' ;
MINUS : '-' ;
MOD : '%' ;
POW : '^' ;
DIV : '/' ;
MULT : '*' ;
GTR : '>' ;
GTR_EQ : '>=' ;
LT : '<' ;
LT_EQ : '<=' ;
DBL_EQ : '==' ;
NOT_EQ : '!=' ;

// Keywords, without regard to case. Each takes the blanks after it, and AND and OR also those
// before it, so that it outmatches ALPHA while names such as INT_ACC or ORIG_AMT stay names.
XOR : [xX][oO][rR] ' '+ ;
IN : [iI][nN] ' '+ ;
AND : ' '* [aA][nN][dD] ' '+ ;
OR : ' '* [oO][rR] ' '+ ;
HAS : [hH][aA][sS] ' '+ ;

// Names with digits: B12, EQY_SH_OUT_12M.
ALPHANUMERICS : NAMECHAR* [a-zA-Z_] NAMECHAR* ;
// Dotted names: a.b.
DOTTEDALPHA : [a-zA-Z_] NAMECHAR* ('.' [a-zA-Z_] NAMECHAR*)+ ;
NAMECONSTANT : '"' ~["\r\n]* '"' ;
STRINGCONSTANT : '\'' ~['\r\n]* '\'' ;
// Names with special characters: $B$12, BB#ID.
ALPHAWITHSPECIALS : (NAMECHAR | SPECIALCHAR)* SPECIALCHAR (NAMECHAR | SPECIALCHAR)* ;
// Signed names: -1Y, +CPN.
SIGNEDALPHANUMERICS : [+-] NAMECHAR* [a-zA-Z_] NAMECHAR* ;
DATE : [0-9][0-9][0-9][0-9] '-' [0-9][0-9] '-' [0-9][0-9] ;
// 'let' as the parser's vocabulary spells it; ALPHA stands earlier and lexes it for the let clause.
LET : 'let' ;

// Any other character.
ERRORCHAR : . ;

fragment NAMECHAR : [a-zA-Z_0-9] ;
fragment SPECIALCHAR : [$#&@] ;
