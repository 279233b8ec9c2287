/*
 * Sets ExternalValue on each literal parameter value whose string the parser recognises as an
 * external reference. Hits come from a dictionary keyed by that string. The rest go in one batch
 * to a resolver taken from the container, and non-empty results are then cached. One lock object
 * guards every cache access, but the remote query runs outside it, so two concurrent calls may
 * resolve the same reference and the later write wins. DropCache makes every reference resolve
 * again on its next use.
 */
using Talrotro.FunctionBuilder.Common.ExtensionMethods;
using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Parsers;
using Unity;
using System.Collections.Generic;
using System.Linq;

namespace Talrotro.FunctionBuilder.Services.FunctionDataResolver
{
    public class FunctionDataResolverService : IFunctionDataResolverService
    {
        /// <summary>
        /// The resolver is taken from this container on each call that has uncached references, so
        /// no resolver instance is kept between calls.
        /// </summary>
        [Dependency]
        public IUnityContainer Container { get; set; }

        [Dependency]
        public IExternalValueReferenceParser ExternalValueReferenceParser { get; set; }

        public void DropCache()
        {
            lock (_syncObject)
            {
                _cache.Clear();
            }
        }

        public void ResolveExternalValues(FunctionData functionData)
        {
            // Values from all parameters are flattened into one list. Non-literal values, and
            // literals the parser does not flag, are left untouched.
            var parameterValueDataInvolved =
                functionData.Parameters.Values.SelectMany(p => p.Values).Where(pvd => pvd.IsValueLiteral && ExternalValueReferenceParser.GetIsExternalValueReference(pvd.StringValue)).ToList();

            List<IParameterValueData> parameterValueDataToQueryRemotely = null;

            lock (_syncObject)
            {
                var parameterValueDataInCache =
                    parameterValueDataInvolved.Where(pvd => _cache.ContainsKey(pvd.StringValue)).ToList();

                parameterValueDataInCache.ForEach(pvd =>
                {
                    string[] cachedValue;
                    if (_cache.TryGetValue(pvd.StringValue, out cachedValue))
                        pvd.ExternalValue = cachedValue;
                });

                // Except yields distinct items, so a value object listed twice is sent to the
                // resolver only once.
                parameterValueDataToQueryRemotely = parameterValueDataInvolved.Except(parameterValueDataInCache).ToList();
            }

            if (parameterValueDataToQueryRemotely.Any())
            {
                var resolverCommand = Container.Resolve<IParameterExternalValueResolver>();

                resolverCommand.ResolveExternalValues(parameterValueDataToQueryRemotely);

                // Store any valid external symbols to cache
                parameterValueDataToQueryRemotely.Where(pvd => pvd.ExternalValue != null && pvd.ExternalValue.Any())
                                      .ToList().ForEach(pvd =>
                                      {
                                          // Remove before Add keeps Add from throwing when another
                                          // call cached the same key while this one was querying.
                                          // Null or empty results are never stored, so they are
                                          // queried again on the next call.
                                          lock (_syncObject)
                                          {
                                              if (_cache.ContainsKey(pvd.StringValue))
                                                  _cache.Remove(pvd.StringValue);
                                              _cache.Add(pvd.StringValue, pvd.ExternalValue);
                                          }
                                      });
            }

            parameterValueDataInvolved.Where(pvd => pvd.ExternalValue != null && pvd.ExternalValue.Any() && 
                                                   (pvd.ExternalValue.First() != pvd.StringValue || pvd.ExternalValue.Length > 1))
                                       .ForEach(pvd =>
                                       {
                                           var externalValue = string.Join(", ", pvd.ExternalValue);
                                       });

        }

        private object _syncObject = new object();

        private Dictionary<string, string[]> _cache = new Dictionary<string, string[]>();
    }
}
