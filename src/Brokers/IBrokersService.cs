/*
 * Contract for listing brokers asynchronously as key/description pairs.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using System.Threading.Tasks;

namespace Talrotro.FunctionBuilder.Services.Brokers
{
    public interface IBrokersService
    {
        /// <summary>
        /// functionData defaults to null, so callers may ask without any function context.
        /// </summary>
        Task<IEnumerable<KeyDescriptionTuple>> GetBrokers(IFunctionData functionData = null);
    }
}
