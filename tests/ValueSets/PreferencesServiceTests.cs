/*
 * Checks that the preferences service writes its XML file and reads it back under a per-test
 * XDG_CONFIG_HOME. The constructor saves the variable's old value, points the variable at a fresh
 * temp folder, and registers PreferencesData as the singleton the service works on. Dispose puts
 * the saved value back. SettingFile rebuilds the expected path from the current variable.
 */
using System;
using System.IO;
using Talrotro.FunctionBuilder.Common.Data;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Services.Preferences;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.ValueSets
{
    public class PreferencesServiceTests : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so this captures the value before
        /// it is overridden.
        /// </summary>
        private readonly string _configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly PreferencesService _service;

        public PreferencesServiceTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "fb-tests-" + Guid.NewGuid().ToString("N")));
            var container = new UnityContainer().RegisterType<IFbLogger, FbLogger>();
            container.RegisterSingleton<IPreferencesData, PreferencesData>();
            _service = container.Resolve<PreferencesService>();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
        }

        private static string SettingFile
        {
            get { return Path.Combine(Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), "Talrotro", "FunctionBuilder", "FunctionBuilderPreferences.xml"); }
        }

        [Fact]
        public void PreferencesAreWrittenAsXmlRaisingTheEventAndReadBack()
        {
            var raised = 0;
            _service.PreferencesUpdated += (sender, args) => raised++;

            _service.WritePreferences();
            _service.ReadPreferences();

            // Exactly one PreferencesUpdated event is expected across the write and the read
            // together.
            Assert.Equal(1, raised);
            Assert.Contains("<PreferencesData", File.ReadAllText(SettingFile));
            Assert.Contains(LogCapture.Logs, l => l.StartsWith("Info") && l.Contains("Read Preferences OK."));
        }

        [Fact]
        public void AFailedReadIsLogged()
        {
            // Nothing has written to this folder yet in this test, so it must be created first.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFile));
            File.WriteAllText(SettingFile, "not xml");

            // The test expects a read of non-XML content to be logged, not thrown; a thrown
            // exception would fail the test here.
            _service.ReadPreferences();

            Assert.Contains(LogCapture.Logs, l => l.StartsWith("Error") && l.Contains("Can't read preferences"));
        }
    }
}
