/*
 * Contract for reading and writing preferences, which are exposed through Preferences, with a
 * PreferencesUpdated event for listeners.
 */
using System;
using Talrotro.FunctionBuilder.Common.Data;

namespace Talrotro.FunctionBuilder.Services.Preferences
{
    public interface IPreferencesService
    {
        event EventHandler PreferencesUpdated;
        IPreferencesData Preferences { get; }
        void ReadPreferences();
        void WritePreferences();
    }
}
