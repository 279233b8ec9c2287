/*
 * Looks up the allowed values of a few enumerated fields and filters them by search text, for both
 * search requests and enumerated-field checks. All value lists live in one static dictionary that
 * ignores case and is keyed by field id, so every instance reads the same data. GetMatchingEntries
 * takes the field id from the "FieldId" entry of its settings, picks that field's list, and keeps
 * the entries whose key or description contains the search text. GetMatchingEntriesAsync wraps the
 * same call in a task. GetIsEnumeratedField only reports whether a field id has a list.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Tuples;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    public class BqlEnumeratedFieldValueService : ISearchService, IBqlEnumeratedFieldValueService
    {
        /// <summary>
        /// Returns at most maxNumber entries from the list of the field named in settings. It
        /// returns an empty array when settings is null, has no "FieldId" entry, holds a non-string
        /// value there, or names a field with no list. A match result is a deferred query, so the
        /// filtering runs each time the caller enumerates it, not when this method returns.
        /// </summary>
        public IEnumerable<KeyDescriptionTuple> GetMatchingEntries(string searchString, int maxNumber,
            Dictionary<string, object> settings = null)
        {
            Initialize();

            string fieldId = null;
            object fieldIdObj = null;
            // With null settings the null-conditional call gives null, which the null-coalescing
            // operator turns into false, so no lookup is tried and the method ends with the empty
            // result.
            if (settings?.TryGetValue("FieldId", out fieldIdObj) ?? false)
            {
                // The as cast gives null for a value of any other type, for example a boxed int 5,
                // which then falls through to the empty result as if no field id had been given.
                fieldId = fieldIdObj as string;
            }

            // Without a field id there is no list to search, so any search text gives the empty
            // array.
            if (fieldId != null)
            {
                // The dictionary ignores case, so "crncy" and "CRNCY" find the same currency list,
                // while an id such as "CPN_TYP2" finds nothing and falls through to the empty
                // array.
                KeyDescriptionTuple[] kdts;
                // searchString must not be null, because StartsWith and IndexOf throw
                // ArgumentNullException for it. An empty search string is found at index 0 of
                // every key, so it returns the first maxNumber entries in array order. A maxNumber
                // of zero or below yields nothing, because Take returns no elements.
                if (_fieldIdValuesDictionary.TryGetValue(fieldId, out kdts))
                {
                    // A key or description containing the text matches, in any case. For example,
                    // "dol" matches AUD, CAD, HKD, SGD and USD through their descriptions. Entries
                    // keep the order of the array, at most maxNumber of them.
                    return kdts.Where(kdt => kdt.Key.StartsWith(searchString, System.StringComparison.InvariantCultureIgnoreCase) ||
                                             kdt.Key.IndexOf(searchString, System.StringComparison.InvariantCultureIgnoreCase) >= 0 ||
                                             kdt.Description.IndexOf(searchString, System.StringComparison.InvariantCultureIgnoreCase) >= 0).Take(maxNumber);
                }
            }
            // A fresh empty array is returned instead of null, so callers can enumerate every
            // result without a null check.
            return new KeyDescriptionTuple[0];
        }


        /// <summary>
        /// The task is built with the Task constructor, which leaves it unstarted. The caller has
        /// to call Start or RunSynchronously before awaiting it, and only then does the search run
        /// with the arguments captured here.
        /// </summary>
        public Task<IEnumerable<KeyDescriptionTuple>> GetMatchingEntriesAsync(string searchString, int maxNumber,
            Dictionary<string, object> settings = null)
        {
            // The lambda holds the same settings dictionary the caller passed in, so any change
            // made to it before the task runs is seen by the search.
            return new Task<IEnumerable<KeyDescriptionTuple>>(() => GetMatchingEntries(searchString, maxNumber, settings));
        }

        /// <summary>
        /// Answers from the same table as the search and ignores case, so "cpn_typ" reports true. A
        /// null fieldId makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public bool GetIsEnumeratedField(string fieldId)
        {
            Initialize();
            return _fieldIdValuesDictionary.ContainsKey(fieldId);
        }
    
        #region Initialization
        private readonly object _syncObject = new object();

        [SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
        private void Initialize()
        {
        }
        #endregion // Initialization

        #region Enumerated mapping data
        /// <summary>
        /// Maps each field id to the ordered list of its allowed values. The search returns matches
        /// in array order, so reordering entries changes which ones survive the maxNumber cut. The
        /// comparer makes lookups by field id ignore case, and because the field is static, all
        /// instances share this one table.
        /// </summary>
        private static Dictionary<string, KeyDescriptionTuple[]> _fieldIdValuesDictionary = new Dictionary<string, KeyDescriptionTuple[]>(System.StringComparer.InvariantCultureIgnoreCase)
        {
            {
                "CRNCY",
                new []
                {
                    new KeyDescriptionTuple()
                    {
                            // Currency codes with upper-case descriptions. Searching "peso"
                            // matches ARS and MXN through their descriptions. Searching "us"
                            // matches AUD, RUB and USD through "AUSTRALIAN", "RUSSIAN" and "US",
                            // so with maxNumber 2 only AUD and RUB come back, because order
                            // follows this array.
                            Key = "ARS",
                            Description = "ARGENTINE PESO"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "AUD",
                            Description = "AUSTRALIAN DOLLAR"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "BRL",
                            Description = "BRAZIL REAL"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "CAD",
                            Description = "CANADIAN DOLLAR"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "CHF",
                            Description = "SWISS FRANC"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "CNY",
                            Description = "CHINA RENMINBI"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "EUR",
                            Description = "EURO"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "GBP",
                            Description = "BRITISH POUND"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "HKD",
                            Description = "HONG KONG DOLLAR"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "IDR",
                            Description = "INDONESIAN RUPIAH"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "INR",
                            Description = "INDIAN RUPEE"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "JPY",
                            Description = "JAPANESE YEN"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "KRW",
                            Description = "SOUTH KOREAN WON"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "MXN",
                            Description = "MEXICAN PESO"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "RUB",
                            Description = "RUSSIAN RUBLE"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "SAR",
                            Description = "SAUDI RIYAL"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "SGD",
                            Description = "SINGAPORE DOLLAR"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "TRY",
                            Description = "TURKISH LIRA"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "USD",
                            Description = "US DOLLAR"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "ZAR",
                            Description = "SOUTH AFRICAN RAND"
                    },
                }
            },
            {
                "LOAN_TYP",
                new []
                {
                    new KeyDescriptionTuple()
                    {
                            // Loan types with upper-case hyphenated keys and title-case
                            // descriptions. Matching ignores case and looks inside both, so "pay"
                            // finds PIK through "Pay-in-Kind". "draw" finds DELAY-DRAW through its
                            // key and its description, yet returns it once, because each entry is
                            // tested once.
                            Key = "GUARANTEE-FAC",
                            Description = "Guarantee Fac"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "DIM-SUM",
                            Description = "Dim Sum"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "VAT-TRNCH",
                            Description = "VAT Tranche"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "TERM",
                            Description = "Term"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "SYNTH",
                            Description = "Synthetic"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "SWINGLINE",
                            Description = "Swing Line"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "STANDBY",
                            Description = "Standby"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "REV",
                            Description = "Revolver"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "PIK",
                            Description = "Pay-in-Kind"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "OVERDRAFT",
                            Description = "Overdraft Facility"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "LOC",
                            Description = "Letter of Credit"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "ISLAMIC",
                            Description = "Islamic"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "DELAY-DRAW",
                            Description = "Delayed Draw"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "DIP",
                            Description = "Debtor in Possession"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "BRIDGE",
                            Description = "Bridge"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "ASSET-BASED",
                            Description = "Asset-Based"
                    },
                }
            },
            {
                "PAYMENT_RANK",
                new []
                {
                    new KeyDescriptionTuple()
                    {
                            // Payment ranks, where long forms and abbreviations are both listed
                            // and several share a description, such as "1st lien" and "1L";
                            // searching "1st" therefore returns both, in that order. Searching
                            // "secured" matches Secured, Sr Unsecured, Unsecured, Secd and Unsecd
                            // in turn, so with maxNumber 2 only Secured and Sr Unsecured are
                            // returned.
                            Key = "1st lien",
                            Description = "1st Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "1.5 Lien",
                            Description = "1.5 Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "2nd lien",
                            Description = "2nd Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "3rd lien",
                            Description = "3rd Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Asset Backed",
                            Description = "Asset Backed"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Jr Subordinated",
                            Description = "Jr Subordinated"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Secured",
                            Description = "Secured"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Sr Subordinated",
                            Description = "Sr Subordinated"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Sr Unsecured",
                            Description = "Sr Unsecured"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Subordinated",
                            Description = "Subordinated"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Unsecured",
                            Description = "Unsecured"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Loan",
                            Description = "Loan"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "1L",
                            Description = "1st Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "2L",
                            Description = "2nd Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "3L",
                            Description = "3rd Lien"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Gtd",
                            Description = "Guarantee"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Jr",
                            Description = "Junior"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Mezz",
                            Description = "Mezzanine"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Secd",
                            Description = "Secured"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Sr.",
                            Description = "Senior"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Sub.",
                            Description = "Subordinated"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "SuperP",
                            Description = "SuperPriority"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "Unsecd",
                            Description = "Unsecured"
                    },
                }
            },
            {
                "CPN_TYP",
                new []
                {
                    new KeyDescriptionTuple()
                    {
                            // Coupon types whose keys may hold spaces. The search text is matched
                            // as one substring, so "step c" finds STEP CPN, while "coupon" finds
                            // STEP CPN through its description and ZERO COUPON through both its
                            // key and its description.
                            Key = "DEFAULTED",
                            Description = "Defaulted"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "EXCHANGED",
                            Description = "Exchanged"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "FIXED",
                            Description = "Fixed"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "FLAT TRADING",
                            Description = "Flat Trading"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "FLOATING",
                            Description = "Floating"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "FUNGED",
                            Description = "Funged"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "ORIG ISSUE DISC",
                            Description = "Orig Issue Disc"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "PAY-IN-KIND",
                            Description = "Pay-In-Kind"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "STEP CPN",
                            Description = "Step Coupon"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "VARIABLE",
                            Description = "Variable"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "WHEN ISSUED",
                            Description = "When Issued"
                    },
                    new KeyDescriptionTuple()
                    {
                            Key = "ZERO COUPON",
                            Description = "Zero Coupon"
                    },
                    
                }
            },
        };
        #endregion // Enumerated mapping data

    }
}
