using System.Collections.Generic;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;

namespace Talrotro.FunctionBuilder.Metadata.Interfaces
{
    /// <summary>
    /// The asynchronous set provider of suggestion rows for a function's data.
    /// </summary>
    public interface IStandardSetProviderAsyncService : IAsyncService<IFunctionData, object, IEnumerable<KeyDescriptionTuple>>
    {
    }
}
