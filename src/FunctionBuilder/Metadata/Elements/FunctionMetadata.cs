/*
 * A settable function definition whose Parameters starts as an empty list; callers fill it in
 * place, since the property has no setter.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    public class FunctionMetadata : IFunctionMetadata
    {
        public string Id { get; set; }

        public IEnumerable<string> AlternativeNames { get; set; }

        public string ShortDescription { get; set; }

        public string LongDescription { get; set; }

        public List<IParameterMetadata> Parameters { get; } = new List<IParameterMetadata>();
    }
}
