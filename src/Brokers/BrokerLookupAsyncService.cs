using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Interfaces;
using Unity;

namespace Talrotro.FunctionBuilder.Services.Brokers
{
    /// <summary>
    /// Service implementing a simple lookup of the list of brokers.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", Justification = "Complicated")]
    public class BrokerLookupAsyncService : IStandardSetProviderAsyncService, IAsyncService<IFunctionData, object, IEnumerable<KeyDescriptionTuple>>
    {
        private IBrokersService _brokersService = new BrokersService();

        /// <summary>
        /// Gets or sets the logger to use.
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        /// <summary>
        /// Begin getting a list of all Brokers
        /// </summary>
        /// <param name="functionData"></param>
        /// <param name="additionalInfo"></param>
        /// <returns></returns>
        public IAsyncResult BeginGetValuesOfSet(IFunctionData functionData, object additionalInfo)
        {
            // The task returned by the brokers service is handed back as the IAsyncResult, so
            // EndGetValuesOfSet can cast it back to the same task type.
            return _brokersService.GetBrokers(functionData);
        }

        /// <summary>
        /// Get the result of a prior call to GetValuesOfSetAsync.
        /// </summary>
        /// <param name="asyncResult"></param>
        /// <returns></returns>
        public IEnumerable<KeyDescriptionTuple> EndGetValuesOfSet(IAsyncResult asyncResult)
        {
            // Any other IAsyncResult is not recognised and yields an empty list rather than an
            // exception.
            var task = asyncResult as Task<IEnumerable<KeyDescriptionTuple>>;
            if (task != null)
            {
                try
                {
                    // Blocks until the lookup finishes; a faulted task rethrows here as an
                    // AggregateException.
                    return task.Result;
                }
                catch (AggregateException ae)
                {
                    // Every inner exception is logged separately so that no failure from the task
                    // is lost.
                    ae.InnerExceptions.ForEach(ex => Logger.GetCurrentClassLogger().ErrorException("BrokerLookupAsyncService error", ex));
                }
                catch (Exception ex)
                {
                    Logger.GetCurrentClassLogger().ErrorException( "BrokerLookupAsyncService error", ex);
                }
            }

            // Failures are logged and swallowed, so callers always get a non-null, possibly empty,
            // sequence.
            return new KeyDescriptionTuple[] { };
        }
    }
}
