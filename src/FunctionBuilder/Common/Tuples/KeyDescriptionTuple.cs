using Talrotro.FunctionBuilder.Common.Enumerations;

namespace Talrotro.FunctionBuilder.Common.Tuples
{
    /// <summary>
    /// One suggestion row of a search service: the key that is inserted, its texts, and how the
    /// editor acts on it.
    /// </summary>
    public class KeyDescriptionTuple
    {
        public string Key { get; set; }

        public string Description { get; set; }

        public string ExtendedDescription { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// A group caption shown above this row.
        /// </summary>
        public string Header { get; set; }

        public KeyDescriptionActionEnum Action { get; set; }

        public BqlFieldDataTypeEnum BqlFieldDataType { get; set; }

        public bool IsOverride { get; set; }

        public bool IsDefaultValue { get; set; }

        public bool IsExactMatch { get; set; }

        public bool IsNotFilterable { get; set; }
    }
}
