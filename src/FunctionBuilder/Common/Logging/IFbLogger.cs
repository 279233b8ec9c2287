using NLog;

namespace Talrotro.FunctionBuilder.Common.Logging
{
    /// <summary>
    /// Hands out the NLog loggers that the services write to.
    /// </summary>
    public interface IFbLogger
    {
        /// <summary>
        /// The logger named after the calling class.
        /// </summary>
        Logger GetCurrentClassLogger();

        /// <summary>
        /// The logger named after the class of the given object.
        /// </summary>
        Logger GetLogger(object owner);
    }
}
