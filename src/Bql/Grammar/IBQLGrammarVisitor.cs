using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Antlr4.Runtime.Misc;

namespace Talrotro.FunctionBuilder.Services.Bql.Grammar
{
/// <summary>
/// This interface defines a complete generic visitor for a parse tree produced
/// by <see cref="BQLGrammarParser"/>.
/// </summary>
/// <typeparam name="Result">The return type of the visit operation.</typeparam>
[GeneratedCode("ANTLR", "4.5.1")]
[System.CLSCompliant(false)]
public interface IBQLGrammarVisitor<Result> : Antlr4.Runtime.Tree.IParseTreeVisitor<Result> {
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.specialName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSpecialName([NotNull] BQLGrammarParser.SpecialNameContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.dottedName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDottedName([NotNull] BQLGrammarParser.DottedNameContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.simpleName"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSimpleName([NotNull] BQLGrammarParser.SimpleNameContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.date"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDate([NotNull] BQLGrammarParser.DateContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.alphaNumerics"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAlphaNumerics([NotNull] BQLGrammarParser.AlphaNumericsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.signedAlphaNumerics"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSignedAlphaNumerics([NotNull] BQLGrammarParser.SignedAlphaNumericsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.stringConstant"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitStringConstant([NotNull] BQLGrammarParser.StringConstantContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.nameConstant"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNameConstant([NotNull] BQLGrammarParser.NameConstantContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.anyConst"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAnyConst([NotNull] BQLGrammarParser.AnyConstContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.numericConstant"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNumericConstant([NotNull] BQLGrammarParser.NumericConstantContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.paramList"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitParamList([NotNull] BQLGrammarParser.ParamListContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.params"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitParams([NotNull] BQLGrammarParser.ParamsContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.function"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitFunction([NotNull] BQLGrammarParser.FunctionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.scopedfunction"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitScopedfunction([NotNull] BQLGrammarParser.ScopedfunctionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.scopedComposedExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitScopedComposedExpression([NotNull] BQLGrammarParser.ScopedComposedExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.primitiveExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitPrimitiveExpression([NotNull] BQLGrammarParser.PrimitiveExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.dottedExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitDottedExpression([NotNull] BQLGrammarParser.DottedExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.signExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitSignExpression([NotNull] BQLGrammarParser.SignExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.exponentExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitExponentExpression([NotNull] BQLGrammarParser.ExponentExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.multiplyingExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitMultiplyingExpression([NotNull] BQLGrammarParser.MultiplyingExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.addingExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAddingExpression([NotNull] BQLGrammarParser.AddingExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.relationalExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRelationalExpression([NotNull] BQLGrammarParser.RelationalExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.nameValueExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitNameValueExpression([NotNull] BQLGrammarParser.NameValueExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.composedExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitComposedExpression([NotNull] BQLGrammarParser.ComposedExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.assigmentExpression"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitAssigmentExpression([NotNull] BQLGrammarParser.AssigmentExpressionContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.letClause"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitLetClause([NotNull] BQLGrammarParser.LetClauseContext context);
	/// <summary>
	/// Visit a parse tree produced by <see cref="BQLGrammarParser.request"/>.
	/// </summary>
	/// <param name="context">The parse tree.</param>
	/// <return>The visitor result.</return>
	Result VisitRequest([NotNull] BQLGrammarParser.RequestContext context);
}
}
