/*
 * Contract for resolving the external values of a FunctionData and for clearing a cache through
 * DropCache.
 */
using Talrotro.FunctionBuilder.Metadata.Data;

namespace Talrotro.FunctionBuilder.Services.FunctionDataResolver
{
    public interface IFunctionDataResolverService
    {
        void ResolveExternalValues(FunctionData functionData);
        void DropCache();
    }
}
