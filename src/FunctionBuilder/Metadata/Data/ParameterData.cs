/*
 * Wraps the array of values passed to the constructor for one parameter, and TryGetStringValue
 * reads only the first of them.
 */
using System.Collections.Generic;
using System.Linq;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Data
{
    public class ParameterData : IParameterData
    {
        public ParameterData(params IParameterValueData[] values)
        {
            Values = values;
        }

        public IEnumerable<IParameterValueData> Values { get; private set; }

        public bool TryGetStringValue(out string value)
        {
            // A null first entry counts as no value, but an empty text still returns true.
            var first = Values.FirstOrDefault();
            value = first?.StringValue;
            return first != null;
        }
    }
}
