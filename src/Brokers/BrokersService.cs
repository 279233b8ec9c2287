/*
 * Fetches the broker list for a security from a local API service on a background task and returns
 * it as key/description tuples sorted by broker code. When no security id is given, the first
 * security in the function data is used. The broker whose code matches the current parameter's
 * string value is flagged as an exact match.
 */
using Talrotro.FunctionBuilder.Common.Helpers;
using System;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Data.Interfaces;
using Talrotro.ApiService;
using Talrotrolp.Blpapi;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Talrotro.FunctionBuilder.Services.Brokers
{
    public class BrokersService : IBrokersService
    {
        /// <summary>
        /// Gets a list of all Broker for a specific security.
        /// </summary>
        /// <param name="functionData"></param>
        /// <returns></returns>
        public Task<IEnumerable<KeyDescriptionTuple>> GetBrokers(IFunctionData functionData = null)
        {
            // Stays empty when functionData is null or holds no securities, and the request is
            // still sent with an empty security name.
            var securityId = String.Empty;

            if (functionData != null)
            {
                securityId = functionData.GetSecurities().FirstOrDefault() ?? string.Empty;
            }

            return GetBrokers(securityId, functionData);
        }

        /// <summary>
        /// Gets a list of all Broker for a specific security.
        /// </summary>
        /// <param name="securityId"></param>
        /// <param name="functionData"></param>
        /// <returns></returns>
        public Task<IEnumerable<KeyDescriptionTuple>> GetBrokers(string securityId, IFunctionData functionData = null)
        {
            // The id and function data travel as the task state tuple to GetBrokersFromService on
            // the thread pool. Any exception surfaces only when the task's result is read.
            return Task.Factory.StartNew(GetBrokersFromService, new Tuple<string, IFunctionData>(securityId, functionData));
        }

        private IEnumerable<KeyDescriptionTuple> GetBrokersFromService(object context)
        {
            var getBrokerParmas = context as Tuple<string, IFunctionData>;
            var securityId = getBrokerParmas?.Item1 ?? String.Empty;
            securityId = YellowKeyHelper.FixYellowKey(securityId);

            // Result blocks this background thread until the response arrives. The recursive JSON
            // path yields each element of every brokerpoints array under GetCCBrokerList, and each
            // element's inner brokerpoints object becomes one tuple. ToList materialises the
            // tuples so the exact-match flag set below sticks to the returned items.
            var result = new ApiJsonService { Host = "localhost", Port = 8194, ServiceUri = "//blp/ee_svcv3" }.GetResponseAsJson(
                "GetCCBrokerList",
                req =>
                {
                    req.GetElement("securityname").SetValue(securityId);
                    req.GetElement("brokername").SetValue(String.Empty);
                })
                    .Result
                    .SelectTokens("GetCCBrokerList..brokerpoints[*].brokerpoints")
                    .Select(t => new KeyDescriptionTuple
                    {
                        Key = t["brokercode"].ToString(),
                        Description = t["brokername"].ToString(),
                    })
                    .OrderBy(kdt => kdt.Key)
                    .ToList();
            var fd = getBrokerParmas?.Item2;

            if (fd?.CurrentParameter != null)
            {
                IParameterData param;

                if (fd.Parameters.TryGetValue(fd.CurrentParameter, out param))
                {
                    string pv;

                    if (param.TryGetStringValue(out pv))
                    {
                        // The comparison ignores case, so a parameter value "abcd" marks the
                        // broker keyed "ABCD". Only the first match is flagged.
                        var kdt = result.FirstOrDefault(o => string.Equals(o.Key, pv, StringComparison.InvariantCultureIgnoreCase));

                        if (kdt != null)
                        {
                            kdt.IsExactMatch = true;
                        }
                    }
                }
            }

            return result.AsEnumerable();
        }
    }
}
