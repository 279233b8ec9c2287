/*
 * Offers the Boolean literals True and False as suggestions, filtered by the typed text and always
 * headed by a NextParameter entry. GetMatchingEntries normalizes the search text,
 * SearchForMatchingEntries filters the fixed pairs and maps each hit through CreatKdt, and the
 * async method wraps that same call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Services.Bql
{
	public class BqlEqualityValuesService : ISearchService
	{
		/// <summary>
		/// Each pair is a key offered for insertion and its description, and both parts are
		/// searched.
		/// </summary>
		private static readonly Tuple<string, string>[] _tuples = 
			new Tuple<string, string>[]
		{
			new Tuple<string, string>("True", "Boolean True"),
			new Tuple<string, string>("False", "Boolean False")
		};

		#region ISearchService Members
		/// <summary>
		/// Gets the matching entries based on the provided searchString.
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="maxNumber"></param>
		/// <returns></returns>
		public IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			// Null becomes empty, and every key starts with an empty string, so a null or empty
			// search returns both literals.
			return SearchForMatchingEntries(searchString ?? string.Empty, maxNumber, settings);
		}

		public Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			return new Task<IEnumerable<KeyDescriptionTuple>>(() => { return GetMatchingEntries(searchString, maxNumber, settings); });
		}

		private IEnumerable<KeyDescriptionTuple> SearchForMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			// Matches a key prefix or a description substring, ignoring case: "tr" hits only True,
			// while "boolean" hits both. Take runs before the NextParameter entry is added, so the
			// list holds up to maxNumber + 1 items.
			var descriptionTuples = _tuples
				.Where(t =>
					t.Item1.StartsWith(searchString, System.StringComparison.InvariantCultureIgnoreCase)
					|| t.Item2.Contains(searchString, System.StringComparison.InvariantCultureIgnoreCase))
				.Take(maxNumber) // LAZY-LOAD
				.Select(CreatKdt)
				.ToList();

			descriptionTuples.Insert(0, new KeyDescriptionTuple()
			{
				Action = KeyDescriptionActionEnum.NextParameter,
				Key = "Next Param",
				DisplayName = "Complete edit and move to the next parameter.",
			});

			return descriptionTuples.AsEnumerable();
		}

		private KeyDescriptionTuple CreatKdt(Tuple<string, string> tuple)
		{
			return new KeyDescriptionTuple()
			{
				Key = tuple.Item1,
				Description = tuple.Item2,
				Action = KeyDescriptionActionEnum.Name
			};
		}

		#endregion ISearchService Members
	}
}
