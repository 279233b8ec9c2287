/*
 * Tests the BQL field, BChain field and parameter suggestion services over the small metadata that
 * BqlMetadataFixture writes. A search takes a text, a maximum count and an optional settings
 * dictionary such as ExactMatch or ChainType. Each test compares the keys of the returned rows, in
 * order.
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
    public class BqlFieldsServiceTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own container and
        /// its own metadata file.
        /// </summary>
        private readonly IUnityContainer _container = BqlMetadataFixture.Container();

        [Fact]
        public void FieldsAreFoundByMnemonicIdOrDescription()
        {
            var task = _container.Resolve<BqlFieldsService>().GetMatchingEntriesAsync("MAT", 10);
            // The returned task is expected not to be started yet, so the test starts it before
            // reading Result.
            task.Start();

            var maturity = task.Result.Single();
            Assert.Equal("MATURITY", maturity.Key);
            // The fixture writes MATURITY as Date; RelativeDate is what the metadata comes back
            // with.
            Assert.Equal(BqlFieldDataTypeEnum.RelativeDate, maturity.BqlFieldDataType);
            Assert.Equal(KeyDescriptionActionEnum.Insert, maturity.Action);
        }

        [Fact]
        public void OnlyDataNextAndPermittedCrFieldsAreOfferedAndFilteredFieldsShowsAsMarketCap()
        {
            var service = _container.Resolve<BqlFieldsService>();

            // Both expected fields have ids beginning with PR and carry CR.
            Assert.Equal(new[] { "PX_LAST", "PX_VOLUME" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("PR", 10)));
            // EQY_DVD_YLD_12M also carries CR, yet nothing is expected, so CR alone does not admit
            // a field.
            Assert.Empty(service.GetMatchingEntries("EQY", 10));
            // The field whose id is "filteredFields" is found under "MARKET_CAP" and not under its
            // own id.
            Assert.Equal(new[] { "CUR_MKT_CAP" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("MARKET_CAP", 10)));
            Assert.Empty(service.GetMatchingEntries("filteredFields", 10));
        }

        [Fact]
        public void AnExactMatchReturnsAtMostTheOneFieldWithThatMnemonic()
        {
            var service = _container.Resolve<BqlFieldsService>();
            var exact = new Dictionary<string, object> { { "ExactMatch", true } };

            Assert.Equal(new[] { "CPN" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("CPN", 10, exact)));
            Assert.Equal(new[] { "CPN", "CPN_TYP" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("CPN", 10)));
            // An exact match is case sensitive: "cpn" finds nothing, though "CPN" is a mnemonic.
            Assert.Empty(service.GetMatchingEntries("cpn", 10, exact));
        }

        [Fact]
        public void LongDescriptionsAreSplitAfterTheFirstSentenceOrAtABlankBefore70()
        {
            var service = _container.Resolve<BqlFieldsService>();

            var rank = service.GetMatchingEntries("PAYMENT_RANK", 1).Single();
            var last = service.GetMatchingEntries("PX_LAST", 1).Single();

            Assert.Equal(new[] { "Payment rank of the debt.", "Senior, subordinated or junior, as the issuer ranks it." }, new[] { rank.Description, rank.ExtendedDescription });
            // The PX_LAST text has no sentence end, so it is cut at the blank after "by the", 69
            // characters in, the last blank before 70; "..." marks the cut and the rest becomes
            // the extended description.
            Assert.Equal(new[] { "Last price of the security in its trading currency as reported by the ...", "primary exchange feed" }, new[] { last.Description, last.ExtendedDescription });
        }

        [Fact]
        public void BChainFieldsAreThoseOfTheChainTypeThatAreFilteredIn()
        {
            var service = _container.Resolve<BChainFieldsService>();

            // Two chain types are searched and their keys concatenated.
            Assert.Equal(new[] { "CPN", "CPN_TYP", "PAYMENT_RANK", "PX_LAST" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("P", 10, new Dictionary<string, object> { { "ChainType", "Bonds" } }).Concat(service.GetMatchingEntries("PX", 10, new Dictionary<string, object> { { "ChainType", "Equities" } }))));
            Assert.Equal(new[] { "PUT_CALL" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("P", 10, new Dictionary<string, object> { { "ChainType", "Options" } })));
            // ID_ISIN is a Bonds field but is not filtered in, so it is never offered.
            Assert.Empty(service.GetMatchingEntries("ID_ISIN", 10, new Dictionary<string, object> { { "ChainType", "Bonds" } }));
        }

        [Fact]
        public void AnEmptyBChainSearchGivesNextParamThenTheChainTypesCommonlyUsedFields()
        {
            var service = _container.Resolve<BChainFieldsService>();

            var entries = service.GetMatchingEntries("", 10, new Dictionary<string, object> { { "ChainType", "Bonds" } }).ToList();

            // MATURITY, CPN, CPN_TYP, ISSUE_DT and PAYMENT_RANK are the Bonds rows; a limit of 10
            // is not reached and the filtered-out ID_ISIN is absent.
            Assert.Equal(new[] { "Next Param", "MATURITY", "CPN", "CPN_TYP", "ISSUE_DT", "PAYMENT_RANK" }, BqlMetadataFixture.Keys(entries));
            Assert.Equal(KeyDescriptionActionEnum.NextParameter, entries[0].Action);
            // Only the first field row carries the header; the Next Param row has none.
            Assert.Equal(new[] { null, "COMMONLY USED FIELDS", null }, entries.Take(3).Select(e => e.Header));
            // With no chain type there are no commonly used fields, only Next Param.
            Assert.Equal(new[] { "Next Param" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 10)));
        }

        [Fact]
        public void ParametersAreThoseOfTheFieldsDefaultGroupAndAnEmptySearchGivesCommonlyUsedFields()
        {
            var service = _container.Resolve<BqlParametersService>();

            var parameters = service.GetMatchingEntries("PX_LAST", 10).ToList();
            // A single blank counts as an empty search, and the limit of 2 counts only fields:
            // Next Param comes on top.
            var common = service.GetMatchingEntries(" ", 2, new Dictionary<string, object> { { "ChainType", "Bonds" } });

            // PX_LAST's group PG_PRICE lists P3, P1, yet dates is expected before currency.
            Assert.Equal(new[] { "dates", "currency" }, BqlMetadataFixture.Keys(parameters));
            Assert.All(parameters, p => Assert.Equal(KeyDescriptionActionEnum.Name, p.Action));
            Assert.Equal(new[] { "Next Param", "MATURITY", "CPN" }, BqlMetadataFixture.Keys(common));
            Assert.Equal(new[] { "Next Param" }, BqlMetadataFixture.Keys(service.GetMatchingEntries("", 10, new Dictionary<string, object> { { "ChainType", "Options" } })));
            // A partial mnemonic names no field, so there are no parameters.
            Assert.Empty(service.GetMatchingEntries("PX", 10));
        }
    }
}
