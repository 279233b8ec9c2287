using System;
using System.Collections.Generic;
using System.Linq;

using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Interfaces;

namespace Talrotro.FunctionBuilder.Services.Placeholder
{
    /// <summary>
    /// The service provides placeholder curve schema values for a given curve id
    /// </summary>
    public class PlaceholderCurveSchemaService : ISetProviderService<string>
    {
        /// <summary>
        /// The ObjectID parameter name
        /// </summary>
        private const string CURVE_ID_PARAMETER_NAME = "ObjectID";

        /// <summary>
        /// An empty value set
        /// </summary>
        private readonly ParameterValueMember<string>[] _emptyValueSet = { };

        /// <summary>
        /// The cached Object ID
        /// </summary>
        private string _cacheCurveId;

        /// <summary>
        /// The cache
        /// </summary>
        private List<ParameterValueMember<string>> _cache = new List<ParameterValueMember<string>>();

        /// <summary>
        /// Gets the value if a set
        /// </summary>
        /// <param name="functionData">optional current function data containing all other parameter values</param>
        public IEnumerable<IParameterValueMember<string>> GetValuesOfSet(IFunctionData functionData = null)
        {
            // Unlike the other paths, a null functionData leaves the cache untouched.
            if (functionData == null)
            {
                return _emptyValueSet;
            }

            // The curve id is looked up by parameter Id "ObjectID" rather than by the current
            // parameter, so it is read from a sibling parameter.
            IParameterMetadata currentFunctionCurveIdParameterMetadata =
                functionData.Parameters.Keys.FirstOrDefault(p => p.Id == CURVE_ID_PARAMETER_NAME);

            if (currentFunctionCurveIdParameterMetadata != null &&
                functionData.Parameters.ContainsKey(currentFunctionCurveIdParameterMetadata))
            {
                List<IParameterValueData> currentFunctionCurveIdParameterValues =
                    functionData.Parameters[currentFunctionCurveIdParameterMetadata].Values.ToList();

                if (currentFunctionCurveIdParameterValues.Any())
                {
                    // Only the first value of the ObjectID parameter is used; any further values
                    // are ignored.
                    string currentCurveId = currentFunctionCurveIdParameterValues.First().StringValue;

                    if (!String.IsNullOrEmpty(currentCurveId))
                    {
                        return GetValuesOfSetForCurveId(currentCurveId);
                    }
                }
            }

            // With no usable curve id the cache is reset, so a later request for the same id
            // regenerates its list.
            _cache = new List<ParameterValueMember<string>>();
            _cacheCurveId = null;

            // This returns the cache list, which is empty at this point; a later call fills a new
            // one.
            return _cache;
        }

        /// <summary>
        /// Gets the value if a set
        /// </summary>
        /// <param name="curveId">the curve id</param>
        private IEnumerable<ParameterValueMember<string>> GetValuesOfSetForCurveId(string curveId)
        {
            // see if already cached
            if (!String.IsNullOrEmpty(_cacheCurveId) && _cacheCurveId == curveId)
            {
                // Callers receive the cache list itself; a later call for another id fills a new
                // one, so what they hold stays as it was.
                return _cache;
            }

            // not yet cached
            _cache = new List<ParameterValueMember<string>>();
            // The list is filled before the key is set, so an exception during generation leaves
            // the cache key null.
            _cache.AddRange(ReadValuesOfSetForCurveId(curveId));
            _cacheCurveId = curveId;
            return _cache;
        }

        /// <summary>
        /// Generates the placeholder list of values for the curve id
        /// </summary>
        /// <param name="curveId">the curve id</param>
        private IEnumerable<ParameterValueMember<string>> ReadValuesOfSetForCurveId(string curveId)
        {
            if (String.IsNullOrEmpty(curveId))
            {
                throw new ArgumentException("curveId may not be null or empty", "curveId");
            }

            List<ParameterValueMember<string>> result = new List<ParameterValueMember<string>>();

            // Always exactly ten entries, for example "C1_0" through "C1_9" for the id "C1".
            for (int i = 0; i < 10; i++)
            {
                result.Add(
                    new ParameterValueMember<string>
                    {
                        DisplayName = curveId + "_" + i,
                        LongDescription = curveId + "_" + i + " Long desc",
                        ShortDescription = curveId + "_" + i + " Short desc",
                        PrimaryValue = curveId + "_" + i
                    });
            }

            return result.AsEnumerable();
        }
    }
}
