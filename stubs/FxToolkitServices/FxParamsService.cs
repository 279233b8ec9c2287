// Stand-in for the remote FX function-parameters service (Talrotro.Services.FxToolkitServices).
// It serves the parameter definitions of each function from the JSON file that
// FXTOOLKIT_PARAMETERS_FILE names (by default data/FxToolkit/FxFunctionParameters.json beside
// this assembly), an object whose keys are function names. A function the file lacks has none,
// and the preceding parameter value does not change what is served.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Talrotro.Services.FxToolkitServices.Enumerations;

namespace Talrotro.Services.FxToolkitServices.ParamsService
{
    public class FxParamsService
    {
        public Task<IEnumerable<FxFunctionParameter>> GetFunctionParametersAsync(BFxFunctionEnum function, string precedingParameterValue)
        {
            return Task.Run(() =>
            {
                var file = Environment.GetEnvironmentVariable("FXTOOLKIT_PARAMETERS_FILE") ??
                           Path.Combine(Path.GetDirectoryName(typeof(FxParamsService).Assembly.Location), "data", "FxToolkit", "FxFunctionParameters.json");
                var parameters = JsonConvert.DeserializeObject<Dictionary<string, List<FxFunctionParameter>>>(File.ReadAllText(file));

                List<FxFunctionParameter> result;
                return parameters.TryGetValue(function.ToString(), out result) ? result.AsEnumerable() : Enumerable.Empty<FxFunctionParameter>();
            });
        }
    }
}
