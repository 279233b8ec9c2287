using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.BQL
{
    /// <summary>
    /// The BQL metadata: fields, parameters and parameter groups, as the gzip JSON file or bundle
    /// item holds them under these names.
    /// </summary>
    public class BqlMetadata
    {
        public IEnumerable<BqlField> Fields { get; set; }

        public IEnumerable<BqlParameter> Parameters { get; set; }

        public IEnumerable<BqlParameterGroup> ParameterGroups { get; set; }
    }
}
