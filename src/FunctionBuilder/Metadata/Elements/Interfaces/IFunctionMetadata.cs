/*
 * A read-only view of a function's identity, descriptions and parameters; because the parameters
 * are a List, holders can still change them.
 */
using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.Elements.Interfaces
{
    /// <summary>
    /// A function's definition.
    /// </summary>
    public interface IFunctionMetadata
    {
        string Id { get; }

        IEnumerable<string> AlternativeNames { get; }

        string ShortDescription { get; }

        string LongDescription { get; }

        List<IParameterMetadata> Parameters { get; }
    }
}
