using Talrotro.FunctionBuilder.Common;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.BQL;
using Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Talrotro.FunctionBuilder.Services.Bql
{
    /// <summary>
    /// Subclasses provide the metadata source and can replace the empty frequently used list. The
    /// metadata is loaded once per instance and reused for every later search.
    /// </summary>
    public abstract class BaseBqlFieldsService : ISearchService
    {
        private readonly object _syncObject = new object();
        protected BaseBqlFieldsService()
        {
        }

        protected static string[] DateFieldsThatPermitRelativeDate =
        {
            "MATURITY"
        };

        /// <summary>
        /// Logger
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        /// <summary>
        /// BQL metadata provider
        /// </summary>
        [Dependency]
        public IBqlMetadataProvider BqlMetadataProvider { get; set; }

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
            int maxNumber, Dictionary<string, object> settings = null)
        {
            return
                new Task<IEnumerable<KeyDescriptionTuple>>(() => GetMatchingEntries(searchString, maxNumber, settings));
        }

        /// <summary>
        /// Return function specific metadata
        /// </summary>
        /// <returns></returns>
        protected abstract BqlMetadata GetFunctionSpecificBqlMetadata();

        /// <summary>
        /// Get frequently used fields
        /// </summary>
        /// <param name="maxNumber"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        protected virtual IEnumerable<KeyDescriptionTuple> GetFrequentlyUsedEntries(int maxNumber,
            Dictionary<string, object> settings)
        {
            // With no override, an empty search returns nothing at all.
            return new KeyDescriptionTuple[0];
        }

        /// <summary>
        /// Gets BQL metadata either from a cache or from disk
        /// </summary>
        /// <param name="searchString"></param>
        /// <param name="maxNumber"></param>
        /// <param name="settings"></param>
        /// <returns></returns>
        protected virtual BqlMetadata GetBqlMetadata(string searchString, int maxNumber,
            Dictionary<string, object> settings)
        {
            return GetBqlMetadata();
        }

        /// <summary>
        /// Gets BQL metadata either from a cache or from disk
        /// </summary>
        /// <returns></returns>
        protected BqlMetadata GetBqlMetadata()
        {
            //double-checked lock
            if (_bqlMetadata == null)
            {
                // The second null check inside the lock stops two threads that both saw null from
                // each calling GetFunctionSpecificBqlMetadata.
                lock (_syncObject)
                {
                    if (_bqlMetadata == null)
                    {
                        _bqlMetadata = GetFunctionSpecificBqlMetadata();
                    }
                }
            }
            return _bqlMetadata;
        }

        protected KeyDescriptionTuple CreatKdt(BqlField field)
        {
            const int DESCRIPTION_SPLIT_LENGTH = 50;
            const int DESCRIPTION_FORCE_SPLIT_LENGTH = 70;
            const int DESCRIPTION_MIN_SPLIT_LENGTH = 20;

            var description = (field.Description ?? string.Empty).Trim();
            string extendedDescription = null;

            // Someone was putting weird things in fields. Make extended description for really long descriptions.
            int periodIndex = description.IndexOf('.');
            // If the description is longer than 50 characters and has a period after index 3 with
            // at least two characters after it, it is split after the first sentence. The rest
            // goes into the extended description.
            if (description.Length > DESCRIPTION_SPLIT_LENGTH && periodIndex > 3 && description.Length > periodIndex + 2)
            {
                extendedDescription = description.Substring(periodIndex + 1).Trim();
                description = description.Substring(0, periodIndex + 1);
            }
            else if (description.Length > DESCRIPTION_FORCE_SPLIT_LENGTH)
            {
                int i = DESCRIPTION_FORCE_SPLIT_LENGTH;
                // This scans back from index 70 for whitespace but stops above 20. A 100-character
                // description with a space at index 60 is cut there. The first check of
                // description[70] is safe because this branch needs a length of at least 71.
                while (i > DESCRIPTION_MIN_SPLIT_LENGTH && !char.IsWhiteSpace(description[i]))
                {
                    i--;
                }
                if (i <= DESCRIPTION_MIN_SPLIT_LENGTH)
                {
                    // no whitespace in a reasonable range; just split it at the end of the min length
                    i = DESCRIPTION_FORCE_SPLIT_LENGTH;
                }

                extendedDescription = description.Substring(i + 1).Trim();
                if (extendedDescription.Length > 0)
                {
                    // if the whole string was whitespace then don't add the ...
                    description = description.Substring(0, i + 1) + "...";
                }
                else
                {
                    extendedDescription = null; // don't want to convert whitespace string to "..." over and over
                }
            }

            return new KeyDescriptionTuple
            {
                Key = field.Mnemonic,
                Description = description,
                ExtendedDescription = extendedDescription,
                Action = KeyDescriptionActionEnum.Insert,
                BqlFieldDataType = field.BqlFieldDataType
            };
        }

        private IEnumerable<KeyDescriptionTuple> SearchForMatchingEntries(string searchString, int maxNumber,
            Dictionary<string, object> settings)
        {
            // The caller already rejects blank input, so this only guards direct calls.
            searchString = searchString ?? string.Empty;
            var result = new List<KeyDescriptionTuple>();
            try
            {
                var exactMatch = false;
                if (settings != null)
                {
                    // An exact match is case sensitive, compares only the mnemonic, and returns at
                    // most one field whatever maxNumber is.
                    settings.TryGetValue("ExactMatch", out exactMatch);
                }

                var bqlMetadata = GetBqlMetadata(searchString, maxNumber, settings);

                if (exactMatch)
                {
                    result = bqlMetadata.Fields.Where(f => f.Mnemonic == searchString)
                        .Take(1)
                        .Select(CreatKdt)
                        .ToList();
                }
                else
                {
                    // A field with no description is matched on its mnemonic and id alone. A field
                    // with a null Mnemonic or Id throws here, and the whole search comes back empty.
                    result = bqlMetadata.Fields
                        .Where(
                            f =>
                                f.Mnemonic.StartsWith(searchString, StringComparison.InvariantCultureIgnoreCase) ||
                                f.Id.StartsWith(searchString, StringComparison.InvariantCultureIgnoreCase) ||
                                (f.Description ?? string.Empty).Contains(searchString, StringComparison.InvariantCultureIgnoreCase))
                        .Take(maxNumber)
                        .Select(CreatKdt)
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                // The caller gets an empty result instead of an exception, so a failure is visible
                // only in the log.
                Logger.GetCurrentClassLogger().ErrorException("BqlFieldsService: error in SearchForMatchingEntries", ex);
                return new KeyDescriptionTuple[0];
            }
            return result.AsEnumerable();
        }

        private BqlMetadata _bqlMetadata;
    }
}
