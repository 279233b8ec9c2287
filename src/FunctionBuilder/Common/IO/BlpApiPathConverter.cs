using System;
using System.Collections.Generic;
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

        private static readonly Dictionary<string, Environment.SpecialFolder> UserFolders =
            new Dictionary<string, Environment.SpecialFolder>(StringComparer.OrdinalIgnoreCase)
            {
                { "LocalAppData", Environment.SpecialFolder.LocalApplicationData }
            };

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
            Environment.SpecialFolder folder;

            if (string.IsNullOrEmpty(value) && UserFolders.TryGetValue(name, out folder))
            {
                value = Environment.GetFolderPath(folder, Environment.SpecialFolderOption.DoNotVerify);
            }

            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
