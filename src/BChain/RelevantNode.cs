/*
 * Wraps an ANTLR terminal node so that it can carry an error message while still acting as an
 * ITerminalNode. Every parse-tree member forwards to the wrapped node; the wrapper itself adds
 * only the error text and an identity check.
 */
using Antlr4.Runtime;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;

namespace Talrotro.FunctionBuilder.Services.BChain
{
	public class RelevantNode : ITerminalNode
	{
        /// <summary>
        /// This is set only in the constructor, and all forwarding members read through it.
        /// </summary>
        private ITerminalNode _terminalNode;

        public RelevantNode(ITerminalNode terminalNode)
        {
            _terminalNode = terminalNode;
        }

        public bool HasError
        {
            get {
                // A null or empty Error both count as no error.
                return !string.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// The comparison is by reference, because both operands are interface-typed. Passing
        /// another wrapper returns false, even if that wrapper wraps this same node.
        /// </summary>
        public bool IsTerminalNodeReferenceEqualTo(ITerminalNode aTerminalNode)
        {
            return _terminalNode == aTerminalNode;
        }

        public string Error
        {
            get; set;
        }

        #region ITerminalNode Members

        public int ChildCount
        {
            get
            {
                return _terminalNode.ChildCount;
            }
        }

        public IRuleNode Parent
        {
            get { return _terminalNode.Parent; }
        }

        public object Payload
        {
            get { return _terminalNode.Payload; }
        }

        public Interval SourceInterval
        {
            get { return _terminalNode.SourceInterval; }
        }

        public IToken Symbol
        {
            get { return _terminalNode.Symbol; }
        }

        /// <summary>
        /// The explicit implementations return the same parent whichever interface the node is
        /// viewed through.
        /// </summary>
        ITree ITree.Parent
        {
            get { return _terminalNode.Parent; }
        }
        
        IParseTree IParseTree.Parent
        {
            get { return _terminalNode.Parent; }
        }

        public T Accept<T>(IParseTreeVisitor<T> visitor)
        {
            return _terminalNode.Accept(visitor);
        }

        public IParseTree GetChild(int i)
        {
            return _terminalNode.GetChild(i);
        }

        public string GetText()
        {
            return _terminalNode.GetText();
        }

        public string ToStringTree()
        {
            return _terminalNode.ToStringTree();
        }

        public string ToStringTree(Parser parser)
        {
            return _terminalNode.ToStringTree();
        }

        ITree ITree.GetChild(int i)
        {
            return _terminalNode.GetChild(i);
        }

        #endregion


    }
}
