using System.Collections.Generic;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Common.Interfaces
{
    /// <summary>
    /// Suggests entries for what the user has typed.
    /// </summary>
    public interface ISearchService
    {
        IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null);

        /// <summary>
        /// Returns the search as a task that is not started: the caller starts it.
        /// </summary>
        Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber, Dictionary<string, object> settings = null);
    }
}
