using Talrotro.Services.FxToolkitServices.ParamsService;
using Unity;

namespace Talrotro.FunctionBuilder.ParamsService
{
    public static class FunctionParamsServiceFactory
    {
        /// <summary>
        /// The parameters service client for the function, over the remote service that the
        /// container gives. One remote service serves every function.
        /// </summary>
        public static FunctionParamsService Create(string functionName, IUnityContainer container)
        {
            return new FunctionParamsService(container.Resolve<FxParamsService>());
        }
    }
}
