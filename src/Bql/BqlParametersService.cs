using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.BQL;

namespace Talrotro.FunctionBuilder.Services.Bql
{
	/// <summary>
	/// Offers fields for a field name and parameters for a parameter name, from the metadata given
	/// by BqlMetadataProvider.
	/// </summary>
	public class BqlParametersService : ISearchService
	{
		#region CTOR and other class wide private fields

		private readonly object _syncObject = new object();

		/// <summary>
		/// Keys must match the "ChainType" setting exactly. "Default" has to stay the first entry,
		/// because unknown or missing chain types fall back to Keys.First().
		/// </summary>
		private static Dictionary<string, string[]> _freqentlyUsedFieldsByChainType = new Dictionary<string, string[]>
		{
			{"Default", new string[0]},
			{"Loans", new[] {"LOAN_TYP", "LN_CURRENT_MARGIN", "MATURITY", "LN_COVENANT_LITE", "LN_SIGNING_DT" }},
			{"Bonds", new[] {"MATURITY", "CPN", "CPN_TYP", "ISSUE_DT", "PAYMENT_RANK" }}
		};

		// Static Variables
		static string[] DateFieldsThatPermitRelativeDate = { 
				"MATURITY", 
		};

		public BqlParametersService()
		{
		}

		//	constants for tweaking
		private const int DESCRIPTION_SPLIT_LENGTH = 50;
		private const int DESCRIPTION_FORCE_SPLIT_LENGTH = 70;
		private const int DESCRIPTION_MIN_SPLIT_LENGTH = 20;
		#endregion

		[Dependency]
		public IFbLogger Logger { get; set; }

		[Dependency]
		public IBqlMetadataProvider BqlMetadataProvider { get; set; }

		#region ISearchService Members

		/// <summary>
		/// Gets the matching entries based on the provided searchString.
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="maxNumber"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			// An empty or whitespace search shows the commonly used fields. Any other text goes to
			// the parameter search.
			return string.IsNullOrWhiteSpace(searchString) ? GetFrequentlyUsedEntries(maxNumber, settings) : SearchForMatchingEntries(searchString, maxNumber, settings);
		}

