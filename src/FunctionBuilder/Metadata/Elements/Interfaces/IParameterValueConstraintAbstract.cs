namespace Talrotro.FunctionBuilder.Metadata.Elements.Interfaces
{
    /// <summary>
    /// A constraint on the values of a parameter.
    /// </summary>
    public interface IParameterValueConstraintAbstract
    {
    }
}
