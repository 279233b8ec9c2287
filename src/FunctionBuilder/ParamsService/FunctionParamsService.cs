using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrotro.Services.FxToolkitServices.Enumerations;
using Talrotro.Services.FxToolkitServices.ParamsService;

namespace Talrotro.FunctionBuilder.ParamsService
{
    /// <summary>
    /// The client side of the remote function-parameters service: asks it for a function's
    /// parameters and turns them into FunctionParameters.
    /// </summary>
    public class FunctionParamsService
    {
        private readonly FxParamsService _fxParamsService;

        public FunctionParamsService(FxParamsService fxParamsService)
        {
            _fxParamsService = fxParamsService;
        }

        /// <summary>
        /// A task of the function's parameters. A function that the service does not serve, by
        /// its name, has none.
        /// </summary>
        public Task<IEnumerable<FunctionParameter>> PromiseGetFunctionParameters(string functionName, string precedingParameterValue)
        {
            BFxFunctionEnum function;
            if (!Enum.TryParse(functionName, true, out function))
            {
                return Task.FromResult(Enumerable.Empty<FunctionParameter>());
            }

            return _fxParamsService.GetFunctionParametersAsync(function, precedingParameterValue)
                .ContinueWith(t => t.Result.Select(ToFunctionParameter).ToList().AsEnumerable());
        }

        private static FunctionParameter ToFunctionParameter(FxFunctionParameter fxFunctionParameter)
        {
            return new FunctionParameter
            {
                Name = fxFunctionParameter.Name,
                ShortDescription = fxFunctionParameter.Description,
                ParameterDataType = (ParameterDataTypeEnum)Enum.Parse(typeof(ParameterDataTypeEnum), fxFunctionParameter.ParameterDataType.ToString()),
                IsMultipleValue = fxFunctionParameter.IsMultipleValue,
                Values = fxFunctionParameter.Values?.Select(v => new FunctionParameterValue { Name = v.Name, Description = v.Description }).ToList()
            };
        }
    }
}
