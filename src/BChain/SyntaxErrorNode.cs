/*
 * An ANTLR error node for a token that also carries a settable message describing the syntax
 * error.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Tree;

namespace Talrotro.FunctionBuilder.Services.BChain
{
    public class SyntaxErrorNode : ErrorNodeImpl
    {
        public SyntaxErrorNode(IToken symbol) : base(symbol)
        {
        }

        public string ErrorMessage
        {
            get; set;
        }
    }
}
