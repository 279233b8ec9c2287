using System;

namespace Talrotro.FunctionBuilder.Services.Bql.Grammar {
using Antlr4.Runtime.Misc;
using IErrorNode = Antlr4.Runtime.Tree.IErrorNode;
using ITerminalNode = Antlr4.Runtime.Tree.ITerminalNode;
using IToken = Antlr4.Runtime.IToken;
using ParserRuleContext = Antlr4.Runtime.ParserRuleContext;

///  <summary>
///  This class provides an empty implementation of <see cref="IBQLGrammarListener"/>,
///  which can be extended to create a listener which only needs to handle a subset
///  of the available methods.
///  </summary>
[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.5.1")]
[System.CLSCompliant(false)]
public class BQLGrammarBaseListener : IBQLGrammarListener {
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.specialName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSpecialName([NotNull] BQLGrammarParser.SpecialNameContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.specialName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSpecialName([NotNull] BQLGrammarParser.SpecialNameContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.dottedName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDottedName([NotNull] BQLGrammarParser.DottedNameContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.dottedName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDottedName([NotNull] BQLGrammarParser.DottedNameContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.simpleName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSimpleName([NotNull] BQLGrammarParser.SimpleNameContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.simpleName"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSimpleName([NotNull] BQLGrammarParser.SimpleNameContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.date"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDate([NotNull] BQLGrammarParser.DateContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.date"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDate([NotNull] BQLGrammarParser.DateContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.alphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAlphaNumerics([NotNull] BQLGrammarParser.AlphaNumericsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.alphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAlphaNumerics([NotNull] BQLGrammarParser.AlphaNumericsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.signedAlphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSignedAlphaNumerics([NotNull] BQLGrammarParser.SignedAlphaNumericsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.signedAlphaNumerics"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSignedAlphaNumerics([NotNull] BQLGrammarParser.SignedAlphaNumericsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.stringConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterStringConstant([NotNull] BQLGrammarParser.StringConstantContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.stringConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitStringConstant([NotNull] BQLGrammarParser.StringConstantContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.nameConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNameConstant([NotNull] BQLGrammarParser.NameConstantContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.nameConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNameConstant([NotNull] BQLGrammarParser.NameConstantContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.anyConst"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAnyConst([NotNull] BQLGrammarParser.AnyConstContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.anyConst"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAnyConst([NotNull] BQLGrammarParser.AnyConstContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.numericConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNumericConstant([NotNull] BQLGrammarParser.NumericConstantContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.numericConstant"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNumericConstant([NotNull] BQLGrammarParser.NumericConstantContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.paramList"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterParamList([NotNull] BQLGrammarParser.ParamListContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.paramList"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitParamList([NotNull] BQLGrammarParser.ParamListContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.params"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterParams([NotNull] BQLGrammarParser.ParamsContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.params"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitParams([NotNull] BQLGrammarParser.ParamsContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.function"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterFunction([NotNull] BQLGrammarParser.FunctionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.function"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitFunction([NotNull] BQLGrammarParser.FunctionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.scopedfunction"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterScopedfunction([NotNull] BQLGrammarParser.ScopedfunctionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.scopedfunction"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitScopedfunction([NotNull] BQLGrammarParser.ScopedfunctionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.scopedComposedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterScopedComposedExpression([NotNull] BQLGrammarParser.ScopedComposedExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.scopedComposedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitScopedComposedExpression([NotNull] BQLGrammarParser.ScopedComposedExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.primitiveExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterPrimitiveExpression([NotNull] BQLGrammarParser.PrimitiveExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.primitiveExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitPrimitiveExpression([NotNull] BQLGrammarParser.PrimitiveExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.dottedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterDottedExpression([NotNull] BQLGrammarParser.DottedExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.dottedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitDottedExpression([NotNull] BQLGrammarParser.DottedExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.signExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterSignExpression([NotNull] BQLGrammarParser.SignExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.signExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitSignExpression([NotNull] BQLGrammarParser.SignExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.exponentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterExponentExpression([NotNull] BQLGrammarParser.ExponentExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.exponentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitExponentExpression([NotNull] BQLGrammarParser.ExponentExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.multiplyingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterMultiplyingExpression([NotNull] BQLGrammarParser.MultiplyingExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.multiplyingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitMultiplyingExpression([NotNull] BQLGrammarParser.MultiplyingExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.addingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAddingExpression([NotNull] BQLGrammarParser.AddingExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.addingExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAddingExpression([NotNull] BQLGrammarParser.AddingExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.relationalExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRelationalExpression([NotNull] BQLGrammarParser.RelationalExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.relationalExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRelationalExpression([NotNull] BQLGrammarParser.RelationalExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.nameValueExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterNameValueExpression([NotNull] BQLGrammarParser.NameValueExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.nameValueExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitNameValueExpression([NotNull] BQLGrammarParser.NameValueExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.composedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterComposedExpression([NotNull] BQLGrammarParser.ComposedExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.composedExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitComposedExpression([NotNull] BQLGrammarParser.ComposedExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.assigmentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterAssigmentExpression([NotNull] BQLGrammarParser.AssigmentExpressionContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.assigmentExpression"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitAssigmentExpression([NotNull] BQLGrammarParser.AssigmentExpressionContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.letClause"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterLetClause([NotNull] BQLGrammarParser.LetClauseContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.letClause"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitLetClause([NotNull] BQLGrammarParser.LetClauseContext context) { }
	/// <summary>
	/// Enter a parse tree produced by <see cref="BQLGrammarParser.request"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void EnterRequest([NotNull] BQLGrammarParser.RequestContext context) { }
	/// <summary>
	/// Exit a parse tree produced by <see cref="BQLGrammarParser.request"/>.
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	/// <param name="context">The parse tree.</param>
	public virtual void ExitRequest([NotNull] BQLGrammarParser.RequestContext context) { }

	/// <summary>
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	public virtual void EnterEveryRule([NotNull] ParserRuleContext context) { }
	/// <summary>
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	public virtual void ExitEveryRule([NotNull] ParserRuleContext context) { }
	/// <summary>
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	public virtual void VisitTerminal([NotNull] ITerminalNode node) { }
	/// <summary>
	/// <inheritdoc/>
	/// <para>The default implementation does nothing.</para>
	/// </summary>
	public virtual void VisitErrorNode([NotNull] IErrorNode node) { }
}
} // namespace Talrotro.FunctionBuilder.Services.Bql.Grammar
