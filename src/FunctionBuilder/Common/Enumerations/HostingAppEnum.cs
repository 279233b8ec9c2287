namespace Talrotro.FunctionBuilder.Common.Enumerations
{
    /// <summary>
    /// The application that hosts the function builder.
    /// </summary>
    public enum HostingAppEnum
    {
        Tsox
    }
}
