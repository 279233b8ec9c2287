namespace Talrotro.FunctionBuilder.Metadata.Elements.Interfaces
{
    /// <summary>
    /// One value that a parameter may take.
    /// </summary>
    public interface IParameterValueMember<T>
    {
        string DisplayName { get; }
    }
}
