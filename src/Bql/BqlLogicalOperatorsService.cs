/*
 * Suggests the logical operators AND and OR for a query being built. Blank input returns the
 * commonly used operators under a header. Other input is matched against the key and description
 * of each operator pair. Both paths put a NextParameter entry first, and CreatKdt turns each
 * chosen pair into a suggestion.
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
	public class BqlLogicalOperatorsService : ISearchService
	{
		/// <summary>
		/// Every entry here must equal some key in _tuples, since GetFrequentlyUsedEntries looks
		/// each one up with First, which throws when nothing matches.
		/// </summary>
		private static readonly string[] _frequentlyUsed = new string[] 
			{ 
				"AND", 
				"OR" 
			};

		private static readonly Tuple<string, string>[] _tuples = 
			new Tuple<string, string>[]
		{
			new Tuple<string, string>("AND", "Logical AND"),
			new Tuple<string, string>("OR", "Logical OR")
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
			// Whitespace-only text counts as blank, so "  " shows the common list rather than
			// searching.
			return string.IsNullOrWhiteSpace(searchString) ? GetFrequentlyUsedEntries(maxNumber, settings) : SearchForMatchingEntries(searchString, maxNumber, settings);
		}

		public Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			return new Task<IEnumerable<KeyDescriptionTuple>>(() => { return GetMatchingEntries(searchString, maxNumber, settings); });
		}

		private IEnumerable<KeyDescriptionTuple> GetFrequentlyUsedEntries(int maxNumber, Dictionary<string, object> settings = null)
		{
			// Take applies before OrderBy, so maxNumber picks from the declared order and only
			// those picks are sorted; with maxNumber 1 the list is just AND.
			List<KeyDescriptionTuple> descriptionTuples = new List<KeyDescriptionTuple>(
				_frequentlyUsed // LAZY-LOAD to create descriptionTuple 
					.Take(maxNumber)
					.OrderBy(s => s)
					.Select(s => _tuples.First(t => t.Item1 == s))
					.Select(CreatKdt)
				);

			if (descriptionTuples.Any())
			{
				// The header goes on the first operator before NextParameter is inserted, so it
				// labels the operators and not the Next Param entry.
				descriptionTuples.First().Header = "COMMONLY USED OPERATORS";
			}

			descriptionTuples.Insert(0, new KeyDescriptionTuple()
			{
				Action = KeyDescriptionActionEnum.NextParameter,
				Key = "Next Param",
				DisplayName = "Complete edit and move to the next parameter.",
			});

			return descriptionTuples.AsEnumerable();
		}

		private IEnumerable<KeyDescriptionTuple> SearchForMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			// "or" matches only OR, by key prefix, while "log" matches both through their
			// descriptions.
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
			// ExtendedDescription reads, for example, "AND is Logical AND".
			return new KeyDescriptionTuple()
			{
				Key = tuple.Item1,
				Description = tuple.Item2,
				ExtendedDescription = tuple.Item1 + " is " + tuple.Item2,
				Action = KeyDescriptionActionEnum.Name
			};
		}

		#endregion ISearchService Members
	}
}
