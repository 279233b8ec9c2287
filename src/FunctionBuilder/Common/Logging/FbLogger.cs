using System.Diagnostics;
using System.Runtime.CompilerServices;
using NLog;

namespace Talrotro.FunctionBuilder.Common.Logging
{
    /// <summary>
    /// IFbLogger over NLog's LogManager, so the host's NLog configuration decides where the
    /// entries go.
    /// </summary>
    public class FbLogger : IFbLogger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Logger GetCurrentClassLogger()
        {
            var callerType = new StackFrame(1, false).GetMethod()?.DeclaringType;

            // A lambda's method belongs to a compiler-made class nested in the caller's class.
            while (callerType?.DeclaringType != null && callerType.IsDefined(typeof(CompilerGeneratedAttribute), false))
            {
                callerType = callerType.DeclaringType;
            }

            return LogManager.GetLogger(callerType?.FullName ?? typeof(FbLogger).FullName);
        }

        public Logger GetLogger(object owner)
        {
            return LogManager.GetLogger(owner.GetType().FullName);
        }
    }
}
