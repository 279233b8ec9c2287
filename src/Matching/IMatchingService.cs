/*
 * Contract for finding key/description candidates that match a text, given the values for each
 * parameter metadata. Both members are marked Obsolete, so the compiler warns wherever they are
 * called.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Elements;

namespace Talrotro.FunctionBuilder.Services.Matching
{
    public interface IMatchingService
    {
        [System.Obsolete]
        IEnumerable<KeyDescriptionTuple> GetCandidates(string text, Dictionary<ParameterMetadata, IEnumerable<object>> parameterValues);

        [System.Obsolete]
        IEnumerable<KeyDescriptionTuple> Match(string text, Dictionary<ParameterMetadata, IEnumerable<object>> parameterValues);
    }
}
