/*
 * Contract for getting parameter metadata for a function from the value of the preceding
 * parameter.
 */
using System;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Services.DynamicParameter
{
    public interface IDynamicParameterService
    {
        void GetParameterMetadata(IFunctionMetadata functionMetadata, Object preceedingParameterValue);
    }
}
