/*
 * Checks how the dynamic parameter service merges a function's static parameters with definitions
 * read from the JSON file that FXTOOLKIT_PARAMETERS_FILE names. The JSON groups definitions under
 * a service-type key, and DynamicParameterServiceType selects the key. GetParameterMetadata
 * rewrites the passed FunctionMetadata's parameter list in place, and the tests inspect that list
 * afterwards. Serve rewrites the file, so a test can change the definitions midway to see whether
 * the service reads them again or reuses an earlier result.
 */
using System;
using System.IO;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Enumerations;
using Talrotro.FunctionBuilder.Services.DynamicParameter;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.FunctionDataServices
{
    public class DynamicParameterServiceTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own file name, so the Serve calls of one test never change
        /// another's definitions.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), "fb-tests-" + Guid.NewGuid().ToString("N") + ".json");
        private readonly DynamicParameterService _service;

        public DynamicParameterServiceTests()
        {
            // The dynamic "output" differs from the static "Output" only in case, which lets the
            // tests show a parameter present on both sides being merged into one entry instead of
            // appearing twice.
            Serve(@"{
              ""FxForward"": [
                { ""Name"": ""output"", ""Description"": ""Dynamic output"", ""ParameterDataType"": ""String"", ""IsMultipleValue"": true,
                  ""Values"": [ { ""Name"": ""Outright"", ""Description"": ""Outright rate"" }, { ""Name"": ""Bid"", ""Description"": ""Bid rate"" } ] },
                { ""Name"": ""Tenor"", ""Description"": ""Tenor"", ""ParameterDataType"": ""String"" },
                { ""Name"": ""ValueDate"", ""Description"": ""Value date"", ""ParameterDataType"": ""Date"" },
                { ""Name"": ""IncludeWeekends"", ""Description"": ""Weekends"", ""ParameterDataType"": ""Boolean"" },
                { ""Name"": ""Amount"", ""Description"": ""Amount"", ""ParameterDataType"": ""Double"" } ],
              ""FxSwap"": [
                { ""Name"": ""NearTenor"", ""ParameterDataType"": ""String"" }, { ""Name"": ""FarDate"", ""ParameterDataType"": ""Date"" },
                { ""Name"": ""Points"", ""ParameterDataType"": ""Double"" }, { ""Name"": ""Tenor"", ""ParameterDataType"": ""String"" } ] }");
            Environment.SetEnvironmentVariable("FXTOOLKIT_PARAMETERS_FILE", _file);

            var container = new UnityContainer().RegisterType<IFbLogger, FbLogger>();
            // Registering the container as its own IUnityContainer means anything resolved that
            // asks for a container receives this one.
            container.RegisterInstance<IUnityContainer>(container);
            _service = container.Resolve<DynamicParameterService>();
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FXTOOLKIT_PARAMETERS_FILE", null);
        }

        private void Serve(string json)
        {
            File.WriteAllText(_file, json);
        }

        /// <summary>
        /// Security and Currency are mandatory, while Output is optional and carries static
        /// attributes (description, MaxValueCount 3, type String) that a merge is expected to keep.
        /// </summary>
        private static FunctionMetadata Function(string id)
        {
            var function = new FunctionMetadata { Id = id };
            function.Parameters.Add(new ParameterMetadata { Id = "Security", IsMandatory = true });
            function.Parameters.Add(new ParameterMetadata { Id = "Output", ShortDescription = "Static output", MaxValueCount = 3, BbParameterDataType = "String" });
            function.Parameters.Add(new ParameterMetadata { Id = "Currency", IsMandatory = true });
            return function;
        }

        [Fact]
        public void StaticAndDynamicParametersAreMergedFilteredAndOrdered()
        {
            var function = Function("BFxForward");
            _service.DynamicParameterServiceType = DynamicParameterServicesEnum.FxForward;

            _service.GetParameterMetadata(function, null);

            // The mandatory statics stay first, in their own order. The rest are expected in
            // case-insensitive id order: Amount, IncludeWeekends, output, ValueDate. An ordinal
            // sort would put lowercase "output" after "ValueDate", since 'o' > 'V'. Tenor,
            // although defined for FxForward, is expected to be left out.
            Assert.Equal(new[] { "Security", "Currency", "Amount", "IncludeWeekends", "output", "ValueDate" }, function.Parameters.Select(p => p.Id));
            var output = function.Parameters[4];
            Assert.True(output.IsDynamic);
            // 3u is needed because Assert.Equal compares boxed values, and a boxed int 3 does not
            // equal a boxed uint 3.
            Assert.Equal(new object[] { "Static output", 3u, "String", false }, new object[] { output.ShortDescription, output.MaxValueCount, output.BbParameterDataType, output.IsMandatory });
        }

        [Fact]
        public void EachDynamicParameterGetsTheAcceptanceTestsOfItsKind()
        {
            var function = Function("BFxForward");
            _service.GetParameterMetadata(function, null);

            // The casts pin the constraint kind: list and boolean parameters get an in-set
            // constraint, and the date parameter gets ParameterValueConstraintByAnthing. A
            // different kind would throw InvalidCastException.
            var list = (ParameterValueConstraintByInSet<string>)Constraint(function, "output");
            var boolean = (ParameterValueConstraintByInSet<string>)Constraint(function, "IncludeWeekends");
            var date = (ParameterValueConstraintByAnthing<string>)Constraint(function, "ValueDate");

            // The file lists Outright before Bid, so the values are expected sorted by display
            // name.
            Assert.Equal(new[] { "Bid", "Outright" }, list.Values.Select(v => v.DisplayName));
            Assert.Equal(new[] { "T", "F" }, boolean.Values.Cast<ParameterValueMember<string>>().SelectMany(v => v.Synonyms));
            Assert.Equal(KeyDescriptionActionEnum.PickFromCalendar, date.Values.Cast<ParameterValueMember<string>>().First().Action);
            // A Double parameter is expected to have no acceptance tests at all: null, not an
            // empty collection.
            Assert.Null(function.Parameters.Single(p => p.Id == "Amount").AcceptanceTests);
        }

        [Fact]
        public void AStarFilterHidesEveryParameterWithThatPrefix()
        {
            var function = Function("BFxSwap");
            _service.DynamicParameterServiceType = DynamicParameterServicesEnum.FxSwap;

            _service.GetParameterMetadata(function, null);

            // NearTenor and FarDate are expected to be hidden while Tenor stays. The static
            // Output, which has no dynamic twin in FxSwap, is sorted in among Points and Tenor.
            Assert.Equal(new[] { "Security", "Currency", "Output", "Points", "Tenor" }, function.Parameters.Select(p => p.Id));
        }

        [Fact]
        public void TheMergedListIsCachedPerFunctionUntilAPrecedingValueIsGiven()
        {
            _service.GetParameterMetadata(Function("BFxForward"), null);
            // The new file holds only Points, so any later result that still contains Amount must
            // come from a cache.
            Serve(@"{ ""FxForward"": [ { ""Name"": ""Points"", ""ParameterDataType"": ""Double"" } ] }");

            var cached = Function("BFxForward");
            // With the same function id and a null preceding value, the cached list is reused even
            // though the file changed.
            _service.GetParameterMetadata(cached, null);
            var rebuilt = Function("BFxForward");
            // A non-null preceding value forces a fresh read, giving the statics plus Points.
            // Output stays static because it has no twin.
            _service.GetParameterMetadata(rebuilt, "EURUSD Curncy");

            Assert.Contains(cached.Parameters, p => p.Id == "Amount");
            Assert.Equal(new[] { "Security", "Currency", "Output", "Points" }, rebuilt.Parameters.Select(p => p.Id));
        }

        [Fact]
        public void AParameterOnBothSidesKeepsItsStaticAttributesWhenTheSameFunctionIsMergedAgain()
        {
            var function = Function("BFxForward");
            _service.GetParameterMetadata(function, null);

            // Merging the already-merged metadata again, with a value given, must not lose the
            // static attributes that the first merge copied onto "output".
            _service.GetParameterMetadata(function, "EURUSD Curncy");

            Assert.Equal(new[] { "Security", "Currency", "Amount", "IncludeWeekends", "output", "ValueDate" }, function.Parameters.Select(p => p.Id));
            Assert.Equal(new object[] { "Static output", 3u, "String" }, new object[] { function.Parameters[4].ShortDescription, function.Parameters[4].MaxValueCount, function.Parameters[4].BbParameterDataType });
        }

        /// <summary>
        /// Single at each level fails the test if the parameter has more than one acceptance test
        /// or constraint.
        /// </summary>
        private static object Constraint(FunctionMetadata function, string id)
        {
            return function.Parameters.Single(p => p.Id == id).AcceptanceTests.Single().SourceParameterValueConstraints.Single();
        }
    }
}
