using System.Collections.Generic;
using Talrotro.FunctionBuilder.Common.Enumerations;

namespace Talrotro.FunctionBuilder.Metadata.BQL
{
    /// <summary>
    /// A BQL field. Saos holds its availability tags (such as "DataNext" or "CR"), ChainTypes the
    /// chains it belongs to, and DefaultParamterGroup the id of its parameter group.
    /// </summary>
    public class BqlField
    {
        public string Id { get; set; }

        public string Mnemonic { get; set; }

        public string Description { get; set; }

        public IEnumerable<string> Saos { get; set; }

        public IEnumerable<ChainTypeEnum> ChainTypes { get; set; }

        public bool IsFilteredIn { get; set; }

        public BqlFieldDataTypeEnum BqlFieldDataType { get; set; }

        public string DefaultParamterGroup { get; set; }
    }
}
