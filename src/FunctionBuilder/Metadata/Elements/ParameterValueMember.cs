using System.Collections.Generic;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Elements
{
    public class ParameterValueMember<T> : IParameterValueMember<T>
    {
        public ParameterValueMember()
        {
        }

        public ParameterValueMember(string displayName, string description)
        {
            DisplayName = displayName;
            ShortDescription = description;
            LongDescription = description;
        }

        public ParameterValueMember(string displayName, IEnumerable<string> synonyms, T primaryValue)
        {
            DisplayName = displayName;
            Synonyms = synonyms;
            PrimaryValue = primaryValue;
        }

        public string DisplayName { get; set; }

        public string ShortDescription { get; set; }

        public string LongDescription { get; set; }

        public T PrimaryValue { get; set; }

        /// <summary>
        /// Other texts that stand for this value, such as "T" for "True".
        /// </summary>
        public IEnumerable<string> Synonyms { get; set; }

        public KeyDescriptionActionEnum Action { get; set; }

        /// <summary>
        /// What is inserted instead of the display name, such as a formula.
        /// </summary>
        public string AltValue { get; set; }

        public bool IsValueLiteral { get; set; }

        /// <summary>
        /// Hosting applications that do not offer this value.
        /// </summary>
        public HostingAppEnum[] AppExclusions { get; set; }
    }
}
