// Stand-in for the remote FX function-parameters service (Talrotro.Services.FxToolkitServices):
// one parameter definition, as the service's JSON file holds it.
using System.Collections.Generic;
using Talrotro.Services.FxToolkitServices.Enumerations;

namespace Talrotro.Services.FxToolkitServices.ParamsService
{
    public class FxFunctionParameter
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public ParameterDataTypeEnum ParameterDataType { get; set; }

        public bool IsMultipleValue { get; set; }

        public List<FxFunctionParameterValue> Values { get; set; }
    }

    public class FxFunctionParameterValue
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }
}
