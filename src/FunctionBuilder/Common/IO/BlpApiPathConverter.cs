using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Talrotro.FunctionBuilder.Common.IO
{
    /// <summary>
    /// Turns a configured path, such as "%LocalAppData%\Talrotro\bxla\file.tbl", into one that
    /// this machine opens: environment variables are expanded and backslashes become the
    /// machine's directory separator. Where LocalAppData is not set, as on Linux, the user's
    /// local application data folder stands in for it.
    /// </summary>
    public class BlpApiPathConverter
    {
        public static readonly BlpApiPathConverter SharedInstance = new BlpApiPathConverter();

        private static readonly Regex Variable = new Regex("%([^%]+)%");

        /// <summary>
        /// Null or empty passes through. Any other variable that is not set is left as it stands.
        /// </summary>
        public string ConvertPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            var expanded = Variable.Replace(path, m => ExpandVariable(m.Groups[1].Value) ?? m.Value);

            return expanded.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static string ExpandVariable(string name)
        {
            var value = Environment.GetEnvironmentVariable(name);

            if (string.IsNullOrEmpty(value) && string.Equals(name, "LocalAppData", StringComparison.OrdinalIgnoreCase))
            {
                value = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
            }

            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
