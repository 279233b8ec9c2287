using System.Collections.Generic;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Interfaces
{
    /// <summary>
    /// Provides the values that a parameter may take, as a started task.
    /// </summary>
    public interface ISetProviderTaskService<T>
    {
        Task<IEnumerable<KeyDescriptionTuple>> GetValuesOfSet(IFunctionData functionData = null);
    }
}
