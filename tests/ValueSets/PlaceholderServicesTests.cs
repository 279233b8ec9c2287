/*
 * Checks placeholder services that make suggestions from the text they are given, so counts and
 * names depend on that text alone. Function builds function data with one parameter value and an
 * optional current parameter value. The container registers nothing and builds the placeholder
 * classes directly.
 */
using System.Linq;
using Talrotro.FunctionBuilder.Common.Data;
using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Services.Placeholder;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.ValueSets
{
    public class PlaceholderServicesTests
    {
        private readonly IUnityContainer _container = new UnityContainer();

        private static FunctionData Function(string parameterId, string value, string currentValue = null)
        {
            var functionData = new FunctionData { CurrentParameterValue = currentValue };
            functionData.Parameters[new ParameterMetadata { Id = parameterId }] = new ParameterData(new ParameterValueData { StringValue = value });
            return functionData;
        }

        [Fact]
        public void SecuritySuggestionsComeFromTheSecurityParameterAsManyAsItsLengthSays()
        {
            var service = _container.Resolve<PlaceholderSecurityService>();

            // One character gives 100 suggestions, while the full "IBM US Equity" gives 1, so
            // longer text is expected to yield fewer suggestions.
            Assert.Equal(100, service.GetValuesOfSet(Function("Security", "I")).Count());
            // Picking positions 0 and 24 shows that names are built from the trimmed text plus an
            // index.
            Assert.Equal(new[] { "IBM_0", "IBM_24" }, service.GetValuesOfSet(Function("Security", "  IBM")).Select(v => v.DisplayName).Where((v, i) => i == 0 || i == 24));
            Assert.Single(service.GetValuesOfSet(Function("Security", "IBM US Equity")));
            // Only a parameter with id Security is read, so the same text under Ticker gives
            // nothing.
            Assert.Empty(service.GetValuesOfSet(Function("Ticker", "IBM")));
        }

        [Fact]
        public void FieldSuggestionsComeFromTheCurrentValueAndAreCachedPerSearchText()
        {
            var service = _container.Resolve<PlaceholderFieldsService>();

            var first = service.GetValuesOfSet(Function("Fields", null, "ab")).ToList();
            var again = service.GetValuesOfSet(Function("Fields", null, "ab"));

            Assert.Equal(50, first.Count);
            // The same search text returns the same instance, so results are cached per text.
            Assert.Same(again, service.GetValuesOfSet(Function("Fields", null, "ab")));
            Assert.Equal(6, service.GetValuesOfSet(Function("Fields", null, "abcde")).Count());
            // The unmaterialised "ab" result still counts 50 after the "abcde" search, so another
            // search does not replace the earlier cached sequence.
            Assert.Equal(50, again.Count());
            // Whitespace-only text gives no suggestions.
            Assert.Empty(service.GetValuesOfSet(Function("Fields", null, "   ")));
        }

        [Fact]
        public void TaskFieldSuggestionsComeFromTheCurrentValue()
        {
            var service = _container.Resolve<PlaceholderTaskFieldsService>();

            Assert.Equal(12, service.GetValuesOfSet(Function("Fields", null, "abcd")).Result.Count());
            Assert.Equal("abcd_0 Short desc", service.GetValuesOfSet(Function("Fields", null, "abcd")).Result.First().Description);
            // Null function data is expected to give an empty result rather than an exception.
            Assert.Empty(service.GetValuesOfSet(null).Result);
        }

        [Fact]
        public void CurveSchemaValuesComeFromTheObjectIdAndTheCacheResetsWithoutOne()
        {
            var service = _container.Resolve<PlaceholderCurveSchemaService>();

            var values = service.GetValuesOfSet(Function("ObjectID", "C1"));
            // "C1" yields C1_0 to C1_9, in order.
            Assert.Equal(Enumerable.Range(0, 10).Select(i => "C1_" + i), values.Select(v => v.DisplayName));
            Assert.Empty(service.GetValuesOfSet(Function("Security", "IBM")));
            // The earlier sequence still counts 10 after the call without an ObjectID, so
            // resetting the cache does not change sequences already handed out.
            Assert.Equal(10, values.Count());
        }

        [Fact]
        public void ExternalValuesAreResolvedAfterAShortDelay()
        {
            var service = _container.Resolve<PlaceholderExternalValueService>();

            var resolved = service.GetExternalValueAsync(new[]
            {
                new ExternalValue { TextValue = "A1", IsValueLiteral = true },
                new ExternalValue { TextValue = "=A1" },
                new ExternalValue()
            }).Result;

            // Only the literal is resolved ("A1" to "A1_R"). The non-literal comes back as its
            // text, and an empty value comes back as "NULL". Result waits out the delay.
            Assert.Equal(new[] { "A1_R", "=A1", "NULL" }, resolved.Select(v => v.ResolvedValue));
        }
    }
}
