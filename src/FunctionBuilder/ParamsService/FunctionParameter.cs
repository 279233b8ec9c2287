using System.Collections.Generic;

namespace Talrotro.FunctionBuilder.ParamsService
{
    /// <summary>
    /// A parameter of a function as the parameters service defines it.
    /// </summary>
    public class FunctionParameter
    {
        public string Name { get; set; }

        public string ShortDescription { get; set; }

        public ParameterDataTypeEnum ParameterDataType { get; set; }

        public bool? IsMultipleValue { get; set; }

        /// <summary>
        /// The values the parameter may take; null or empty when any value goes.
        /// </summary>
        public List<FunctionParameterValue> Values { get; set; }
    }
}
