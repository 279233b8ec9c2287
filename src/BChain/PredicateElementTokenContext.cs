/*
 * Holds the answer to a caret query: the predicate element type, the terminal at or left of the
 * caret, the associated field terminal, a cell-reference flag, and the parse's error and exception
 * counts.
 */
using System.Collections.Generic;
using Talrotro.FunctionBuilder.Services.BChain.Enumerations;

namespace Talrotro.FunctionBuilder.Services.BChain
{
    using System;

    using Antlr4.Runtime.Tree;

    public class PredicateElementTokenContext : IEquatable<PredicateElementTokenContext>
    {
        public PredicateElementTokenTypeEnum PredicateElementTokenType { get; set; }
        
        public ITerminalNode TerminalNode { get; set; }
        
        public ITerminalNode TerminalNodeLeftOfCaret { get; set; }
        
        public bool IsCellReference { get; set; }
        
        public ITerminalNode AssociatedFieldTerminalNode { get; set; }
        
        public int ErrorCount { get; set; }
        
        public int ExceptionCount { get; set; }
        
        public bool IsSyntaxInvalid { get; set; }
        
        public IEnumerable<string> ErrorMessages { get; set; }

        #region Implementation of IEquatable<PredicateElementTokenContext>

        /// <summary>
        /// Equality uses only the element type and the identity of TerminalNode, so contexts that
        /// differ only in other properties, or that share a type and both have a null TerminalNode,
        /// are equal.
        /// </summary>
        public bool Equals(PredicateElementTokenContext other)
        {
            if (other == null)
            {
                return false;
            }

            if (object.ReferenceEquals(other, this))
            {
                return true;
            }

            return other.PredicateElementTokenType == this.PredicateElementTokenType && object.ReferenceEquals(other.TerminalNode, this.TerminalNode);
        }

        #endregion
    }
}
