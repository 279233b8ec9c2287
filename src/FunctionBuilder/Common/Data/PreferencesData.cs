namespace Talrotro.FunctionBuilder.Common.Data
{
    /// <summary>
    /// The preferences as they are stored, XML-serialised, in the FunctionBuilderPreferences
    /// setting. It holds no preference yet: no service names one.
    /// </summary>
    public class PreferencesData : IPreferencesData
    {
        /// <summary>
        /// Copies the stored values of another instance into this one. Null copies nothing.
        /// </summary>
        public void GetValuesFrom(PreferencesData other)
        {
        }
    }
}
