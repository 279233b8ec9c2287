using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Interfaces;

namespace Talrotro.FunctionBuilder.Services.Placeholder
{
    /// <summary>
    /// The service provides suggested values of a Fields parameter
    /// </summary>
    public class PlaceholderTaskFieldsService : ISetProviderTaskService<string>
    {
        /// <summary>
        /// The Fields parameter name
        /// </summary>
        private const string FIELDS_PARAMETER_ID = "Fields";

        /// <summary>
        /// An empty value set
        /// </summary>
        private readonly KeyDescriptionTuple[] _emptyValueSet = new KeyDescriptionTuple[] { };

        /// <summary>
        /// Gets the values for the set
        /// </summary>
        /// <param name="functionData">optional current/function data containing all other parameter values</param>
        public Task<IEnumerable<KeyDescriptionTuple>> GetValuesOfSet(IFunctionData functionData = null)
        {
            // A null functionData, or a current value that is not a non-empty string, yields an
            // empty result rather than an exception.
            if (functionData != null)
            {
                string currentFieldsSearchString = functionData.CurrentParameterValue as string;
                if (!String.IsNullOrEmpty(currentFieldsSearchString))
                {
                    return GetValuesOfSetForFields(currentFieldsSearchString);
                }
            }

            // Even the empty result is produced through a started task, so callers always get a
            // task to await.
            return Task<IEnumerable<KeyDescriptionTuple>>.Factory.StartNew(() => _emptyValueSet);
        }

        /// <summary>
        /// Gets the values for the set
        /// The fields returned are filtered by fieldsSearchString
        /// </summary>
        /// <param name="fieldsSearchString">the filter</param>
        /// <returns>the list</returns>
        /// <exception cref="ArgumentNullException">fieldsSearchString may not be null</exception>
        private Task<IEnumerable<KeyDescriptionTuple>> GetValuesOfSetForFields(string fieldsSearchString)
        {
            if (fieldsSearchString == null)
            {
                throw new ArgumentNullException("fieldsSearchString");
            }

            // Leading white space is dropped, so "  ab" and "ab" give the same suggestions.
            fieldsSearchString = fieldsSearchString.TrimStart();

            // An input made only of white space is empty after TrimStart and yields the empty set.
            if (fieldsSearchString.Length > 0)
            {
                return ReadValuesOfSetForFields(fieldsSearchString);
            }

            return Task<IEnumerable<KeyDescriptionTuple>>.Factory.StartNew(() => _emptyValueSet);
        }

        /// <summary>
        /// Generates the placeholder list of Fields
        /// </summary>
        /// <param name="fieldsSearchString">the filter</param>
        /// <returns>the list</returns>
        private Task<IEnumerable<KeyDescriptionTuple>> ReadValuesOfSetForFields(string fieldsSearchString)
        {
            fieldsSearchString = fieldsSearchString.TrimStart();

            // Keys are the search text plus "_" and an index; for "ab" the keys are "ab_0" through
            // "ab_49".
            return Task<IEnumerable<KeyDescriptionTuple>>.Factory.StartNew(() =>
            {
                List<KeyDescriptionTuple> result = new List<KeyDescriptionTuple>();

                // The count is re-evaluated on every iteration, but it always gives the same value
                // for a given string.
                for (int i = 0; i < GetRequiredResultCount(fieldsSearchString); i++)
                {
                    result.Add(new KeyDescriptionTuple {
                                                          Key = fieldsSearchString + "_" + i,
                                                          Description = fieldsSearchString + "_" + i + " Short desc",
                                                          IsNotFilterable = false
                                                      });
                }

                return result.AsEnumerable();
            }
                                                                 );
        }

        /// <summary>
        /// Returns the number of rows that the backend should return
        /// </summary>
        /// <param name="securitySearchString">the search string</param>
        /// <returns>the required number; max max = 300</returns>
        private int GetRequiredResultCount(string securitySearchString)
        {
            // the number of chars in search string disregarding leading white space
            int securityLength = securitySearchString.Trim().Length;

            // Count halves roughly with each extra character: 1 char gives 100, 2 give 50, down to
            // 6 giving 3, and 7 or more give 1. So the largest list is 100.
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

            return 1;
        }
    }
}
