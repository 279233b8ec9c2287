namespace Talrotro.FunctionBuilder.Common.Data
{
    /// <summary>
    /// A value whose text refers to something outside the function, such as a cell, and what it
    /// resolved to.
    /// </summary>
    public class ExternalValue
    {
        public string TextValue { get; set; }

        public bool IsValueLiteral { get; set; }

        public string ResolvedValue { get; set; }
    }
}
