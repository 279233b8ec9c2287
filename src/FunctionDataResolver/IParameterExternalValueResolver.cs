/*
 * Contract for resolving external values across a sequence of parameter value data items.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;

namespace Talrotro.FunctionBuilder.Services.FunctionDataResolver
{
    public interface IParameterExternalValueResolver
    {
        void ResolveExternalValues(IEnumerable<IParameterValueData> parameterValueDatas);
    }
}
