/*
 * Supplies currency codes as parameter value members, read once from a comma-separated text file
 * and kept for the life of the service. GetValuesOfSet uses double-checked locking. The unlocked
 * null test makes later calls cheap, and the second test under the lock stops concurrent first
 * calls from reading the file twice. The path goes through the shared path converter before each
 * read attempt.
 */
using System.Collections.Generic;
using System.IO;
using Talrotro.FunctionBuilder.Common.IO;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Interfaces;
using Unity;

namespace Talrotro.FunctionBuilder.Services.Metadata
{
    public class CurrencyCodesFromFileService : ISetProviderService<string>
    {
        [Dependency]
        public IFbLogger Logger { get; set; }

        public CurrencyCodesFromFileService(string currencyCodesFilePath)
        {
            _currencyCodesFilePath = currencyCodesFilePath;
        }

        public IEnumerable<IParameterValueMember<string>> GetValuesOfSet(IFunctionData functionData = null)
        {
            if (_cache == null)
            {
                lock (_syncObject)
                {
                    if (_cache == null)
                    {
                        // The list is published only once the file is read: a missing file leaves
                        // an empty list that is returned from then on, and a failed read is retried.
                        var cache = new List<ParameterValueMember<string>>();
                        ReadCcyCodesFile(BlpApiPathConverter.SharedInstance.ConvertPath(_currencyCodesFilePath), cache);
                        _cache = cache;
                    }
                }
            }
            return _cache;
        }

        /// <summary>
        /// Appends one member per data line to the list it is given, skipping lines that are blank
        /// or start with '#' after trimming. A null or empty path throws ArgumentException, which,
        /// like a load failure, leaves the cached list unset.
        /// </summary>
        private void ReadCcyCodesFile(string currencyCodesFilePath, List<ParameterValueMember<string>> cache)
        {
            // With the four fields "a,b,c,d", the fourth (d) becomes both DisplayName and
            // PrimaryValue, and the third (c) becomes both descriptions. The first two fields are
            // not stored.
            const int expectedTokens = 4;
            const int ccyCodeIndex = 3;
            const int ccyShortDescriptionIndex = 2;
            if (string.IsNullOrEmpty(currencyCodesFilePath))
            {
                throw new System.ArgumentException("currencyCodesFilePath may not be null or empty", nameof(currencyCodesFilePath));
            }
            if (!File.Exists(currencyCodesFilePath))
            {
                Logger.GetLogger(this).Error($"The file '{currencyCodesFilePath}' does not exist", nameof(currencyCodesFilePath));
                return;
            }
            using (TextReader sr = File.OpenText(currencyCodesFilePath))
            {
                string s;

                while ((s = sr.ReadLine()) != null)
                {
                    s = s.Trim();
                    if (s.Length <= 0 || s[0] == '#')
                    {
                        continue;
                    }

                    // Fields are not trimmed, so spaces around commas stay part of the stored code
                    // and description.
                    var tokens = s.Split(',');
                    if (tokens.Length == expectedTokens)
                    {
                        cache.Add(new ParameterValueMember<string>
                        {
                            DisplayName = tokens[ccyCodeIndex],
                            LongDescription = tokens[ccyShortDescriptionIndex],
                            ShortDescription = tokens[ccyShortDescriptionIndex],
                            PrimaryValue = tokens[ccyCodeIndex]
                        });
                        continue;
                    }

                    // Any other field count aborts the whole read, and no row of it is kept.
                    throw new FileLoadException($"The file line '{s}' is ill-formed");
                }
            }
        }

        private readonly string _currencyCodesFilePath;
        /// <summary>
        /// Stays null until the first read completes. It is assigned only under the lock, and only
        /// to a fully built list.
        /// </summary>
        private List<ParameterValueMember<string>> _cache;
        private readonly object _syncObject = new object();        
    }
}
