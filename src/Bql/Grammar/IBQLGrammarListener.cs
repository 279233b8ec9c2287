using System;
using System.Diagnostics.CodeAnalysis;
using Antlr4.Runtime.Misc;
using IParseTreeListener = Antlr4.Runtime.Tree.IParseTreeListener;
using IToken = Antlr4.Runtime.IToken;

namespace Talrotro.FunctionBuilder.Services.Bql.Grammar
{
/// <summary>
/// This interface defines a complete listener for a parse tree produced by
/// <see cref="BQLGrammarParser"/>.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5.1")]
[System.CLSCompliant(false)]
public interface IBQLGrammarListener : IParseTreeListener
{
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.specialName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSpecialName([NotNull] BQLGrammarParser.SpecialNameContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.specialName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSpecialName([NotNull] BQLGrammarParser.SpecialNameContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.dottedName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDottedName([NotNull] BQLGrammarParser.DottedNameContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.dottedName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDottedName([NotNull] BQLGrammarParser.DottedNameContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.simpleName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSimpleName([NotNull] BQLGrammarParser.SimpleNameContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.simpleName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSimpleName([NotNull] BQLGrammarParser.SimpleNameContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.date"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDate([NotNull] BQLGrammarParser.DateContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.date"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDate([NotNull] BQLGrammarParser.DateContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.alphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAlphaNumerics([NotNull] BQLGrammarParser.AlphaNumericsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.alphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAlphaNumerics([NotNull] BQLGrammarParser.AlphaNumericsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.signedAlphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSignedAlphaNumerics([NotNull] BQLGrammarParser.SignedAlphaNumericsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.signedAlphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSignedAlphaNumerics([NotNull] BQLGrammarParser.SignedAlphaNumericsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.stringConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterStringConstant([NotNull] BQLGrammarParser.StringConstantContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.stringConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitStringConstant([NotNull] BQLGrammarParser.StringConstantContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.nameConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNameConstant([NotNull] BQLGrammarParser.NameConstantContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.nameConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNameConstant([NotNull] BQLGrammarParser.NameConstantContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.anyConst"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAnyConst([NotNull] BQLGrammarParser.AnyConstContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.anyConst"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAnyConst([NotNull] BQLGrammarParser.AnyConstContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.numericConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNumericConstant([NotNull] BQLGrammarParser.NumericConstantContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.numericConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNumericConstant([NotNull] BQLGrammarParser.NumericConstantContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.paramList"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterParamList([NotNull] BQLGrammarParser.ParamListContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.paramList"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitParamList([NotNull] BQLGrammarParser.ParamListContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.params"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterParams([NotNull] BQLGrammarParser.ParamsContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.params"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitParams([NotNull] BQLGrammarParser.ParamsContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.function"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterFunction([NotNull] BQLGrammarParser.FunctionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.function"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitFunction([NotNull] BQLGrammarParser.FunctionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.scopedfunction"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterScopedfunction([NotNull] BQLGrammarParser.ScopedfunctionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.scopedfunction"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitScopedfunction([NotNull] BQLGrammarParser.ScopedfunctionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.scopedComposedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterScopedComposedExpression([NotNull] BQLGrammarParser.ScopedComposedExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.scopedComposedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitScopedComposedExpression([NotNull] BQLGrammarParser.ScopedComposedExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.primitiveExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterPrimitiveExpression([NotNull] BQLGrammarParser.PrimitiveExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.primitiveExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitPrimitiveExpression([NotNull] BQLGrammarParser.PrimitiveExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.dottedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterDottedExpression([NotNull] BQLGrammarParser.DottedExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.dottedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitDottedExpression([NotNull] BQLGrammarParser.DottedExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.signExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterSignExpression([NotNull] BQLGrammarParser.SignExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.signExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitSignExpression([NotNull] BQLGrammarParser.SignExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.exponentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterExponentExpression([NotNull] BQLGrammarParser.ExponentExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.exponentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitExponentExpression([NotNull] BQLGrammarParser.ExponentExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.multiplyingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterMultiplyingExpression([NotNull] BQLGrammarParser.MultiplyingExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.multiplyingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitMultiplyingExpression([NotNull] BQLGrammarParser.MultiplyingExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.addingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAddingExpression([NotNull] BQLGrammarParser.AddingExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.addingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAddingExpression([NotNull] BQLGrammarParser.AddingExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.relationalExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRelationalExpression([NotNull] BQLGrammarParser.RelationalExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.relationalExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRelationalExpression([NotNull] BQLGrammarParser.RelationalExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.nameValueExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterNameValueExpression([NotNull] BQLGrammarParser.NameValueExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.nameValueExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitNameValueExpression([NotNull] BQLGrammarParser.NameValueExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.composedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterComposedExpression([NotNull] BQLGrammarParser.ComposedExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.composedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitComposedExpression([NotNull] BQLGrammarParser.ComposedExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.assigmentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterAssigmentExpression([NotNull] BQLGrammarParser.AssigmentExpressionContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.assigmentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitAssigmentExpression([NotNull] BQLGrammarParser.AssigmentExpressionContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.letClause"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterLetClause([NotNull] BQLGrammarParser.LetClauseContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.letClause"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitLetClause([NotNull] BQLGrammarParser.LetClauseContext context);
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.request"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void EnterRequest([NotNull] BQLGrammarParser.RequestContext context);
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.request"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	void ExitRequest([NotNull] BQLGrammarParser.RequestContext context);
}
}
