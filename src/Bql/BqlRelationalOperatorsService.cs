using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Services.Bql
{
	/// <summary>
	/// Service to return BQL relational inline operators
	/// </summary>
	public class BqlRelationalOperatorsService : ISearchService
	{
		// Frequently Used relational operators
		private static readonly string[] _frequentlyUsed = {
														  ">", ">=","<", "<=", "=", "==",
														  "<>", "!=", "><", "^=", "~=",
                                                          "=^", "=~"
														  };

		// permitted data types
		private static readonly BqlFieldDataTypeEnum[] AllBqlFieldDataTypes =
		{
			BqlFieldDataTypeEnum.Date,
			BqlFieldDataTypeEnum.Double,
			BqlFieldDataTypeEnum.Int,
			BqlFieldDataTypeEnum.Long,
			BqlFieldDataTypeEnum.Number,
			BqlFieldDataTypeEnum.String,
			BqlFieldDataTypeEnum.RelativeDate
		};

		// permitted data types
		private static readonly BqlFieldDataTypeEnum[] ScalarBqlFieldDataTypes =
		{
			BqlFieldDataTypeEnum.Date,
			BqlFieldDataTypeEnum.Double,
			BqlFieldDataTypeEnum.Int,
			BqlFieldDataTypeEnum.Long,
			BqlFieldDataTypeEnum.RelativeDate
		};

		// Descriptions of all operators
		private static readonly Tuple<string, string, BqlFieldDataTypeEnum[]>[] Tuples =
		{
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("!=", "Does not equal", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("<", "Less than", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("<=", "Less than or equal to", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("<>", "Does not equal", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("=", "Equal to", AllBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("==", "Equal to", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>(">", "Greater than", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>(">=", "Greater than or equal to", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("><", "Does not equal", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("^=", "Does not equal", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("~=", "Does not equal", ScalarBqlFieldDataTypes),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("=~", "Equal to", new[]{BqlFieldDataTypeEnum.String}),
			new Tuple<string, string, BqlFieldDataTypeEnum[]>("=^", "Equal to", new[]{BqlFieldDataTypeEnum.String}),
		};

        //temporary solution to handing string fields that may be Date/DateTime 
        //If this field if of date/datetime type it will not update format properly when using relational operator
        //therefore here we need to pass in the field id so we can show it if it's date type
        private static string[] SpecialStringFields = {"VALUE_TO_TEST"};

		/// <summary>
		/// Find matching entries
		/// </summary>
		/// <param name="searchString"></param>
		/// <param name="maxNumber"></param>
		/// <param name="settings"></param>
		/// <returns></returns>
		public IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber,
																   Dictionary<string, object> settings = null)
		{
			// A null, empty or whitespace-only search string falls back to the frequently used
			// list rather than a prefix search.
			if (!string.IsNullOrWhiteSpace(searchString))
			{
				return SearchForMatchingEntries(searchString, maxNumber, settings);
			}

			return GetFrequentlyUsedEntries(maxNumber, settings);
		}

		/// <summary>
		/// Find matching close paths asynchronously.
		/// </summary>
		public Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString,
																			  int maxNumber,
																			  Dictionary<string, object> settings = null)
		{
			// The task is created but not started, so the caller must call Start before awaiting
			// it or it never completes.
			return
				new Task<IEnumerable<KeyDescriptionTuple>>(() => { return GetMatchingEntries(searchString, maxNumber, settings); });
		}

		private IEnumerable<KeyDescriptionTuple> GetFrequentlyUsedEntries(int maxNumber,
																		  Dictionary<string, object>
																			  settings = null)
		{
			// frequently used entries
			// Cell reference may provide preferences, e.g. HIGH_PRICE >
			// The algorithm for this mode is
			//1. First the stuff that matches the data type
			//2. Then anything that's misc

			BqlFieldDataTypeEnum bqlFieldDataType;
			var hasBqlFieldDataType = TryGetBqlFieldDataTypeEnum(settings, out bqlFieldDataType);

		    string fieldId = null;

            //it will be null when we are building formula bar because RelationalOperator uses new generic services
            if (settings != null)
            {
                settings.TryGetValue("FieldId", out fieldId);
            }

			// The data type filter runs first, then maxNumber trims the frequently used list in
			// declared order and only the survivors are sorted. With maxNumber 3 the result is
			// ">", ">=" and "<", ordered as "<", ">", ">=".
			var result = new List<KeyDescriptionTuple>(_frequentlyUsed
															.Select(
																s => Tuples.First(t => t.Item1 == s))
															.Where(
                                                                t => !hasBqlFieldDataType || t.Item3.Contains(bqlFieldDataType) || GetIsSpecialField(t, bqlFieldDataType, fieldId))
															.Take(maxNumber)
															.OrderBy(t => t.Item1)
															.Select(
																CreatKdt));

			// The header goes on the first operator before the next-param entry is inserted, so it
			// labels the operator group and not the leading entry.
			if (result.Any())
			{
				result.First().Header = "COMMONLY USED OPERATORS";
			}

			// The next-param entry is always first, even when no operator matches the data type.
			result.Insert(0, new KeyDescriptionTuple { Action = KeyDescriptionActionEnum.NextParameter, Key = "Next Param", DisplayName = "Complete edit and move to the next parameter." });

			return result.AsEnumerable();
		}

        //temporary solution to handing string fields that may be Date/DateTime 
        //If this field if of date/datetime type it will not update format properly when using relational operator
        //therefore here we need to pass in the field id so we can show it if it's date type
        private bool GetIsSpecialField(Tuple<string, string, BqlFieldDataTypeEnum[]> tuple, BqlFieldDataTypeEnum bqlFieldDataType, string fieldId)
		    {
            // This lets a string field listed in SpecialStringFields get operators that otherwise
            // apply only to scalar types. The match ignores case, and a null or blank field id
            // never matches.
            return !String.IsNullOrWhiteSpace(fieldId) && bqlFieldDataType == BqlFieldDataTypeEnum.String && SpecialStringFields.Contains(fieldId, StringComparer.InvariantCultureIgnoreCase);
        }

		private IEnumerable<KeyDescriptionTuple> SearchForMatchingEntries(string searchString, int maxNumber,
																		  Dictionary<string, object> settings = null)
		{
			var isCellReference = false;
			if (settings != null)
			{
				settings.TryGetValue("IsCellReference", out isCellReference);
			}

			BqlFieldDataTypeEnum bqlFieldDataType;
			var hasBqlFieldDataType = TryGetBqlFieldDataTypeEnum(settings, out bqlFieldDataType);

			// The data type filter runs before the text filter, and maxNumber is applied only
			// after both. A search for "equal" matches descriptions anywhere in the text, while a
			// search for ">" matches operator prefixes.
			var result = Tuples.Where(
				t =>
				!hasBqlFieldDataType || t.Item3.Contains(bqlFieldDataType))
							.Where(
								t =>
								t.Item1.StartsWith(searchString, StringComparison.InvariantCultureIgnoreCase) ||
								t.Item2.Contains(searchString, StringComparison.InvariantCultureIgnoreCase))
							.Take(maxNumber)
							.Select(CreatKdt)
							.ToList();

			// A cell reference changes only the text of the leading next-param entry. The operator
			// list is the same either way.
			if (isCellReference)
			{
				result.Insert(0, new KeyDescriptionTuple { Action = KeyDescriptionActionEnum.NextParameter, Key = "Next Param", DisplayName = "Excel reference. Move to the next parameter." });
			}
			else
			{
				result.Insert(0, new KeyDescriptionTuple { Action = KeyDescriptionActionEnum.NextParameter, Key = "Next Param", DisplayName = "Complete edit and move to the next parameter." });
			}

			return result.AsEnumerable();
		}

		private KeyDescriptionTuple CreatKdt(Tuple<string, string, BqlFieldDataTypeEnum[]> tuple)
		{
			return new KeyDescriptionTuple
			{
				Key = tuple.Item1,
				Description = tuple.Item2,
				ExtendedDescription = tuple.Item1 + " is " + tuple.Item2,
				Action = KeyDescriptionActionEnum.Insert
			};
		}

		private bool TryGetBqlFieldDataTypeEnum(Dictionary<string, object> settings,
												out BqlFieldDataTypeEnum bqlFieldDataType)
		{
			// When this returns false the out value is String. Callers must check the return
			// value, because String is not a real filter in that case.
			bqlFieldDataType = BqlFieldDataTypeEnum.String;
			if (settings != null)
			{
				object dataType;
				// The setting may be the enum itself or its name as a string, since both parse
				// through ToString. A value that does not parse is treated as no data type, which
				// shows every operator.
				if (settings.TryGetValue("BqlFieldDataTypeEnum", out dataType) &&
					Enum.TryParse(dataType.ToString(), out bqlFieldDataType))
				{
					return true;
				}
			}

			return false;
		}
	}
}
