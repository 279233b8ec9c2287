namespace Talrotro.FunctionBuilder.Common.Data
{
    /// <summary>
    /// The user's function builder preferences.
    /// </summary>
    public interface IPreferencesData
    {
    }
}
