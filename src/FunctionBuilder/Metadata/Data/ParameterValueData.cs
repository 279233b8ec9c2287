/*
 * A settable holder for one entered value, its literal flag and its resolved external texts.
 */
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Data
{
    public class ParameterValueData : IParameterValueData
    {
        public string StringValue { get; set; }

        public bool IsValueLiteral { get; set; }

        public string[] ExternalValue { get; set; }
    }
}
