namespace Talrotro.FunctionBuilder.Metadata.Parsers
{
    /// <summary>
    /// Tells whether a parameter's text refers to an external value.
    /// </summary>
    public interface IExternalValueReferenceParser
    {
        bool GetIsExternalValueReference(string text);
    }
}
