using System.Collections.Generic;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Interfaces
{
    /// <summary>
    /// Provides the values that a parameter may take.
    /// </summary>
    public interface ISetProviderService<T>
    {
        /// <param name="functionData">optional current function data containing all other parameter values</param>
        IEnumerable<IParameterValueMember<T>> GetValuesOfSet(IFunctionData functionData = null);
    }
}
