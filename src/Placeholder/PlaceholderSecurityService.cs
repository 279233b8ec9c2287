using System;
using System.Collections.Generic;
using System.Linq;

using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Interfaces;

namespace Talrotro.FunctionBuilder.Services.Placeholder
{
    /// <summary>
    /// The service provides suggested values of a Security parameter
    /// </summary>
    public class PlaceholderSecurityService : ISetProviderService<string>
    {
        /// <summary>
        /// The Security parameter name
        /// </summary>
        private const string SECURITY_PARAMETER_ID = "Security";

        /// <summary>
        /// An empty value set
        /// </summary>
        private readonly ParameterValueMember<string>[] _emptyValueSet = { };

        /// <summary>
        /// The chache key
        /// </summary>
        private string _cacheSecuritySearchString;

        /// <summary>
        /// The List cache
        /// </summary>
        private List<ParameterValueMember<string>> _cache;

        /// <summary>
        /// Gets the value if a set
        /// </summary>
        /// <param name="functionData">optional current function data containing all other parameter values</param>
        public IEnumerable<IParameterValueMember<string>> GetValuesOfSet(IFunctionData functionData = null)
        {
            // The search text comes from the parameter whose Id is "Security", not from the
            // current parameter value.
            if (functionData == null)
            {
                return _emptyValueSet;
            }

            IParameterMetadata currentFunctionSecurityParameterMetadata = functionData.Parameters.Keys.FirstOrDefault(
                                                                                                                       p
                                                                                                                           =>
                                                                                                                       p.Id
                                                                                                                           ==
                                                                                                                           SECURITY_PARAMETER_ID);

            if (currentFunctionSecurityParameterMetadata != null &&
                functionData.Parameters.ContainsKey(currentFunctionSecurityParameterMetadata))
            {
                List<IParameterValueData> currentFunctionSecurityParameterValues =
                    functionData.Parameters[currentFunctionSecurityParameterMetadata].Values.ToList();

                if (currentFunctionSecurityParameterValues.Any())
                {
                    // Only the first value of the Security parameter is used as the search string.
                    string currentStringValue = currentFunctionSecurityParameterValues.First().StringValue;

                    if (!String.IsNullOrEmpty(currentStringValue))
                    {
                        return GetValuesOfSetForSecurity(currentStringValue);
                    }
                }
            }

            // Unlike the curve schema provider, the cache is kept when no security value is
            // present.
            return _emptyValueSet;
        }

        /// <summary>
        /// Gets the value if a set
        /// The securities returned are filtered by securitySearchString (the beginning of the security)
        /// </summary>
        /// <param name="securitySearchString">the display filter</param>
        private IEnumerable<ParameterValueMember<string>> GetValuesOfSetForSecurity(string securitySearchString)
        {
            if (securitySearchString == null)
            {
                throw new ArgumentNullException("securitySearchString");
            }

            securitySearchString = securitySearchString.TrimStart();
            if (securitySearchString.Length == 0)
            {
                // White space only gives a new empty array and leaves the cache unchanged.
                return new ParameterValueMember<string>[] { };
            }

            // see if already cached
            if (_cacheSecuritySearchString != null && _cacheSecuritySearchString == securitySearchString && _cache != null)
            {
                // Returns the cached list; a later search for different text fills a new one.
                return _cache;
            }

            // not yet cached
            _cache = new List<ParameterValueMember<string>>();
            // The list is filled before the key is set, so an exception leaves the key pointing at
            // the previous search.
            _cache.AddRange(ReadValuesOfSetForSecurity(securitySearchString));
            _cacheSecuritySearchString = securitySearchString;
            return _cache;
        }

        /// <summary>
        /// Generates the placeholder list of securities (our test line parameter type)
        /// </summary>
        /// <param name="securitySearchString">the display filter</param>
        private IEnumerable<ParameterValueMember<string>> ReadValuesOfSetForSecurity(string securitySearchString)
        {

            securitySearchString = securitySearchString.TrimStart();

            List<ParameterValueMember<string>> result = new List<ParameterValueMember<string>>();

            // For "IBM" this produces 25 entries, "IBM_0" through "IBM_24".
            for (int i = 0; i < GetRequiredResultCount(securitySearchString); i++)
            {
                result.Add(
                    new ParameterValueMember<string>
                    {
                        DisplayName = securitySearchString + "_" + i,
                        LongDescription = securitySearchString + "_" + i + " Long desc",
                        ShortDescription = securitySearchString + "_" + i + " Short desc",
                        PrimaryValue = securitySearchString + "_" + i
                    });
            }

            return result.AsEnumerable();
        }

        /// <summary>
        /// Returns the number of rows that the backend should return
        /// </summary>
        /// <param name="securitySearchString">the search string</param>
        /// <returns>the required number; max max = 300</returns>
        private int GetRequiredResultCount(string securitySearchString)
        {
            // the number of chars in search string disregarding leading white space
            int securityLength = securitySearchString.TrimStart().Length;

            if (securityLength <= 0)
            {
                return 0;
            }

            if (securityLength == 1)
            {
                return 100;
            }

            if (securityLength == 2)
            {
                return 50;
            }

            if (securityLength == 3)
            {
                return 25;
            }

            if (securityLength == 4)
            {
                return 12;
            }

            if (securityLength == 5)
            {
                return 6;
            }

            if (securityLength == 6)
            {
                return 3;
            }

            // Length 1 gives 100 entries and each extra character about halves that; 7 or more
            // give 1.
            return 1;
        }
    }
}
