using System;
using System.IO;
using System.Xml.Serialization;
using Unity;

using Talrotro.FunctionBuilder.Common.Data;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.Util;

namespace Talrotro.FunctionBuilder.Services.Preferences
{
    /// <summary>
    /// Service to provide access to preferences
    /// </summary>
    public class PreferencesService : IPreferencesService
    {
        /// <summary>
        /// The logger
        /// </summary>
        [Dependency]
        public IFbLogger Logger { get; set; }

        /// <summary>
        /// The preferences
        /// </summary>
        [Dependency]
        public IPreferencesData Preferences { get; set; }

        /// <summary>
        /// The event indicating that the preferences have been updated
        /// </summary>
        public event EventHandler PreferencesUpdated;

        /// <summary>
        /// Reads the preferences from the settings file
        /// </summary>
        public void ReadPreferences()
        {
            // Any failure to read or parse is logged and swallowed, so the current Preferences
            // object keeps whatever values it already held.
            try
            {
                using (StringReader sr = new StringReader(GetSetting().Value))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(PreferencesData));
                    // The "as" cast yields null if the stored XML root is not PreferencesData, and
                    // GetValuesFrom then receives that null.
                    PreferencesData pd = xs.Deserialize(sr) as PreferencesData;

                    ((PreferencesData)Preferences).GetValuesFrom(pd);

                    // Values are copied into the injected instance rather than replacing it, so
                    // every holder of the IPreferencesData reference sees the new values.
                    Logger.GetLogger(this).Info("Read Preferences OK.");
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger(this).ErrorException("Can't read preferences", e);
            }
        }

        /// <summary>
        /// Writes the preferences to the settings file
        /// </summary>
        public void WritePreferences()
        {
            // Serialization or setting-store errors are logged and swallowed, and in that case
            // PreferencesUpdated is not raised.
            try
            {
                using (StringWriter sw = new StringWriter())
                {
                    // The injected Preferences must be a PreferencesData; any other implementation
                    // makes this cast throw, which the catch below logs.
                    XmlSerializer xs = new XmlSerializer(typeof(PreferencesData));
                    xs.Serialize(sw, (PreferencesData)Preferences);
                    sw.Flush();

                    // The setting is written before the event is raised, so handlers that read the
                    // setting back see the new XML.
                    GetSetting().Value = sw.ToString();
                    OnPreferencesUpdated();

                    Logger.GetLogger(this).Info("Wrote Preferences OK.");
                }
            }
            catch (Exception e)
            {
                Logger.GetLogger(this).ErrorException("Can't write preferences", e);
            }
        }

        /// <summary>
        /// Winn return the applicable setting
        /// </summary>
        /// <returns>the setting</returns>
        private ISetting<string> GetSetting()
        {
            return RegistrySettings.FunctionBuilderPreferences;
        }

        /// <summary>
        /// Report that the preferences have been updated
        /// </summary>
        private void OnPreferencesUpdated()
        {
            // Copying the delegate first means a handler that unsubscribes between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = PreferencesUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