		public Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber, Dictionary<string, object> settings = null)
		{
			// The task is created but not started, so the caller must call Start() or it never
			// completes.
			return new Task<IEnumerable<KeyDescriptionTuple>>(() => { return GetMatchingEntries(searchString, maxNumber, settings); });
		}

		/// <summary>
		/// Get frequently used fields
		/// </summary>
		/// <param name="maxNumber"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		private IEnumerable<KeyDescriptionTuple> GetFrequentlyUsedEntries(int maxNumber, Dictionary<string, object> settings)
		{
			var chainType = string.Empty;

			if (settings != null)
			{
				settings.TryGetValue<string, string>("ChainType", out chainType);
			}

			// A null, blank or unknown chain type falls back to the first key, which gives an
			// empty list of fields.
			if (string.IsNullOrWhiteSpace(chainType) || !_freqentlyUsedFieldsByChainType.ContainsKey(chainType))
			{
				chainType = _freqentlyUsedFieldsByChainType.Keys.First();
			}

			var descriptionTuples = new List<KeyDescriptionTuple>();

			var metaData = this.BqlMetadataProvider.GetBqlMetadata();
			if (metaData != null)
			{
				// LAZY-LOAD to create descriptionTuple
				descriptionTuples.AddRange(_freqentlyUsedFieldsByChainType[chainType].Take(maxNumber)
					.Select(s => metaData.Fields.First(f => f.Mnemonic == s))
					.Select(CreatKdt)
					);
			}

			// The header goes on the first real field, not on the "Next Param" entry inserted
			// after it. With no fields, no header is set.
			if (descriptionTuples.Any())
			{
				descriptionTuples.First().Header = "COMMONLY USED FIELDS";
			}

			// Inserted last so it is always at index 0, even when the metadata is null. maxNumber
			// does not count it.
			descriptionTuples.Insert(0, new KeyDescriptionTuple()
			{
				Action = KeyDescriptionActionEnum.NextParameter,
				Key = "Next Param",
				DisplayName = "Complete edit and move to the next parameter.",
			});

			return descriptionTuples.AsEnumerable();
		}

		/// <summary>
		/// Search for matching entries
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="maxNumber"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		private IEnumerable<KeyDescriptionTuple> SearchForMatchingEntries(string searchString, int maxNumber, Dictionary<string, object> settings)
		{
			var descriptionTuples = new List<KeyDescriptionTuple>();

			bool isCellReference = false;
			bool exactMatch = false;
			if (settings != null)
			{
				settings.TryGetValue<string, bool>("IsCellReference", out isCellReference);
				settings.TryGetValue<string, bool>("ExactMatch", out exactMatch);
			}

            // This overrides the value read from settings, so the prefix and description search
            // below is never reached.
            exactMatch = true;

			var metaData = this.BqlMetadataProvider.GetBqlMetadata();
			if (metaData != null)
			{
				// LAZY-LOAD to create descriptionTuple
				if (exactMatch)
				{
					// When the search text matches no field mnemonic or the field's group id is not
					// in ParameterGroups, the list of parameters is empty.
					var searchedParamGroup = metaData.Fields.Where(f => f.Mnemonic == searchString).Take(1).Select(f => f.DefaultParamterGroup);
					var paramList = metaData.ParameterGroups.Where(pg => pg.Id == searchedParamGroup.FirstOrDefault()).Take(1).SelectMany(pg => pg.Parameters).ToArray();

					// The result follows the order of metaData.Parameters, not the group's list,
					// and holds at most maxNumber entries. Unlike the empty-search path, there is
					// no "Next Param" entry.
					descriptionTuples = metaData.Parameters.AsQueryable().Join(paramList.AsQueryable(), ps1 => ps1.Id, ps2 => ps2, (ps1, ps2) => ps1).Take(maxNumber).ToList().Select(CreatKdt).ToList();
				}
				else
				{
					descriptionTuples = metaData.Fields
						.Where(f =>
							f.Mnemonic.StartsWith(searchString, System.StringComparison.InvariantCultureIgnoreCase)
							|| f.Id.StartsWith(searchString, System.StringComparison.InvariantCultureIgnoreCase)
							|| f.Description.Contains(searchString, System.StringComparison.InvariantCultureIgnoreCase))
						.Take(maxNumber)
						.Select(CreatKdt)
						.ToList();
				}
			}

			return descriptionTuples.AsEnumerable();
		}

		private KeyDescriptionTuple CreatKdt(BqlParameter field)
		{
			string description = (field.Description ?? string.Empty).Trim();
			string extendedDescription = null;

			// find our marker - a period!
			int idx = description.IndexOf('.');
			// Splits after the first period only when the text is over 50 characters and the
			// period is past index 3 with at least two characters after it. For example, a 60
			// character text with a period at 30 keeps 0..30 and moves the rest into the extended
			// text.
			if (description.Length > DESCRIPTION_SPLIT_LENGTH &&
				idx > 3 &&
				description.Length > idx + 2)
			{
				// fairly well defined description, we can split without bothering with whitespace
				extendedDescription = description.Substring(idx + 1).Trim();
				description = description.Substring(0, (idx + 1));
			}
			else if (description.Length > DESCRIPTION_FORCE_SPLIT_LENGTH)
			{
				// too long a string to present on one line - find a reasonable split point
				int splitIdx = DESCRIPTION_FORCE_SPLIT_LENGTH;
				// Going back until we either find an appropriate "word" boundary or exhaust our allowable steps backward
				while (splitIdx > DESCRIPTION_MIN_SPLIT_LENGTH && !char.IsWhiteSpace(description[splitIdx]))
				{
					splitIdx--;
				}

				// No space was found in 21..70, so the cut is made at 70, even if that is
				// mid-word.
				if (splitIdx <= DESCRIPTION_MIN_SPLIT_LENGTH)
				{
					// did not find reasonable boundary, hard split...
					splitIdx = DESCRIPTION_FORCE_SPLIT_LENGTH;
				}

				extendedDescription = description.Substring(splitIdx + 1).Trim();
				if (extendedDescription.Length > 0)
				{
					// Keeps characters up to and including splitIdx, and the extended text starts
					// after it. If only whitespace follows, there is no split and the full text
					// stays.
					description = description.Substring(0, (splitIdx + 1)) + "...";
				}
				else
				{
					extendedDescription = null;
				}
			}

			return new KeyDescriptionTuple()
			{
				Key = field.Name,
				IsOverride = true,
				Description = description,
				ExtendedDescription = extendedDescription,
				Action = KeyDescriptionActionEnum.Name,
				BqlFieldDataType = BqlFieldDataTypeEnum.Boolean
			};
		}

		private KeyDescriptionTuple CreatKdt(BqlField field)
		{
			string description = (field.Description ?? string.Empty).Trim();
			string extendedDescription = null;

			// find our marker - a period!
			int idx = description.IndexOf('.');
			// Same splitting rules as the BqlParameter overload. Keep the two copies in step.
			if (description.Length > DESCRIPTION_SPLIT_LENGTH &&
				idx > 3 &&
				description.Length > idx + 2)
			{
				// fairly well defined description, we can split without bothering with whitespace
				extendedDescription = description.Substring(idx + 1).Trim();
				description = description.Substring(0, (idx + 1));
			}
			else if (description.Length > DESCRIPTION_FORCE_SPLIT_LENGTH)
			{
				// too long a string to present on one line - find a reasonable split point
				int splitIdx = DESCRIPTION_FORCE_SPLIT_LENGTH;
				// Going back until we either find an appropriate "word" boundary or exhaust our allowable steps backward
				while (splitIdx > DESCRIPTION_MIN_SPLIT_LENGTH && !char.IsWhiteSpace(description[splitIdx]))
				{
					splitIdx--;
				}

				if (splitIdx <= DESCRIPTION_MIN_SPLIT_LENGTH)
				{
					// did not find reasonable boundary, hard split...
					splitIdx = DESCRIPTION_FORCE_SPLIT_LENGTH;
				}

				extendedDescription = description.Substring(splitIdx).Trim();
				if (extendedDescription.Length > 0)
				{
					description = description.Substring(0, (splitIdx + 1)) + "...";
				}
				else
				{
					extendedDescription = null;
				}
			}

			return new KeyDescriptionTuple()
			{
				Key = field.Mnemonic,
				IsOverride = true,
				Description = description,
				ExtendedDescription = extendedDescription,
				Action = KeyDescriptionActionEnum.Name,
				BqlFieldDataType = field.BqlFieldDataType
			};
		}

		private KeyDescriptionTuple CreatKdt(Tuple<string, string, BqlFieldDataTypeEnum> tuple )
		{
			return new KeyDescriptionTuple()
			{
				Key = tuple.Item1,
				IsOverride = true,
				Description = tuple.Item2,
				ExtendedDescription = tuple.Item1 + " is " + tuple.Item2,
				Action = KeyDescriptionActionEnum.Name,
				BqlFieldDataType = this.GetBqlFieldDataType(tuple.Item3)
			};
		}

		/// <summary>
		/// Passes the four known types through unchanged and maps everything else to Invalid.
		/// </summary>
		private BqlFieldDataTypeEnum GetBqlFieldDataType(BqlFieldDataTypeEnum dt)
		{
			switch (dt)
			{
				case BqlFieldDataTypeEnum.Double:
					return BqlFieldDataTypeEnum.Double;

				case BqlFieldDataTypeEnum.Date:
					return BqlFieldDataTypeEnum.Date;

				case BqlFieldDataTypeEnum.String:
					return BqlFieldDataTypeEnum.String;

				case BqlFieldDataTypeEnum.Boolean:
					return BqlFieldDataTypeEnum.Boolean;

				default:
					return BqlFieldDataTypeEnum.Invalid;
			}
		}

		#endregion ISearchService Members
	}
}
