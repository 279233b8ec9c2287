using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.Metadata.BQL
{
    /// <summary>
    /// A named set of parameter ids.
    /// </summary>
    public class BqlParameterGroup
    {
        public string Id { get; set; }

        public IEnumerable<string> Parameters { get; set; }
    }
}
