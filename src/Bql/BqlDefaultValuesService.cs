/*
 * Supplies the suggestion list for a parameter slot that has only a default choice: every query
 * yields a single NextParameter entry that completes the current edit and moves on. The async
 * method wraps the same synchronous call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Services.Bql
{
	public class BqlDefaultValuesService : ISearchService
	{
		#region ISearchService Members

		/// <summary>
		/// Gets the matching entries based on the provided searchString.
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="maxNumber"></param>
		/// <returns></returns>
		public IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			return GetFrequentlyUsedEntries(maxNumber, settings);
		}

		public Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			// The task is built with the constructor and not started, so a caller must call Start
			// (or otherwise run it) before awaiting it, or it never completes.
			return new Task<IEnumerable<KeyDescriptionTuple>>(() => { return GetMatchingEntries(searchString, maxNumber, settings); });
		}

		private IEnumerable<KeyDescriptionTuple> GetFrequentlyUsedEntries(int maxNumber, Dictionary<string, object> settings = null)
		{
			List<KeyDescriptionTuple> descriptionTuples = new List<KeyDescriptionTuple>();

			// Inserting at index 0 of the empty list gives a one-element result, and
			// IsDefaultValue marks that entry as the default choice.
			descriptionTuples.Insert(0, new KeyDescriptionTuple()
				{
					Action = KeyDescriptionActionEnum.NextParameter,
					Key = "Next Param",
					DisplayName = "Complete edit and move to the next parameter.",
					IsDefaultValue = true
				});

			return descriptionTuples.AsEnumerable();
		}

		#endregion ISearchService Members
	}
}
