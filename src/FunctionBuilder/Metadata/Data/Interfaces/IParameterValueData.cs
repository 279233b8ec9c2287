namespace Talrotro.FunctionBuilder.Metadata.Data.Interfaces
{
    /// <summary>
    /// One value of a parameter as the user entered it, and what an external reference in it
    /// resolved to.
    /// </summary>
    public interface IParameterValueData
    {
        string StringValue { get; }

        bool IsValueLiteral { get; }

        string[] ExternalValue { get; set; }
    }
}
