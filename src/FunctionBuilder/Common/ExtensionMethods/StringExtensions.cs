using System;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class StringExtensions
    {
        /// <summary>
        /// Whether value occurs in text under the given comparison.
        /// </summary>
        public static bool Contains(this string text, string value, StringComparison comparisonType)
        {
            return text.IndexOf(value, comparisonType) >= 0;
        }
    }
}
