/*
 * Exercises two value-set services that answer through a Begin/End pair: a broker lookup read from
 * a JSON answer file, and a group-name service read from the LAUNCHPAD_GROUP_NAMES variable. Each
 * test instance writes its answer file into a fresh temp folder and points
 * TALROTRO_API_SERVICE_DATA at it. Dispose clears both variables, because environment variables
 * are process-wide and would otherwise carry into later tests. Failures are checked through the
 * level-prefixed lines that LogCapture keeps in memory.
 */
using System;
using System.IO;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Services.Brokers;
using Talrotro.FunctionBuilder.Services.TerminalConnect;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.FunctionDataServices
{
    public class BrokerAndGroupServicesTests : IDisposable
    {
        /// <summary>
        /// Only the logger needs a mapping, because the services are concrete classes that Unity
        /// can build without registration.
        /// </summary>
        private readonly IUnityContainer _container = new UnityContainer().RegisterType<IFbLogger, FbLogger>();

        public BrokerAndGroupServicesTests()
        {
            // The "N" format gives a GUID without hyphens, so every test instance gets its own
            // folder.
            var folder = Path.Combine(Path.GetTempPath(), "fb-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Holds one recorded exchange for "IBM US Equity" whose three brokers are not in code
            // order (MSCO, BARC, GSCO), so the sorting can be seen.
            File.WriteAllText(Path.Combine(folder, "GetCCBrokerList.json"), @"[
              { ""request"": { ""securityname"": ""IBM US Equity"", ""brokername"": """" },
                ""response"": { ""GetCCBrokerList"": { ""brokerpoints"": [
                  { ""brokerpoints"": { ""brokercode"": ""MSCO"", ""brokername"": ""MORGAN STANLEY"" } },
                  { ""brokerpoints"": { ""brokercode"": ""BARC"", ""brokername"": ""BARCLAYS"" } },
                  { ""brokerpoints"": { ""brokercode"": ""GSCO"", ""brokername"": ""GOLDMAN SACHS"" } } ] } } } ]");
            Environment.SetEnvironmentVariable("TALROTRO_API_SERVICE_DATA", folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TALROTRO_API_SERVICE_DATA", null);
            Environment.SetEnvironmentVariable("LAUNCHPAD_GROUP_NAMES", null);
        }

        /// <summary>
        /// Builds input with a Security value to look up and a Broker value to flag. The same
        /// brokerParameter object is both the current parameter and the key of its value.
        /// </summary>
        private static FunctionData Function(string security, string broker)
        {
            var brokerParameter = new ParameterMetadata { Id = "Broker" };
            var functionData = new FunctionData { CurrentParameter = brokerParameter };
            functionData.Parameters[new ParameterMetadata { Id = "Security" }] = new ParameterData(new ParameterValueData { StringValue = security });
            functionData.Parameters[brokerParameter] = new ParameterData(new ParameterValueData { StringValue = broker });
            return functionData;
        }

        [Fact]
        public void TheFirstSecuritysBrokersComeSortedWithTheCurrentValueFlagged()
        {
            var service = _container.Resolve<BrokerLookupAsyncService>();

            // Lower case and a doubled space in both inputs still match "IBM US Equity" and
            // "GSCO", so the lookup is expected to ignore case and extra spaces. End is called
            // straight after Begin and waits for the result.
            var brokers = service.EndGetValuesOfSet(service.BeginGetValuesOfSet(Function("ibm  us equity", "gsco"), null)).ToList();

            // The file order MSCO, BARC, GSCO comes back sorted by code.
            Assert.Equal(new[] { "BARC", "GSCO", "MSCO" }, brokers.Select(b => b.Key));
            Assert.Equal("GOLDMAN SACHS", brokers[1].Description);
            // Only GSCO is flagged, since it equals the current value "gsco" apart from case.
            Assert.Equal(new[] { false, true, false }, brokers.Select(b => b.IsExactMatch));
        }

        [Fact]
        public void AnEmptyOrFailedAnswerGivesNoBrokers()
        {
            var service = _container.Resolve<BrokerLookupAsyncService>();

            var unknown = service.EndGetValuesOfSet(service.BeginGetValuesOfSet(Function("AAPL US Equity", "gsco"), null));
            // Pointing at a folder this test never creates turns the next lookup into a logged
            // failure.
            Environment.SetEnvironmentVariable("TALROTRO_API_SERVICE_DATA", Path.Combine(Path.GetTempPath(), "fb-tests-none"));
            var failed = service.EndGetValuesOfSet(service.BeginGetValuesOfSet(Function("IBM US Equity", "gsco"), null));

            Assert.Empty(unknown);
            Assert.Empty(failed);
            Assert.Contains(LogCapture.Logs, l => l.StartsWith("Error") && l.Contains("BrokerLookupAsyncService error"));
        }

        [Fact]
        public void LaunchpadGroupNamesComeFromTheTerminalAndNoneWhenItFails()
        {
            var service = _container.Resolve<LpGroupNameService>();

            // A semicolon-separated list gives one group per entry, in order, and keeps spaces
            // inside a name.
            Environment.SetEnvironmentVariable("LAUNCHPAD_GROUP_NAMES", "Rates;FX Desk");
            var groups = service.EndGetValuesOfSet(service.BeginGetValuesOfSet(null, null));
            // With the variable gone the service fails, and the failure must come back as an empty
            // set plus an error log.
            Environment.SetEnvironmentVariable("LAUNCHPAD_GROUP_NAMES", null);
            var none = service.EndGetValuesOfSet(service.BeginGetValuesOfSet(null, null));

            Assert.Equal(new[] { "Rates", "FX Desk" }, groups.Select(g => g.Key));
            Assert.Empty(none);
            Assert.Contains(LogCapture.Logs, l => l.StartsWith("Error") && l.Contains("LpGroupNameService error"));
        }
    }
}
