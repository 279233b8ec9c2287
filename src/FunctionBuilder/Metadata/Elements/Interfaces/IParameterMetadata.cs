using System;
using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.Elements.Interfaces
{
    /// <summary>
    /// A parameter of a function: static (from the function's definition) or dynamic (from the
    /// remote parameters service).
    /// </summary>
    public interface IParameterMetadata
    {
        string Id { get; }

        string ShortDescription { get; }

        bool IsDynamic { get; }

        bool IsMandatory { get; set; }

        uint MaxValueCount { get; set; }

        string BbParameterDataType { get; set; }

        Type ValueType { get; set; }

        List<IParameterAcceptanceTest> AcceptanceTests { get; }

        /// <summary>
        /// Takes over the prototype's description and acceptance tests where the prototype has
        /// them.
        /// </summary>
        void ApplyPrototype(IParameterMetadata prototype);
    }
}
