/*
 * Keeps the edited function's parameter values, keyed by parameter definition, along with the
 * parameter being edited and its typed value. GetSecurities returns the non-blank texts of all
 * values under any parameter whose Id is "Security".
 */
using System.Collections.Generic;
using System.Linq;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Data
{
    public class FunctionData : IFunctionData
    {
        private const string SECURITY_PARAMETER_ID = "Security";

        public Dictionary<IParameterMetadata, IParameterData> Parameters { get; } = new Dictionary<IParameterMetadata, IParameterData>();

        public IParameterMetadata CurrentParameter { get; set; }

        public object CurrentParameterValue { get; set; }

        public IEnumerable<string> GetSecurities()
        {
            // The query is deferred, so each enumeration reads Parameters afresh.
            return Parameters.Where(p => p.Key.Id == SECURITY_PARAMETER_ID)
                .SelectMany(p => p.Value.Values)
                .Select(v => v.StringValue)
                .Where(s => !string.IsNullOrWhiteSpace(s));
        }
    }
}
