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
    /// The service provides suggested values of a Fields parameter
    /// </summary>
    public class PlaceholderFieldsService : ISetProviderService<string>
    {
        /// <summary>
        /// The Fields parameter name
        /// </summary>
        private const string FIELDS_PARAMETER_ID = "Fields";

        /// <summary>
        /// An empty value set
        /// </summary>
        private readonly ParameterValueMember<string>[] _emptyValueSet = { };

        /// <summary>
        /// The chache key
        /// </summary>
        private string _cacheFieldsSearchString;

        /// <summary>
        /// The List cache
        /// </summary>
        private List<ParameterValueMember<string>> _cache;

        /// <summary>
        /// Gets the values for the set
        /// </summary>
        /// <param name="functionData">optional current/function data containing all other parameter values</param>
        public IEnumerable<IParameterValueMember<string>> GetValuesOfSet(IFunctionData functionData = null)
        {
            // This provider reads the current parameter's own value, unlike the ObjectID and
            // Security providers which look up a named parameter.
            if (functionData == null)
            {
                return _emptyValueSet;
            }

            string currentFieldsSearchString = functionData.CurrentParameterValue as string;
            if (!String.IsNullOrEmpty(currentFieldsSearchString))
            {
                return GetValuesOfSetForFields(currentFieldsSearchString);
            }

            return _emptyValueSet;
        }

        /// <summary>
        /// Gets the values for the set
        /// The fields returned are filtered by fieldsSearchString
        /// </summary>
        /// <param name="fieldsSearchString">the display filter</param>
        private IEnumerable<ParameterValueMember<string>> GetValuesOfSetForFields(string fieldsSearchString)
        {
            if (fieldsSearchString == null)
            {
                throw new ArgumentNullException("fieldsSearchString");
            }

            fieldsSearchString = fieldsSearchString.TrimStart();
            if (fieldsSearchString.Length == 0)
            {
                // A fresh empty array is returned here and the cache is left as it was.
                return new ParameterValueMember<string>[] { };
            }

            // see if already cached
            if (_cacheFieldsSearchString != null && _cacheFieldsSearchString == fieldsSearchString && _cache != null)
            {
                // The cached list is returned; a later search for another string fills a new one.
                return _cache;
            }

            // not yet cached
            _cache = new List<ParameterValueMember<string>>();
            // Generation runs before the key is updated, so a failed read leaves the old key
            // alongside an empty list.
            _cache.AddRange(ReadValuesOfSetForFields(fieldsSearchString));
            _cacheFieldsSearchString = fieldsSearchString;
            return _cache;
        }

        /// <summary>
        /// Generates the placeholder list of Fields (our test line parameter type)
        /// </summary>
        /// <param name="fieldsSearchString">the display filter</param>
        private IEnumerable<ParameterValueMember<string>> ReadValuesOfSetForFields(string fieldsSearchString)
        {
            fieldsSearchString = fieldsSearchString.TrimStart();

            List<ParameterValueMember<string>> result = new List<ParameterValueMember<string>>();

            // "ab" yields 50 entries, "ab_0" through "ab_49", each used as both display name and
            // primary value.
            for (int i = 0; i < GetRequiredResultCount(fieldsSearchString); i++)
            {
                result.Add(
                    new ParameterValueMember<string>
                    {
                        DisplayName = fieldsSearchString + "_" + i,
                        LongDescription = fieldsSearchString + "_" + i + " Long desc",
                        ShortDescription = fieldsSearchString + "_" + i + " Short desc",
                        PrimaryValue = fieldsSearchString + "_" + i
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
            // the number of chars in search string disregarding leading white space already removed
            int fieldsLength = securitySearchString.Trim().Length;

            // Trim also drops trailing white space, so "ab " counts as 2 characters, although the
            // generated keys keep the trailing space.
            if (fieldsLength <= 0)
            {
                return 0;
            }

            if (fieldsLength == 1)
            {
                return 100;
            }

            if (fieldsLength == 2)
            {
                return 50;
            }

            if (fieldsLength == 3)
            {
                return 25;
            }

            if (fieldsLength == 4)
            {
                return 12;
            }

            if (fieldsLength == 5)
            {
                return 6;
            }

            if (fieldsLength == 6)
            {
                return 3;
            }

            // Seven or more characters always give exactly one suggestion.
            return 1;
        }
    }
}
