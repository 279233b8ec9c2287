/*
 * Tests the fixed-list suggestion services: relational and logical operators, equality values,
 * default values and enumerated field values. None of them reads BQL metadata. The operator and
 * equality lists start with a "Next Param" row that the maximum count does not include. The
 * enumerated values carry no such row.
 */
using System.Collections.Generic;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Services.Bql;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.Bql
{
    public class BqlValueServicesTests
    {
        /// <summary>
        /// A bare container is enough, since no metadata provider is needed here.
        /// </summary>
        private readonly IUnityContainer _container = new UnityContainer();

        [Fact]
        public void RelationalOperatorsAreFilteredByDataTypeAndByPrefixOrDescription()
        {
            var service = _container.Resolve<BqlRelationalOperatorsService>();
            // The field's data type travels in the settings under the key "BqlFieldDataTypeEnum".
            var stringField = new Dictionary<string, object> { { "BqlFieldDataTypeEnum", BqlFieldDataTypeEnum.String } };

            // A string field has only three operators, so limits of 20 and 3 give the same rows.
            Assert.Equal(new[] { "Next Param", "=", "=^", "=~" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 20, stringField)));
            Assert.Equal(new[] { "Next Param", "=", "=^", "=~" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 3, stringField)));
            // With no settings the list is longer than four, as the "><" row below shows, so the
            // limit cuts it after ">=".
            Assert.Equal(new[] { "Next Param", "<", "<=", ">", ">=" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 4, null)));
            // "equal" matches through descriptions, and the data type given as the text "String"
            // acts like the enum value.
            Assert.Equal(new[] { "Next Param", "=", "=~", "=^" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("equal", 20, new Dictionary<string, object> { { "BqlFieldDataTypeEnum", "String" } })));
            Assert.Equal(new[] { "Next Param", ">", ">=", "><" }, BqlMetadataFixture.Keys(service.GetMatchingEntries(">", 20)));
            // For RelativeDate, "<" is followed by "<>" where the unsettled search has "><".
            Assert.Equal(new[] { "Next Param", "<", "<=", "<>" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("<", 20, new Dictionary<string, object> { { "BqlFieldDataTypeEnum", BqlFieldDataTypeEnum.RelativeDate } })));
        }

        [Fact]
        public void ACellReferenceChangesOnlyTheNextParamText()
        {
            var service = _container.Resolve<BqlRelationalOperatorsService>();

            // IsCellReference is expected to change only the first row's display text; the keys
            // are the same as without it.
            var reference = service.GetMatchingEntries("<", 20, new Dictionary<string, object> { { "IsCellReference", true } }).ToList();
            var plain = service.GetMatchingEntries("<", 20).ToList();

            Assert.Equal("Excel reference. Move to the next parameter.", reference[0].DisplayName);
            Assert.Equal("Complete edit and move to the next parameter.", plain[0].DisplayName);
            Assert.Equal(BqlMetadataFixture.Keys(plain), BqlMetadataFixture.Keys(reference));
        }

        [Fact]
        public void LogicalOperatorsMatchByPrefixOrDescription()
        {
            var service = _container.Resolve<BqlLogicalOperatorsService>();

            Assert.Equal(new[] { "Next Param", "AND", "OR" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 10)));
            // The limit of 1 keeps AND, the first operator, after Next Param.
            Assert.Equal(new[] { "Next Param", "AND" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 1)));
            // The lower-case "or" still finds OR.
            Assert.Equal(new[] { "Next Param", "OR" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("or", 10)));
        }

        [Fact]
        public void EqualityAndDefaultValues()
        {
            // A null search gives both values; "f" keeps False only.
            Assert.Equal(new[] { "Next Param", "True", "False" }, BqlMetadataFixture.Keys(_container.Resolve<BqlEqualityValuesService>().GetMatchingEntries(null, 10)));
            Assert.Equal(new[] { "Next Param", "False" }, BqlMetadataFixture.Keys(_container.Resolve<BqlEqualityValuesService>().GetMatchingEntries("f", 10)));
            // Any text gets a single row, flagged as the default value.
            Assert.True(_container.Resolve<BqlDefaultValuesService>().GetMatchingEntries("x", 10).Single().IsDefaultValue);
        }

        [Fact]
        public void EnumeratedValuesMatchKeyOrDescriptionIgnoringCase()
        {
            var service = _container.Resolve<BqlEnumeratedFieldValueService>();

            // The field id matches ignoring case ("crncy" works like "CRNCY"), and "dol" finds
            // five keys by their descriptions.
            Assert.Equal(new[] { "AUD", "CAD", "HKD", "SGD", "USD" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("dol", 10, new Dictionary<string, object> { { "FieldId", "crncy" } })));
            Assert.Equal(new[] { "JPY" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("yen", 10, new Dictionary<string, object> { { "FieldId", "CRNCY" } })));
            Assert.Equal(new[] { "ASSET-BASED" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("asset", 10, new Dictionary<string, object> { { "FieldId", "LOAN_TYP" } })));
            // CPN has no value list, so nothing is offered.
            Assert.Empty(service.GetMatchingEntries("dol", 10, new Dictionary<string, object> { { "FieldId", "CPN" } }));
            // The field id is looked up ignoring case here too.
            Assert.True(service.GetIsEnumeratedField("loan_typ"));
            Assert.False(service.GetIsEnumeratedField("CPN"));
        }
    }
}
