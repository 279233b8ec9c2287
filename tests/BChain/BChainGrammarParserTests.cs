/*
 * Tests the BChain grammar parser, resolved fresh from a Unity container for each input. Each test
 * parses one string and then asks for one of three things: the predicate-element context at a
 * caret offset, the parenthesis balance, or the collected errors. The expected roles run in a
 * cycle of Field, RelationalOperator, FieldValue and LogicalOperator over the relevant terminals.
 * A field stays associated from its Field token through its FieldValue. A caret after the last
 * terminal is expected to get the role that would come next.
 */
using System.Linq;
using Talrotro.FunctionBuilder.Services.BChain;
using Unity;
using Xunit;
using Role = Talrotro.FunctionBuilder.Services.BChain.Enumerations.PredicateElementTokenTypeEnum;

namespace Talrotro.FunctionBuilder.Services.Tests.BChain
{
    public class BChainGrammarParserTests
    {
        /// <summary>
        /// A new container per call, so no parser state from an earlier input can leak into the
        /// queries; Parse must run before any context or balance query.
        /// </summary>
        private static BChainGrammarParser Parse(string input)
        {
            var parser = new UnityContainer().Resolve<BChainGrammarParser>();
            parser.Parse(input);
            return parser;
        }

        [Fact]
        public void EachRelevantTerminalTakesItsRoleInTheFourRoleCycle()
        {
            var parser = Parse("CPN > 5 AND MATURITY < 2030-01-01");

            // StartIndex + 1 puts the caret inside each token, so the context describes that token
            // itself; for "CPN" at offset 0 the caret sits at 1.
            var contexts = parser.RelevantTerminals.Select(t => parser.GetPredicateElementTokenContext(t.Symbol.StartIndex + 1)).ToList();

            Assert.Empty(parser.Errors);
            Assert.Empty(parser.Exceptions);
            Assert.Equal(new[] { Role.Field, Role.RelationalOperator, Role.FieldValue, Role.LogicalOperator, Role.Field, Role.RelationalOperator, Role.FieldValue },
                         contexts.Select(c => c.PredicateElementTokenType));
            // The association is null only on the logical operator; each field's name carries over
            // to its operator and value.
            Assert.Equal(new[] { "CPN", "CPN", "CPN", null, "MATURITY", "MATURITY", "MATURITY" },
                         contexts.Select(c => c.AssociatedFieldTerminalNode?.GetText()));
            var and = parser.RelevantTerminals.ElementAt(3).Symbol;
            // Stop index is inclusive: in "CPN > 5 AND", A, N and D sit at offsets 8, 9 and 10.
            Assert.Equal(new object[] { "AND", 8, 10 }, new object[] { and.Text, and.StartIndex, and.StopIndex });
        }

        [Theory]
        [InlineData("LOAN_TYP == 'TERM' OR CRNCY != 'USD'", 7)]
        [InlineData("PX_LAST >= -1.5", 3)]
        [InlineData("CRNCY = 'USD'", 3)]
        public void OtherOperatorsAndValuesFallIntoTheSameCycle(string input, int count)
        {
            var parser = Parse(input);

            // Here the caret is on a token's first character rather than inside it, and the same
            // roles are expected.
            var roles = parser.RelevantTerminals.Select(t => parser.GetPredicateElementTokenContext(t.Symbol.StartIndex).PredicateElementTokenType);

            Assert.Empty(parser.Errors);
            // count takes a prefix of the cycle: 3 for one predicate, 7 for two joined by a
            // logical operator; ==, !=, >=, a negative number and quoted strings all fit it.
            Assert.Equal(new[] { Role.Field, Role.RelationalOperator, Role.FieldValue, Role.LogicalOperator, Role.Field, Role.RelationalOperator, Role.FieldValue }.Take(count), roles);
        }

        [Theory]
        [InlineData("CPN ", Role.RelationalOperator, "CPN")]
        [InlineData("CPN > ", Role.FieldValue, "CPN")]
        [InlineData("CPN > 5 ", Role.LogicalOperator, null)]
        [InlineData("CPN > 5 AND ", Role.Field, null)]
        [InlineData("", Role.Field, null)]
        public void CaretAfterTheLastTerminalGetsTheNextRole(string input, Role role, string field)
        {
            // The caret is at input.Length, past a trailing blank, so no token is under it: "CPN >
            // " expects FieldValue tied to CPN, while the empty input starts at Field.
            var context = Parse(input).GetPredicateElementTokenContext(input.Length);

            Assert.Equal(role, context.PredicateElementTokenType);
            Assert.Null(context.TerminalNode);
            Assert.Equal(field, context.AssociatedFieldTerminalNode?.GetText());
        }

        [Fact]
        public void ALetClauseBeforeThePredicateParses()
        {
            // The let clause is expected not to disturb the cycle; with no trailing blank the
            // caret touches X, and the role is FieldValue, the role of X itself.
            var input = "let (X = 5;) CPN > X";
            var parser = Parse(input);

            var context = parser.GetPredicateElementTokenContext(input.Length);

            Assert.Empty(parser.Errors);
            Assert.Equal(Role.FieldValue, context.PredicateElementTokenType);
            Assert.Equal("CPN", context.AssociatedFieldTerminalNode.GetText());
        }

        [Fact]
        public void CaretBetweenTerminalsIsUnknownWithTheTerminalToItsLeft()
        {
            // Offset 4 falls between the two blanks, with ">" still to its right, so the role is
            // Unknown and only the left neighbour is reported.
            var context = Parse("CPN  > 5").GetPredicateElementTokenContext(4);

            Assert.Equal(Role.Unknown, context.PredicateElementTokenType);
            Assert.Equal("CPN", context.TerminalNodeLeftOfCaret.GetText());
        }

        [Theory]
        [InlineData("(CPN > 5", true, 1)]
        [InlineData("CPN > 5)", true, -1)]
        [InlineData("NAME == '('", false, 0)]
        [InlineData("NAME == \"it's\" AND (CPN > 5", true, 1)]
        public void ParenthesesOutsideQuotesAreCounted(string input, bool unbalanced, int count)
        {
            // The count is +1 for an unclosed "(" and -1 for a stray ")"; the "(" inside '(' is
            // not counted, and the apostrophe inside "it's" opens no quote because it sits within
            // double quotes.
            int openParenthesisCount;

            Assert.Equal(unbalanced, Parse(input).CheckForUnbalancedParenthesis(out openParenthesisCount));
            Assert.Equal(count, openParenthesisCount);
        }

        [Fact]
        public void ASyntaxErrorIsCountedAndReportedAtItsOffset()
        {
            var parser = Parse("CPN > > 5");

            // The error counts are expected even on a context taken at offset 1, far from the
            // faulty second ">" at offset 6.
            var context = parser.GetPredicateElementTokenContext(1);

            Assert.True(context.ErrorCount > 0);
            Assert.Equal(1, context.ExceptionCount);
            Assert.Contains(parser.Errors.OfType<SyntaxErrorNode>(), e => e.ErrorMessage == "Syntax error at offset 6");
        }

        [Theory]
        [InlineData("B12", true)]
        [InlineData("CPN", false)]
        public void ALoneCellReferenceIsReported(string input, bool isCellReference)
        {
            // "B12" is expected to be a lone cell reference, and the field name "CPN" is not.
            Assert.Equal(isCellReference, Parse(input).GetPredicateElementTokenContext(1).IsCellReference);
        }
    }
}
