// Stand-in for the terminal's registry settings (Talrotro.Util.RegistrySettings). There is no
// registry here: each setting is kept in a file in the user's folder.
using System;
using System.IO;

namespace Talrotro.Util
{
    public static class RegistrySettings
    {
        public static ISetting<string> FunctionBuilderPreferences
        {
            get { return new FileSetting("FunctionBuilderPreferences.xml"); }
        }

        /// <summary>
        /// A setting kept in the file of that name in ~/.config/Talrotro/FunctionBuilder (the
        /// user's application data folder); null while the file does not exist.
        /// </summary>
        private class FileSetting : ISetting<string>
        {
            private readonly string _path;

            public FileSetting(string fileName)
            {
                _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Talrotro", "FunctionBuilder", fileName);
            }

            public string Value
            {
                get { return File.Exists(_path) ? File.ReadAllText(_path) : null; }
                set
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_path));
                    File.WriteAllText(_path, value);
                }
            }
        }
    }
}
