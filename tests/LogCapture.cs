using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Talrotro.FunctionBuilder.Services.Tests
{
    /// <summary>
    /// Routes every NLog entry of the test run to memory from the start, so a test can see what
    /// was logged.
    /// </summary>
    public static class LogCapture
    {
        private static MemoryTarget Target;

        [ModuleInitializer]
        internal static void Start()
        {
            Target = Create();
        }

        public static IList<string> Logs
        {
            get { return Target.Logs; }
        }

        private static MemoryTarget Create()
        {
            var target = new MemoryTarget { Layout = "${level}|${logger}|${message}|${exception}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(target);
            LogManager.Configuration = config;
            return target;
        }
    }
}
