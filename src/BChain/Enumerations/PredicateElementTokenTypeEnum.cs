/*
 * Kinds of token that can appear in a predicate expression.
 */
namespace Talrotro.FunctionBuilder.Services.BChain.Enumerations
{
    public enum PredicateElementTokenTypeEnum
    {
        Unknown,
        Field,
        RelationalOperator,
        FieldValue,
        LogicalOperator
    }
}
