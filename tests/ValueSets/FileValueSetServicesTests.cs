/*
 * Checks services that turn text files into value sets. Calendar and currency codes come from
 * comma-separated files whose path is given to the constructor. Realtime fields come from a
 * pipe-separated per-user file under LocalAppData, with a configured file as fallback. Each test
 * instance creates a fresh temp folder containing Talrotro/bxla and points LocalAppData at it, so
 * the per-user file is written there. Results are compared as "code=description" strings, and
 * errors are looked up in LogCapture's log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NLog;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Services.Metadata;
using Unity;
using Unity.Resolution;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.ValueSets
{
    public class FileValueSetServicesTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "fb-tests-" + Guid.NewGuid().ToString("N"));
        private readonly IUnityContainer _container = new UnityContainer().RegisterType<IFbLogger, FbLogger>();

        public FileValueSetServicesTests()
        {
            // Creates the nested folder that the per-user realtime file is written into.
            Directory.CreateDirectory(Path.Combine(_folder, "Talrotro", "bxla"));
            Environment.SetEnvironmentVariable("LocalAppData", _folder);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("LocalAppData", null);
        }

        /// <summary>
        /// Takes a name relative to the test folder and returns the full path for handing to a
        /// service.
        /// </summary>
        private string Write(string name, params string[] lines)
        {
            var path = Path.Combine(_folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private static string[] Values(IEnumerable<IParameterValueMember<string>> members)
        {
            // The cast fails if a service returns members of another IParameterValueMember
            // implementation.
            return members.Cast<ParameterValueMember<string>>().Select(m => m.PrimaryValue + "=" + m.ShortDescription).ToArray();
        }

        private T Resolve<T>(string parameter, string path)
        {
            // Unity matches a ParameterOverride by parameter name, so the strings passed in must
            // be the constructor's parameter names.
            return _container.Resolve<T>(new ParameterOverride(parameter, path));
        }

        [Fact]
        public void CalendarCodesAreReadOnceSkippingCommentsAndBlankLines()
        {
            // The comment line and blank line are skipped, and the leading spaces of "  US" are
            // trimmed.
            var path = Write("calendars.txt", "# code,description", "", "  US,United States", "GB,United Kingdom");
            var service = Resolve<CalendarCodesFromFileService>("calendarCodesFilePath", path);

            var first = service.GetValuesOfSet();
            // The file is rewritten after the first read. The unchanged result, and the same
            // instance on the next call, show that the file is read only once.
            File.WriteAllLines(path, new[] { "JN,Japan" });

            Assert.Equal(new[] { "US=United States", "GB=United Kingdom" }, Values(first));
            Assert.Same(first, service.GetValuesOfSet());
        }

        [Fact]
        public void CurrencyCodesTakeTheFourthColumnAsCodeAndTheThirdAsDescription()
        {
            // Code is the fourth column and description the third, so "1,x,US DOLLAR,USD" becomes
            // USD=US DOLLAR.
            var path = Write("currencies.txt", "# a,b,description,code", "1,x,US DOLLAR,USD", "2,y,EURO,EUR");

            Assert.Equal(new[] { "USD=US DOLLAR", "EUR=EURO" }, Values(Resolve<CurrencyCodesFromFileService>("currencyCodesFilePath", path).GetValuesOfSet()));
        }

        [Fact]
        public void AnIllFormedLineAbortsTheCalendarAndCurrencyReadsEachTime()
        {
            // "GB" and "EUR" each have a single field, which makes them ill-formed for their
            // format.
            var calendars = Resolve<CalendarCodesFromFileService>("calendarCodesFilePath", Write("calendars.txt", "US,United States", "GB"));
            var currencies = Resolve<CurrencyCodesFromFileService>("currencyCodesFilePath", Write("currencies.txt", "1,x,US DOLLAR,USD", "EUR"));

            Assert.Throws<FileLoadException>(() => calendars.GetValuesOfSet());
            Assert.Throws<FileLoadException>(() => currencies.GetValuesOfSet());
            // Repeating both calls shows that a failed read is not cached: each call reads the
            // file again and throws again.
            Assert.Throws<FileLoadException>(() => calendars.GetValuesOfSet());
            Assert.Throws<FileLoadException>(() => currencies.GetValuesOfSet());
        }

        [Fact]
        public void AMissingFileIsLoggedAndGivesAnEmptySet()
        {
            var missing = Path.Combine(_folder, "none.txt");

            Assert.Empty(Resolve<CalendarCodesFromFileService>("calendarCodesFilePath", missing).GetValuesOfSet());
            Assert.Empty(Resolve<CurrencyCodesFromFileService>("currencyCodesFilePath", missing).GetValuesOfSet());
            // Exactly two errors contain this path, one per service. The count stays exact despite
            // the shared log because the folder name is unique.
            Assert.Equal(2, LogCapture.Logs.Count(l => l.StartsWith("Error") && l.Contains(missing)));
        }

        [Fact]
        public void RealtimeFieldsComeFromThePerUserFileSkippingIllFormedLines()
        {
            // Here the third field is the code and the second the description. Unlike in the
            // calendar file, "bad|line" is logged and skipped instead of aborting the read.
            Write(@"Talrotro/bxla/bbfieldsrt.tbl", "# id|description|field|x|y", "1|Last price|LAST_PRICE|x|y", "bad|line", "2|Bid|BID|x|y");
            // The fallback holds ASK, which the expected result lacks, so the fallback is not used
            // when the per-user file yields entries.
            var obsolescent = Write("old.tbl", "1|Ask|ASK|x|y");

            var fields = Resolve<RealtimeFieldsFromFileService>("obsolescentRealtimeFieldsFilePath", obsolescent).GetValuesOfSet();

            Assert.Equal(new[] { "LAST_PRICE=Last price", "BID=Bid" }, Values(fields));
            Assert.Contains(LogCapture.Logs, l => l.StartsWith("Error") && l.Contains("'bad|line' is ill-formed"));
        }

        [Fact]
        public void ASecondCallerWaitsUntilTheRealtimeFieldsAreRead()
        {
            // The ill-formed line makes the service log during the read, which triggers the
            // callback below.
            Write(@"Talrotro/bxla/bbfieldsrt.tbl", "1|Last price|LAST_PRICE|x|y", "bad|line", "2|Bid|BID|x|y");
            var service = Resolve<RealtimeFieldsFromFileService>("obsolescentRealtimeFieldsFilePath", Write("old.tbl"));
            // Stays null until the callback runs; if it never runs, second.Result throws and the
            // test fails.
            Task<string[]> second = null;
            service.Logger = new CallingLogger(() =>
            {
                second = Task.Run(() => Values(service.GetValuesOfSet()));
                // The bounded wait lets the first read continue. If the second caller is blocked
                // on the first, this times out, the first read completes, and the second then
                // returns the full list.
                second.Wait(500);
            });

            service.GetValuesOfSet();

            Assert.Equal(new[] { "LAST_PRICE=Last price", "BID=Bid" }, second.Result);
        }

        /// <summary>
        /// Runs an action when the service asks for its logger, which it does while reading.
        /// </summary>
        private class CallingLogger : IFbLogger
        {
            private readonly Action _action;

            public CallingLogger(Action action)
            {
                _action = action;
            }

            public Logger GetCurrentClassLogger()
            {
                return LogManager.GetCurrentClassLogger();
            }

            public Logger GetLogger(object owner)
            {
                // The action runs before the logger is returned, so the service's read is held at
                // this point until the action finishes.
                _action();
                return LogManager.GetCurrentClassLogger();
            }
        }

        [Fact]
        public void RealtimeFieldsFallBackToTheConfiguredFileWhenThePerUserFileGivesNothing()
        {
            Write("old.tbl", "1|Ask|ASK|x|y");

            // The per-user file was never written, so the result must come from the fallback path.
            // The test expects the service to expand %LocalAppData% to the test folder.
            var fields = Resolve<RealtimeFieldsFromFileService>("obsolescentRealtimeFieldsFilePath", @"%LocalAppData%\old.tbl").GetValuesOfSet();

            Assert.Equal(new[] { "ASK=Ask" }, Values(fields));
        }
    }
}
