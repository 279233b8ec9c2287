using System.Linq;
using Talrotro.FunctionBuilder.Services.BChain;
using Talrotro.FunctionBuilder.Services.BChain.Enumerations;
using Unity;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.BChain
{
    public class BChainGrammarParserTests
    {
        private static BChainGrammarParser Parse(string input)
        {
            var parser = new UnityContainer().Resolve<BChainGrammarParser>();
            parser.Parse(input);
            return parser;
        }

        [Fact]
        public void CaretOnAFieldOfAPredicateIsThatField()
        {
            var parser = Parse("CPN > 5 AND MATURITY < 2030-01-01");

            var context = parser.GetPredicateElementTokenContext(14);

            Assert.Empty(parser.Errors);
            Assert.Empty(parser.Exceptions);
            Assert.Equal(PredicateElementTokenTypeEnum.Field, context.PredicateElementTokenType);
            Assert.Equal("MATURITY", context.AssociatedFieldTerminalNode.GetText());
        }
    }
}
