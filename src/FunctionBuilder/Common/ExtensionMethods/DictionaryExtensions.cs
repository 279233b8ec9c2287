using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Common.ExtensionMethods
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Reads a setting as the asked type. False, with the type's default, when the key is
        /// absent or its value is of another type.
        /// </summary>
        public static bool TryGetValue<TKey, TValue>(this Dictionary<TKey, object> dictionary, TKey key, out TValue value)
        {
            object obj;
            if (dictionary.TryGetValue(key, out obj) && obj is TValue)
            {
                value = (TValue)obj;
                return true;
            }

            value = default(TValue);
            return false;
        }
    }
}
