using System;
using System.Linq;

namespace Talrotro.FunctionBuilder.Common.Helpers
{
    /// <summary>
    /// Normalises a security name before it is sent to the terminal: blanks are trimmed and
    /// collapsed, and a trailing yellow key (market sector) takes its canonical spelling, so
    /// "ibm  us equity " becomes "ibm us Equity".
    /// </summary>
    public static class YellowKeyHelper
    {
        private static readonly string[] YellowKeys =
            { "Govt", "Corp", "Mtge", "M-Mkt", "Muni", "Pfd", "Equity", "Comdty", "Index", "Curncy" };

        public static string FixYellowKey(string security)
        {
            if (string.IsNullOrWhiteSpace(security))
            {
                return string.Empty;
            }

            var words = security.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            var last = words.Length - 1;
            var yellowKey = YellowKeys.FirstOrDefault(k => string.Equals(k, words[last], StringComparison.OrdinalIgnoreCase));

            if (last > 0 && yellowKey != null)
            {
                words[last] = yellowKey;
            }

            return string.Join(" ", words);
        }
    }
}
