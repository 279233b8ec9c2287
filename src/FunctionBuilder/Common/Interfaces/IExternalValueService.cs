using System.Collections.Generic;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.Data;

namespace Talrotro.FunctionBuilder.Common.Interfaces
{
    /// <summary>
    /// Resolves external values, such as the contents of a cell reference.
    /// </summary>
    public interface IExternalValueService
    {
        Task<IEnumerable<ExternalValue>> GetExternalValueAsync(IEnumerable<ExternalValue> externalValues);
    }
}
