// Stand-in for the terminal's API service (Talrotro.ApiService.ApiJsonService), which sends a
// request to Host:Port and hands back the JSON answer. There is no terminal here: the answer comes
// from the data file <operation>.json in the folder that TALROTRO_API_SERVICE_DATA names
// (by default the data/ApiService folder beside this assembly). The file lists request element
// values and their answers (values compare ignoring case, as security names do); a request that
// no entry matches gets an empty answer, and a missing file fails the task as an unreachable
// service would.
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Talrotrolp.Blpapi;

namespace Talrotro.ApiService
{
    public class ApiJsonService
    {
        public string Host { get; set; }

        public int Port { get; set; }

        public string ServiceUri { get; set; }

        public Task<JToken> GetResponseAsJson(string operation, Action<Request> fillRequest)
        {
            return Task.Run(() =>
            {
                var request = new Request();
                fillRequest(request);

                var entries = JArray.Parse(File.ReadAllText(Path.Combine(DataFolder(), operation + ".json")));
                var answer = entries.FirstOrDefault(e => request.Elements.All(el => string.Equals((string)e["request"]?[el.Name], el.Value, StringComparison.OrdinalIgnoreCase)));

                return answer?["response"] ?? new JObject();
            });
        }

        private static string DataFolder()
        {
            return Environment.GetEnvironmentVariable("TALROTRO_API_SERVICE_DATA") ??
                   Path.Combine(Path.GetDirectoryName(typeof(ApiJsonService).Assembly.Location), "data", "ApiService");
        }
    }
}
