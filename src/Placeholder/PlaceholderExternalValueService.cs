using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Timers = System.Timers;

using Talrotro.FunctionBuilder.Common.Data;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Services.FunctionDataResolver;

using NLog;
using Talrotro.FunctionBuilder.Common;

namespace Talrotro.FunctionBuilder.Services.Placeholder
{
    /// <summary>
    /// Stands in for a real resolver: each value is resolved on a timer thread after a random short
    /// delay.
    /// </summary>
    public class PlaceholderExternalValueService : IExternalValueService, IParameterExternalValueResolver
    {
        private Random _random = new Random();

        /// <summary>
        /// Resolves a collection of unresolved external values asynchronously
        /// Only unresolved and unprocessed external values (where loaded = false) are actually resolved
        /// The resolution may take several seconds
        /// </summary>
        /// <param name="externalValues">the collection of unresolved but unprocessed external values</param>
        /// <returns>the collection of resolved external values or the collection of unchanged external values on error</returns>
        public Task<IEnumerable<ExternalValue>> GetExternalValueAsync(IEnumerable<ExternalValue> externalValues)
        {
            // The task completes from the timer callback, not from this method, so callers must
            // await it rather than reading results synchronously.
            TaskCompletionSource<IEnumerable<ExternalValue>> tcs = new TaskCompletionSource<IEnumerable<ExternalValue>>();

            try
            {
                // schedule a timer to process the replacement after between 10 and 400 millis
                System.Timers.Timer timer = new System.Timers.Timer(_random.Next(10, 400)) { AutoReset = false };
                // Materialized once, so the callback works on a fixed snapshot of the input even
                // if the source sequence changes later.
                var evs = externalValues.ToList();

                timer.Elapsed += (sender, args) =>
                {
                    timer.Dispose();
                    evs.ForEach(ev =>
                    {
                        // A null text becomes "NULL", a literal gets "_R" appended (for example
                        // "abc" becomes "abc_R"), and anything else keeps its text unchanged.
                        ev.ResolvedValue = ev.TextValue == null
                                               ? "NULL"
                                               : ev.IsValueLiteral ? ev.TextValue + "_R" : ev.TextValue;
                    });
                    // The resolved items are the same objects that were passed in, mutated in
                    // place, so callers holding them see ResolvedValue change.
                    tcs.SetResult(evs); /// note a new list to maintain referential immutability
                };

                timer.Start();
            }
            catch (Exception e)
            {
                // Only failures while setting up the timer land here; an exception inside the
                // Elapsed callback is not routed to the task.
                tcs.SetException(e);
            }

            return tcs.Task;
        }

        /// <summary>
        /// Resolves each parameter value through GetExternalValueAsync and waits for the result.
        /// </summary>
        public void ResolveExternalValues(IEnumerable<IParameterValueData> parameterValueDatas)
        {
            var pvds = parameterValueDatas.ToList();
            var resolved = GetExternalValueAsync(pvds.Select(pvd => new ExternalValue { TextValue = pvd.StringValue, IsValueLiteral = pvd.IsValueLiteral })).Result.ToList();

            for (int i = 0; i < pvds.Count; i++)
            {
                pvds[i].ExternalValue = new[] { resolved[i].ResolvedValue };
            }
        }

    }
}
