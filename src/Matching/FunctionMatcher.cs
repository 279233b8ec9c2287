/*
 * Exposes function metadata as key/description pairs, keyed by function id with the short
 * description and sorted by key. Match narrows the list with a case-insensitive substring test on
 * the id, the alternative names or the long description. GetCandidates returns the whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;

namespace Talrotro.FunctionBuilder.Services.Matching
{
    public class FunctionMatcher : IMatchingService
    {
        public FunctionMatcher(IFunctionBuilderMetadata functionBuilderMetadata)
        {            
            _functionBuilderMetadata = functionBuilderMetadata;
        }

        [Obsolete]
        public IEnumerable<KeyDescriptionTuple> GetCandidates(string text, Dictionary<ParameterMetadata, IEnumerable<object>> parameterValues)
        {
            return _functionBuilderMetadata.Functions
                .Select(fmd => new KeyDescriptionTuple
                {
                    Key = fmd.Id,
                    Description = fmd.ShortDescription
                })
                .OrderBy(mi => mi.Key);
        }

        [Obsolete]
        public IEnumerable<KeyDescriptionTuple> Match(string text, Dictionary<ParameterMetadata, IEnumerable<object>> parameterValues)
        {            
            // An empty or null text keeps every function. Otherwise the text "avg" keeps a
            // function whose id is "AVG", or whose alternative names or long description contain
            // "Avg", because the checks ignore case and stop at the first one that succeeds.
            return _functionBuilderMetadata.Functions
                .Where(fmd =>
                                string.IsNullOrEmpty(text) ||
                                fmd.Id.Contains(text, System.StringComparison.InvariantCultureIgnoreCase) ||
                                (fmd.AlternativeNames != null && fmd.AlternativeNames.Any(n => n.Contains(text, System.StringComparison.InvariantCultureIgnoreCase))) ||
                                fmd.LongDescription.Contains(text, System.StringComparison.InvariantCultureIgnoreCase))
                .Select(fmd => new KeyDescriptionTuple
                {
                    Key = fmd.Id,
                    Description = fmd.ShortDescription
                })
                .OrderBy(mi => mi.Key);
        }

        /// <summary>
        /// Assigned once in the constructor and only read afterwards.
        /// </summary>
        private readonly IFunctionBuilderMetadata _functionBuilderMetadata;
    }
}
