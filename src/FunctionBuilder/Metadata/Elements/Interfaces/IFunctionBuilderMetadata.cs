using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.Elements.Interfaces
{
    /// <summary>
    /// The definitions of all functions that the function builder offers.
    /// </summary>
    public interface IFunctionBuilderMetadata
    {
        IEnumerable<IFunctionMetadata> Functions { get; }
    }
}
