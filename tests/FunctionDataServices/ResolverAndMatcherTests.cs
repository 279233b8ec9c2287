/*
 * Checks the resolver that fills ParameterValueData.ExternalValue, and the matcher that finds
 * functions in metadata by text. The resolver's container registers itself, a reference parser and
 * the placeholder external-value service as the resolver. The assertions expect each resolved
 * reference to come back as its text plus "_R", which is how the tests tell resolved values apart.
 */
using System.Linq;
using Talrotro.FunctionBuilder.Metadata.Data;
using Talrotro.FunctionBuilder.Metadata.Elements;
using Talrotro.FunctionBuilder.Metadata.Elements.Interfaces;
using Talrotro.FunctionBuilder.Metadata.Parsers;
using Talrotro.FunctionBuilder.Services.FunctionDataResolver;
using Talrotro.FunctionBuilder.Services.Matching;
using Talrotro.FunctionBuilder.Services.Placeholder;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.FunctionDataServices
{
    public class ResolverAndMatcherTests
    {
        private readonly FunctionDataResolverService _resolver;

        public ResolverAndMatcherTests()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IUnityContainer>(container);
            container.RegisterType<IExternalValueReferenceParser, ExternalValueReferenceParser>();
            container.RegisterType<IParameterExternalValueResolver, PlaceholderExternalValueService>();
            _resolver = container.Resolve<FunctionDataResolverService>();
        }

        /// <summary>
        /// Puts every given value under one Security parameter, so a single call resolves a mix of
        /// values.
        /// </summary>
        private static FunctionData Function(params ParameterValueData[] values)
        {
            var functionData = new FunctionData();
            functionData.Parameters[new ParameterMetadata { Id = "Security" }] = new ParameterData(values);
            return functionData;
        }

        [Fact]
        public void LiteralExternalValueReferencesAreResolved()
        {
            // Of these three, only the literal that reads as a cell reference is expected to
            // resolve. "CPN" is literal but not a reference, and "C3" is a reference but not
            // literal.
            var reference = new ParameterValueData { StringValue = "B12", IsValueLiteral = true };
            var name = new ParameterValueData { StringValue = "CPN", IsValueLiteral = true };
            var notLiteral = new ParameterValueData { StringValue = "C3", IsValueLiteral = false };

            _resolver.ResolveExternalValues(Function(reference, name, notLiteral));

            Assert.Equal(new[] { "B12_R" }, reference.ExternalValue);
            Assert.Null(name.ExternalValue);
            Assert.Null(notLiteral.ExternalValue);
        }

        [Fact]
        public void ResolvedValuesAreCachedUntilTheCacheIsDropped()
        {
            // Three separate value objects carry the same reference text, so only the cache can
            // make their results identical.
            var first = new ParameterValueData { StringValue = "$B$12", IsValueLiteral = true };
            var cached = new ParameterValueData { StringValue = "$B$12", IsValueLiteral = true };
            var afterDrop = new ParameterValueData { StringValue = "$B$12", IsValueLiteral = true };

            _resolver.ResolveExternalValues(Function(first));
            _resolver.ResolveExternalValues(Function(cached));
            _resolver.DropCache();
            _resolver.ResolveExternalValues(Function(afterDrop));

            // Assert.Same shows that the second lookup returned the very same array instance.
            // After DropCache, a new array with equal content is built.
            Assert.Same(first.ExternalValue, cached.ExternalValue);
            Assert.NotSame(first.ExternalValue, afterDrop.ExternalValue);
            Assert.Equal(new[] { "$B$12_R" }, afterDrop.ExternalValue);
        }

        [Fact]
        public void FunctionsMatchByIdAlternativeNameOrLongDescriptionSortedById()
        {
            var container = new UnityContainer();
            // "FORWARD" occurs in BFxForward's id and descriptions and in BDH's long description
            // ("forward filled"), but nowhere in BDP.
            container.RegisterInstance<IFunctionBuilderMetadata>(new FunctionBuilderMetadata(
                new FunctionMetadata { Id = "BFxForward", ShortDescription = "FX forward", LongDescription = "Forward outright rate", AlternativeNames = new[] { "FWD" } },
                new FunctionMetadata { Id = "BDP", ShortDescription = "Data point", LongDescription = "Reference data" },
                new FunctionMetadata { Id = "BDH", ShortDescription = "History", LongDescription = "Historical data, forward filled" }));
            var matcher = container.Resolve<FunctionMatcher>();

            // BDH sorts before BFxForward because 'D' < 'F', which shows that results are ordered
            // by id, not by the order they were registered in.
            Assert.Equal(new[] { "BDH", "BFxForward" }, matcher.Match("FORWARD", null).Select(k => k.Key));
            // "fwd" matches only through the alternative name "FWD", ignoring case.
            Assert.Equal(new[] { "BFxForward" }, matcher.Match("fwd", null).Select(k => k.Key));
            Assert.Equal(new[] { "BDP" }, matcher.Match("bdp", null).Select(k => k.Key));
            // A match's description is expected to be the short description, not the long one.
            Assert.Equal("Data point", matcher.Match("bdp", null).Single().Description);
            // Even with text that matches nothing, GetCandidates is expected to return all three
            // functions sorted by id.
            Assert.Equal(new[] { "BDH", "BDP", "BFxForward" }, matcher.GetCandidates("zzz", null).Select(k => k.Key));
        }
    }
}
