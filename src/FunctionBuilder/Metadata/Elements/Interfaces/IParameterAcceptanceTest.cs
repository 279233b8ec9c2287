using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.Elements.Interfaces
{
    /// <summary>
    /// A test that a parameter's value must pass, made of value constraints.
    /// </summary>
    public interface IParameterAcceptanceTest
    {
        List<IParameterValueConstraintAbstract> SourceParameterValueConstraints { get; }
    }
}
