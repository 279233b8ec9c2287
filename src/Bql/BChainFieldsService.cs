/*
 * Narrows BQL field metadata and field suggestions to the chain type passed in the settings
 * dictionary under the "ChainType" key. GetBqlMetadata takes the base class result and keeps only
 * fields tagged with that chain type, also hiding price fields for options.
 * GetFunctionSpecificBqlMetadata supplies the provider's fields whose IsFilteredIn is set.
 * GetFrequentlyUsedEntries builds suggestions from a fixed per-chain-type mnemonic table, with a
 * "Next Param" action entry in front.
 */
using System.Collections.Generic;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.Helpers;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.BQL;
using Talrotro.ApiService;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    /// <summary>
    /// A dedicated field service for BQL FE and function syntaxer usage.
    /// </summary>
    public class BChainFieldsService : BaseBqlFieldsService, ISearchService
    {
        /// <summary>
        /// Suggested mnemonics per chain type, in the order they are offered.
        /// GetFrequentlyUsedEntries indexes this directly, so a chain type without an entry here
        /// makes that lookup throw. Undefined maps to an empty array and yields no field
        /// suggestions.
        /// </summary>
        private static readonly Dictionary<ChainTypeEnum, string[]>
            FreqentlyUsedFieldsByChainType =
                new Dictionary
                    <ChainTypeEnum, string[]>
                {
                    {ChainTypeEnum.Undefined, new string[] {}},
                    {
                        ChainTypeEnum.SyndicatedBankLoans,
                        new[] {"LOAN_TYP", "LN_CURRENT_MARGIN", "MATURITY", "LN_COVENANT_LITE", "LN_SIGNING_DT"}
                    },
                    {
                        ChainTypeEnum.Bonds,
                        new[] {"MATURITY", "CPN", "CPN_TYP", "ISSUE_DT", "PAYMENT_RANK"}
                    },
                    {
                        ChainTypeEnum.Options,
                        new[] {"PUT_CALL", "STRIKE_PX", "EXPIRE_DT", "OPEN_INT"}
                    },
                    {
                        ChainTypeEnum.MunicipalBonds,
                        new[] {"MATURITY", "CPN", "NXT_CALL_DT", "MUNI_ISSUE_TYP", "AMT_OUTSTANDING"}
                    },
                    {
                        ChainTypeEnum.MortgageBackedSecurities,
                        new[] {"CPN", "MTG_WAL", "MATURITY", "SECURITY_TYP", "AMT_OUTSTANDING"}
                    },
                    {
                        ChainTypeEnum.PreferredSecurities,
                        new[] {"MATURITY", "CPN", "AMT_OUTSTANDING", "DIVIDEND_RIGHTS", "PFD_TRADEMARK_NAME"}
                    },
                    {
                        ChainTypeEnum.Equities,
                        new[]
                        {
                            "GICS_SECTOR_NAME",
                            "CUR_MKT_CAP", "PX_VOLUME", "EXPECTED_REPORT_DT", "PE_RATIO"
                        }
                    },
                };

        /// <summary>
        /// Price and volume mnemonics removed from the field list only when the chain type is
        /// Options. Under other chain types they still show if they are tagged for that type.
        /// </summary>
        private static string[] doNotShowOptionFields = new[]
        {
            "PX_VOLUME",
            "PX_BID",
            "PX_MID",
            "PX_ASK",
            "PX_LAST",
            "PX_OPEN",
            "PX_HIGH",
            "PX_LOW",
        };

        protected override BqlMetadata GetBqlMetadata(string searchString, int maxNumber, Dictionary<string, object> settings)
        {
            var mtl = base.GetBqlMetadata(searchString, maxNumber, settings);
            string chainTypeStr;
            ChainTypeEnum chainType;

            // Both the key and a successful enum parse are required. Otherwise the warning below
            // is logged and the base metadata comes back unfiltered.
            if (settings != null && settings.TryGetValue("ChainType", out chainTypeStr)
                && System.Enum.TryParse(chainTypeStr, out chainType))
            {
                // Parameters and groups pass through unchanged. A field stays only if its
                // ChainTypes include the parsed type and, for Options, its mnemonic is not in
                // doNotShowOptionFields. For example, PX_LAST tagged for Options is hidden under
                // Options but kept under Equities if tagged for it. Fields is a deferred LINQ
                // query that is re-evaluated on each enumeration.
                return
                    new BqlMetadata
                    {
                        ParameterGroups = mtl.ParameterGroups,
                        Parameters = mtl.Parameters,
                        Fields = mtl.Fields.Where(f => f.ChainTypes.Any(ct => ct == chainType) &&
                                                       !(
                                                       chainType == ChainTypeEnum.Options &&
                                                       doNotShowOptionFields.Contains(f.Mnemonic)))
                    };
            }
            
            Logger.GetCurrentClassLogger().Warn("BChainFieldsService.GetBqlMetadata the chainType value was not present in the settings.");

            return mtl;
        }

        protected override BqlMetadata GetFunctionSpecificBqlMetadata()
        {
            var allFields = BqlMetadataProvider.GetBqlMetadata();

            // Only fields with IsFilteredIn set are exposed, and parameters and groups are copied
            // as they are.
            return new BqlMetadata
                {
                    Parameters = allFields.Parameters,
                    ParameterGroups = allFields.ParameterGroups,
                    Fields = allFields.Fields.Where(f => f.IsFilteredIn),
                };
        }

        protected override IEnumerable<KeyDescriptionTuple> GetFrequentlyUsedEntries(int maxNumber, Dictionary<string, object> settings)
        {
            var result = new List<KeyDescriptionTuple>();

            try
            {
                // Stays Undefined when settings or the ChainType key is absent, which leaves only
                // the Next Param entry in the result.
                var chainType = ChainTypeEnum.Undefined;
                string chainTypeStr = null;

                if (settings != null && settings.TryGetValue("ChainType", out chainTypeStr))
                {
                    System.Enum.TryParse(chainTypeStr, out chainType);
                }

                var metadata = GetBqlMetadata();

                // Take runs before the existence check, so fewer than maxNumber entries can
                // result. With maxNumber 3 and Bonds, MATURITY, CPN and CPN_TYP are taken, and any
                // of them missing from the metadata is dropped rather than replaced by ISSUE_DT.
                // Table order is kept.
                result.AddRange(FreqentlyUsedFieldsByChainType[chainType].Take(maxNumber)
                    .Where(s => metadata.Fields.Any(f => f.Mnemonic == s))
                    .Select(s => metadata.Fields.First(f => f.Mnemonic == s))
                    .Select(CreatKdt));

                if (result.Any())
                {
                    // The header is set on the first field entry before the Next Param entry is
                    // inserted, so it labels the field group and not the action.
                    result.First().Header = "COMMONLY USED FIELDS";
                }

                result.Insert(
                    0,
                    new KeyDescriptionTuple
                        {
                            Action = KeyDescriptionActionEnum.NextParameter,
                            Key = "Next Param",
                            DisplayName = "Complete edit and move to the next parameter."
                        });
            }
            catch (System.Exception ex)
            {
                // Entries added before the exception are kept. If the throw happens before the
                // insert, for example on a missing table key, no Next Param entry is returned.
                Logger.GetCurrentClassLogger().ErrorException("BqlFieldsService: error in GetFrequentlyUsedEntries", ex);
            }

            return result.AsEnumerable();
        }
    }
}
