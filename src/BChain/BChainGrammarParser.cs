/*
 * Parses a query string with the generated BQL lexer and parser, gathers every terminal and error
 * node from the tree, and answers questions about which predicate element sits at a caret
 * position. Parse first resets all state. It then walks the tree with this object as listener,
 * which fills the terminal list, and as error listener, which fills the errors, exceptions and
 * offending token. Last, it builds and trims the cached list of relevant terminals. That list is
 * read as repeating groups of four, so a terminal's position picks both its element type and the
 * group's first terminal as its field. The caret queries, the parenthesis check and the input
 * accessor all read the state left by the most recent Parse.
 */
using System;
using Talrotro.FunctionBuilder.Common.Parsers;
using Talrotro.FunctionBuilder.Services.BChain.Enumerations;
using Talrotro.FunctionBuilder.Services.Bql.Grammar;
using Unity;
using System.Collections.Generic;
using System.Linq;

namespace Talrotro.FunctionBuilder.Services.BChain
{
    using Antlr4.Runtime;
    using Antlr4.Runtime.Tree;

    using BQLGrammarParser = Talrotro.FunctionBuilder.Services.Bql.Grammar.BQLGrammarParser;

    /// <summary>
    /// One instance is both the parser's error listener and the tree-walk listener, so each Parse
    /// fills the same per-instance lists, and its results stay until the next Parse resets them.
    /// </summary>
    public class BChainGrammarParser : BaseErrorListener, IBQLGrammarListener
    {
        /// <summary>
        /// Guards Parse, Reset and the one-time build of the relevant-terminal list; Monitor locks
        /// are re-entrant, so Reset can take it again while Parse holds it.
        /// </summary>
        private readonly object _syncObject = new object();
        private string _input = string.Empty;
        private IParseTree _tree;
        /// <summary>
        /// Every regular terminal in depth-first walk order; the grouping of relevant terminals by
        /// position depends on this order.
        /// </summary>
        private readonly List<ITerminalNode> _terminals = new List<ITerminalNode>();
        private readonly List<IErrorNode> _errors = new List<IErrorNode>();
        private readonly List<Exception> _exceptions = new List<Exception>(); 
        /// <summary>
        /// Cache of the filtered terminals; null means not built yet, and Reset sets it back to
        /// null so the next read rebuilds it from the new terminals.
        /// </summary>
        private List<RelevantNode> _relevantTerminals;
        /// <summary>
        /// Token of the first NoViableAltException seen during a parse; later ones do not replace
        /// it.
        /// </summary>
        private IToken _offendingToken;

        /// <summary>
        /// Set by Unity property injection; it is only called when a parse yields exactly one
        /// relevant terminal, to test that terminal's text.
        /// </summary>
        [Dependency]
        public ExcelRefAndRangeParser RefAndRangeParser { get; set; }

        /// <summary>
        /// Null before the first Parse and whenever the entry rule produced no children.
        /// </summary>
        public IParseTree ParseTree
        {
            get
            {
                return _tree;
            }
        }

        /// <summary>
        /// AsEnumerable hands out the list itself rather than a copy, so a sequence obtained before
        /// a later Parse sees the cleared and refilled list.
        /// </summary>
        public IEnumerable<ITerminalNode> Terminals
        {
            get
            {
                return _terminals.AsEnumerable();
            }
        }

        /// <summary>
        /// Builds the filtered list on the first read after a Parse and returns the cached list
        /// afterwards.
        /// </summary>
        public IEnumerable<RelevantNode> RelevantTerminals
        {
            get
            {
                return GetRelevantTerminals();
            }
        }

        /// <summary>
        /// Error nodes from both SyntaxError and the tree walk, at most one per token object.
        /// </summary>
        public IEnumerable<IErrorNode> Errors
        {
            get
            {
                return _errors.AsEnumerable();
            }
        }

        /// <summary>
        /// At most one exception per runtime type, the first one recorded.
        /// </summary>
        public IEnumerable<Exception> Exceptions
        {
            get
            {
                return _exceptions.AsEnumerable();
            }
        }

        /// <summary>
        /// Null unless a NoViableAltException was recorded during the last Parse.
        /// </summary>
        public IToken OffendingToken
        {
            get
            {
                return _offendingToken;
            }
        }

        public void Parse(string input)
        {
            lock (_syncObject)
            {
                // Clears the previous parse first, so no terminals, errors or cached list from it
                // carry over.
                Reset();

                _input = input;

                var antlrInputStream = new AntlrInputStream(input);
                var bqlGrammarLexer = new BQLGrammarLexer(antlrInputStream);
                var commonTokenStream = new CommonTokenStream(bqlGrammarLexer);

                var bqlGrammarParser =
                    new BQLGrammarParser(commonTokenStream)
                    {
                        BuildParseTree = true
                    };

                // Routes syntax errors and prediction reports to the overrides below, which fill
                // the error and exception lists.
                bqlGrammarParser.AddErrorListener(this);

                // request is the entry rule; with BuildParseTree set, the returned context is the
                // root of the tree that gets walked.
                var requestContext = bqlGrammarParser.request();

                var numberOfSyntaxErrors = bqlGrammarParser.NumberOfSyntaxErrors;

                // Picks up an exception stored on the root context itself; AddException ignores
                // null.
                AddException(requestContext.exception);

                // With no children there is nothing to walk, so _tree stays null and the terminal
                // lists stay empty, which the caret queries treat as an empty query.
                if (requestContext.ChildCount > 0)
                {
                    _tree = requestContext;

                    // The walk calls VisitTerminal for each regular token and VisitErrorNode for
                    // each error node, in document order.
                    ParseTreeWalker.Default.Walk(this, _tree);
                }
            }

            // Runs after the lock is released; it builds the relevant-terminal cache from the
            // freshly collected terminals and trims the AND and OR tokens in it.
            FixRelevantTerminals();
        }

        /// <summary>
        /// Filters the collected terminals by either of two rules and caches the result with
        /// double-checked locking; the unlocked first check skips the lock once the list exists.
        /// </summary>
        public IEnumerable<RelevantNode> GetRelevantTerminals()
        {
            if (_relevantTerminals == null)
            {
                lock (_syncObject)
                {
                    if (_relevantTerminals == null)
                    {
                        // A terminal is kept when its direct parent rule context has one of these
                        // exact runtime types.
                        var relevantTokenTypes =
                            new[]
                                {
                                    typeof(BQLGrammarParser.SpecialNameContext),
                                    typeof(BQLGrammarParser.DottedNameContext),
                                    typeof(BQLGrammarParser.SimpleNameContext),
                                    typeof(BQLGrammarParser.DateContext),
                                    typeof(BQLGrammarParser.AlphaNumericsContext),
                                    typeof(BQLGrammarParser.SignedAlphaNumericsContext),
                                    typeof(BQLGrammarParser.StringConstantContext),
                                    typeof(BQLGrammarParser.NameConstantContext),
                                    typeof(BQLGrammarParser.NumericConstantContext)
                                };

                        // Lexer token types that count as relevant whatever their parent rule is.
                        var relevantSymbolTypes = new[]
                                                      {
                                                          BQLGrammarParser.DBL_EQ,
                                                          BQLGrammarParser.NOT_EQ,
                                                          BQLGrammarParser.EQ,
                                                          BQLGrammarParser.LT,
                                                          BQLGrammarParser.LT_EQ,
                                                          BQLGrammarParser.GTR,
                                                          BQLGrammarParser.GTR_EQ,
                                                          BQLGrammarParser.AND,
                                                          BQLGrammarParser.OR
                                                      };

                        // Where keeps walk order, so the cached list is in the order the tokens
                        // appear in the tree.
                        _relevantTerminals =
                            _terminals
                                .Where(t => relevantTokenTypes.Contains(t.Parent.GetType()) || 
                                            relevantSymbolTypes.Contains(t.Symbol.Type))
                                .Select(n => new RelevantNode(n)).ToList();
                    }
                }
            }

            return _relevantTerminals.AsEnumerable();
        }

        /// <summary>
        /// A terminal covering the caret is looked up first, and only when none covers it does the
        /// private overload work from the nearest terminal to the left.
        /// </summary>
        public PredicateElementTokenContext GetPredicateElementTokenContext(int inputIndex)
        {
            var relevantTerminals = RelevantTerminals.ToList();

            var relevantTerminalNode = FindTerminalAtIndex(inputIndex, relevantTerminals);

            if (relevantTerminalNode != null)
            {
                return GetPredicateElementTokenContext(relevantTerminalNode);
            }

            return GetPredicateElementTokenContext(inputIndex, relevantTerminals);
        }

        /// <summary>
        /// Classifies a terminal that is already in the relevant list by its position in that list.
        /// </summary>
        public PredicateElementTokenContext GetPredicateElementTokenContext(RelevantNode relevantTerminalNode)
        {
            if (relevantTerminalNode == null)
            {
                throw new ArgumentNullException("relevantTerminalNode");
            }

            var relevantTerminals = RelevantTerminals.ToList();

            // Each RelevantTerminals read after a Parse returns the same cached list, so a node
            // taken from an earlier read of that parse is found here.
            var relevantTerminalAtIndex = relevantTerminals.IndexOf(relevantTerminalNode);

            // The position modulo four picks the element type from the values 1 to 4; index 6
            // gives 6 % 4 + 1 = 3. A node not in the list gives IndexOf -1 and a cast value of 0.
            var predicateElementTokenType = (PredicateElementTokenTypeEnum)((relevantTerminalAtIndex % 4) + 1);

            // Index of the first terminal in the node's group of four: index 6 gives (6 / 4) * 4 =
            // 4, and index -1 gives 0 because integer division truncates toward zero.
            var fieldNodeIndex = (relevantTerminalAtIndex / 4) * 4;

            var isCellReference = false;

            // Cell-reference detection only applies when the whole parse yielded exactly one
            // relevant terminal with non-blank text.
            if (relevantTerminals.Count == 1 && relevantTerminals.First().Symbol != null && !string.IsNullOrWhiteSpace(relevantTerminals.First().Symbol.Text))
            {
                isCellReference = RefAndRangeParser.GetIsRefOrRange(relevantTerminals.First().Symbol.Text);
            }

            // A logical operator gets no associated field; every other type points at the first
            // terminal of its group.
            return 
                new PredicateElementTokenContext
                    {
                        PredicateElementTokenType = predicateElementTokenType,
                        TerminalNode = relevantTerminalNode,
                        AssociatedFieldTerminalNode = predicateElementTokenType != PredicateElementTokenTypeEnum.LogicalOperator 
                                                      ? relevantTerminals[fieldNodeIndex] : null,
                        IsCellReference = isCellReference,
                        ErrorCount = Errors.Count(),
                        ExceptionCount = Exceptions.Count()
                    };
        }

        /// <summary>
        /// Counts parentheses in the last parsed input, ignoring any inside single- or
        /// double-quoted text, and returns true when the count does not end at zero. The out value
        /// is the net count: positive for extra '(' and negative for extra ')'. Order is not
        /// checked, so ")(" nets 0 and returns false. For f(a, ')') the quoted ')' is skipped, so
        /// the count is 0 and the result false.
        /// </summary>
        public bool CheckForUnbalancedParenthesis(out int openParenthesisCount)
        {
            openParenthesisCount = 0;
            bool inSingleQuotes = false;
            bool inDoubleQuotes = false;

            for (int i = 0; i < _input.Length; i++)
            {
                var currentCharacter = _input[i];

                // A quote of one kind inside the other kind's quoted text is plain text.
                if (currentCharacter == '\'' && !inDoubleQuotes)
                {
                    inSingleQuotes = !inSingleQuotes;
                }
                else if (currentCharacter == '"' && !inSingleQuotes)
                {
                    inDoubleQuotes = !inDoubleQuotes;
                }
                else if (!inSingleQuotes && !inDoubleQuotes)
                {
                    if (currentCharacter == '(')
                    {
                        openParenthesisCount++;
                    }
                    else if (currentCharacter == ')')
                    {
                        openParenthesisCount--;
                    }
                }
            }

            return openParenthesisCount != 0;
        }

        /// <summary>
        /// The text given to the last Parse, or empty before any Parse.
        /// </summary>
        public string GetInputString()
        {
            return _input;
        }

        /// <summary>
        /// Handles a caret that no terminal covers by working from the nearest relevant terminal
        /// whose stop index is at or before the caret.
        /// </summary>
        private PredicateElementTokenContext GetPredicateElementTokenContext(int inputIndex, List<RelevantNode> relevantTerminals)
        {
            var relevantTerminalNode = FindTerminalToTheLeft(inputIndex, relevantTerminals);

            var isCellReference = false;

            if (relevantTerminals.Count == 1 && relevantTerminals.First().Symbol != null && !string.IsNullOrWhiteSpace(relevantTerminals.First().Symbol.Text))
            {
                isCellReference = RefAndRangeParser.GetIsRefOrRange(relevantTerminals.First().Symbol.Text);
            }

            if (relevantTerminalNode != null)
            {
                // Only when that nearest terminal is the last relevant one does the result name
                // the type that follows it, with no terminal of its own.
                if (relevantTerminalNode == relevantTerminals.Last())
                {
                    var relevantTerminalAtIndex = relevantTerminals.IndexOf(relevantTerminalNode);

                    // Based on the count, not the position: with Count 6 the last index 5 gives
                    // cast value 2 and field index (6 / 4) * 4 = 4, the first terminal of the
                    // unfinished group.
                    var fieldNodeIndex = (relevantTerminals.Count / 4) * 4;

                    var predicateElementTokenType = (PredicateElementTokenTypeEnum)((relevantTerminalAtIndex % 4) + 1);

                    // Each case returns the next type in the cycle Field, RelationalOperator,
                    // FieldValue, LogicalOperator, then Field again; the RelationalOperator and
                    // FieldValue results carry the group's field, the others carry none. A value
                    // that matches no case leaves the switch and reaches the checks below.
                    switch (predicateElementTokenType)
                    {
                        case PredicateElementTokenTypeEnum.Field:
                            {
                                return new PredicateElementTokenContext
                                {
                                    PredicateElementTokenType = PredicateElementTokenTypeEnum.RelationalOperator,
                                    TerminalNode = null,
                                    AssociatedFieldTerminalNode = relevantTerminals[fieldNodeIndex],
                                    IsCellReference = isCellReference,
                                    ErrorCount = Errors.Count(),
                                    ExceptionCount = Exceptions.Count()
                                };
                            }
                        case PredicateElementTokenTypeEnum.RelationalOperator:
                            {
                                return new PredicateElementTokenContext
                                {
                                    PredicateElementTokenType = PredicateElementTokenTypeEnum.FieldValue,
                                    TerminalNode = null,
                                    AssociatedFieldTerminalNode = relevantTerminals[fieldNodeIndex],
                                    IsCellReference = isCellReference,
                                    ErrorCount = Errors.Count(),
                                    ExceptionCount = Exceptions.Count()
                                };
                            }
                        case PredicateElementTokenTypeEnum.FieldValue:
                            {
                                return new PredicateElementTokenContext
                                {
                                    PredicateElementTokenType = PredicateElementTokenTypeEnum.LogicalOperator,
                                    TerminalNode = null,
                                    AssociatedFieldTerminalNode = null,
                                    IsCellReference = isCellReference,
                                    ErrorCount = Errors.Count(),
                                    ExceptionCount = Exceptions.Count()
                                };                            
                            }
                        case PredicateElementTokenTypeEnum.LogicalOperator:
                            {
                                return new PredicateElementTokenContext
                                {
                                    PredicateElementTokenType = PredicateElementTokenTypeEnum.Field,
                                    TerminalNode = null,
                                    AssociatedFieldTerminalNode = null,
                                    IsCellReference = isCellReference,
                                    ErrorCount = Errors.Count(),
                                    ExceptionCount = Exceptions.Count()
                                };
                            }
                    }
                }
                else
                {
                    // The caret lies after this terminal but before later ones, so the type is
                    // reported as Unknown and the terminal to its left is passed back instead.
                    return
                        new PredicateElementTokenContext
                            {
                                PredicateElementTokenType = PredicateElementTokenTypeEnum.Unknown,
                                TerminalNode = null,
                                TerminalNodeLeftOfCaret = relevantTerminalNode,
                                AssociatedFieldTerminalNode = null,
                                IsCellReference = isCellReference,
                                ErrorCount = Errors.Count(),
                                ExceptionCount = Exceptions.Count()
                            };
                }
            }

            // Reached when no terminal ends at or before the caret, or when the switch matched no
            // case.
            var exception = Exceptions.OfType<NoViableAltException>().FirstOrDefault();

            // An empty query, or one where the parser found no viable alternative, is treated as
            // the start of a field; otherwise a default context is returned.
            if (!relevantTerminals.Any() || exception != null)
            {
                return
                    new PredicateElementTokenContext { PredicateElementTokenType = PredicateElementTokenTypeEnum.Field, TerminalNode = null };
            }

            return 
                new PredicateElementTokenContext();            
        }

        /// <summary>
        /// Returns the first terminal whose span, widened one position past its stop, contains the
        /// caret, so a caret just after a token still belongs to it. Tokens whose parent is a
        /// NameValueExpression are not widened. For a token spanning 4 to 6, carets 4 to 7 match,
        /// or only 4 to 6 under a NameValueExpression.
        /// </summary>
        private static RelevantNode FindTerminalAtIndex(int inputIndex, IEnumerable<RelevantNode> terminals)
        {
            var terminalsList = terminals.ToList();

            var terminalNode = terminalsList.FirstOrDefault(t =>
                                                            t.Symbol.StartIndex <= inputIndex &&
                                                            !(t.Symbol.StopIndex + (t.Parent is BQLGrammarParser.NameValueExpressionContext ? 0 : 1) < inputIndex));

            // When the caret sits just after a token of type 8 or 9, the following terminal, if
            // there is one, is returned in its place; for such a token spanning 4 to 6 and caret
            // 7, the next list entry wins.
            var logicalConnectors = new[] {8, 9};

            if (terminalNode != null && terminalNode.Symbol.StopIndex + 1 == inputIndex && logicalConnectors.Contains(terminalNode.Symbol.Type))
            {
                var nextTerminalAtIndex = terminalsList.IndexOf(terminalNode) + 1;

                if (nextTerminalAtIndex < terminalsList.Count)
                {
                    terminalNode = terminalsList[nextTerminalAtIndex];
                }
            }

            return terminalNode;
        }

        /// <summary>
        /// Nearest terminal whose stop index is at or before the caret; OrderBy is stable, so ties
        /// keep list order. With stops at 3 and 7 and caret 9, the one stopping at 7 is chosen;
        /// with caret 2 neither qualifies and null is returned.
        /// </summary>
        private RelevantNode FindTerminalToTheLeft(int inputIndex, IEnumerable<RelevantNode> terminals)
        {
            return
                terminals
                    .Where(t => inputIndex >= t.Symbol.StopIndex)
                    .OrderBy(t => inputIndex - t.Symbol.StopIndex)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Puts the instance back to its pre-parse state; clearing _relevantTerminals makes the
        /// next read rebuild the list instead of returning the previous input's list.
        /// </summary>
        private void Reset()
        {
            lock (_syncObject)
            {
                _input = string.Empty;
                _tree = null;
                _terminals.Clear();
                _relevantTerminals = null;
                _errors.Clear();
                _exceptions.Clear();
                _offendingToken = null;
            }
        }

        /// <summary>
        /// Keeps at most one exception per runtime type, the first one seen, and takes the
        /// offending token only from the first NoViableAltException; null is ignored.
        /// </summary>
        private void AddException(Exception ex)
        {
            if (ex != null)
            {
                var noViableAltException = ex as NoViableAltException;

                if (noViableAltException != null && _offendingToken == null)
                {
                    _offendingToken = noViableAltException.OffendingToken;
                }

                if (_exceptions.FirstOrDefault(e => e.GetType() == ex.GetType()) == null)
                {
                    _exceptions.Add(ex);
                }
            }
        }

        /// <summary>
        /// Compares tokens by reference, so error nodes for the same token object are recorded
        /// once, whichever of SyntaxError or the walk reports it first.
        /// </summary>
        private void AddError(IErrorNode errorNode)
        {
            if (_errors.All(e => e.Symbol != errorNode.Symbol))
            {
                _errors.Add(errorNode);
            }
        }

        /// <summary>
        /// GetRelevantTerminals builds the cache if needed, then each cached node is passed to the
        /// trimming step.
        /// </summary>
        private void FixRelevantTerminals()
        {
            GetRelevantTerminals().ToList().ForEach(FixRelevantTerminal);
        }

        /// <summary>
        /// For AND and OR only, leading and trailing spaces are trimmed off the stored
        /// span and text. The token is changed in place, so it has to be a CommonToken. An
        /// all-space token would run the index past its span.
        /// </summary>
        private void FixRelevantTerminal(ITerminalNode relevantTerminal)
        {
            var token = relevantTerminal.Symbol as CommonToken;

            if (token == null || string.IsNullOrEmpty(relevantTerminal.Symbol.Text))
            {
                return;
            }

            if (relevantTerminal.Symbol.Type != BQLGrammarParser.AND && 
                relevantTerminal.Symbol.Type != BQLGrammarParser.OR)
            {
                return;
            }

            int start = relevantTerminal.Symbol.StartIndex;

            // The scans index _input by the token's positions, so they rely on those positions
            // lying inside the input string.
            while (_input[start] == ' ')
            {
                start++;
            }

            int stop = relevantTerminal.Symbol.StopIndex;

            while (_input[stop] == ' ')
            {
                stop--;
            }

            // If a token spans 3 to 7 in "a=1 AND b=2", start moves to 4 and stop to 6, giving the
            // text AND; setting Text on a CommonToken stores it instead of reading it back from
            // the input stream.
            token.StartIndex = start;
            token.StopIndex = stop;
            token.Text = _input.Substring(start, stop - start + 1);
        }

        /// <summary>
        /// Called by the parser for each syntax error: it logs to the console, records the
        /// exception, which may be null and is then skipped, and adds an error node whose message
        /// gives the offending token's start offset.
        /// </summary>
        public override void SyntaxError(IRecognizer recognizer, IToken offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
        {
            Console.WriteLine(string.Format("SyntaxError line={0}, position={1} error={2}", line, charPositionInLine, e));

            AddException(e);

            AddError(new SyntaxErrorNode(offendingSymbol) { ErrorMessage = string.Format("Syntax error at offset {0}", offendingSymbol.StartIndex) });

            base.SyntaxError(recognizer, offendingSymbol, line, charPositionInLine, msg, e);
        }

        /// <summary>
        /// This and the two overrides below only log the reported token range to the console and
        /// then defer to the base listener.
        /// </summary>
        public override void ReportAmbiguity(Parser recognizer, Antlr4.Runtime.Dfa.DFA dfa, int startIndex, int stopIndex, bool exact, Antlr4.Runtime.Sharpen.BitSet ambigAlts, Antlr4.Runtime.Atn.ATNConfigSet configs)
        {
            Console.WriteLine(string.Format("ReportAmbiguity start={0}, stop={1}", startIndex, stopIndex));

            base.ReportAmbiguity(recognizer, dfa, startIndex, stopIndex, exact, ambigAlts, configs);
        }

        public override void ReportAttemptingFullContext(Parser recognizer, Antlr4.Runtime.Dfa.DFA dfa, int startIndex, int stopIndex, Antlr4.Runtime.Sharpen.BitSet conflictingAlts, Antlr4.Runtime.Atn.SimulatorState conflictState)
        {
            Console.WriteLine(string.Format("ReportAttemptingFullContext start={0}, stop={1}", startIndex, stopIndex));

            base.ReportAttemptingFullContext(recognizer, dfa, startIndex, stopIndex, conflictingAlts, conflictState);
        }

        public override void ReportContextSensitivity(Parser recognizer, Antlr4.Runtime.Dfa.DFA dfa, int startIndex, int stopIndex, int prediction, Antlr4.Runtime.Atn.SimulatorState acceptState)
        {
            Console.WriteLine(string.Format("ReportContextSensitivity start={0}, stop={1}", startIndex, stopIndex));
            
            base.ReportContextSensitivity(recognizer, dfa, startIndex, stopIndex, prediction, acceptState);
        }

        /// <summary>
        /// ParseTreeWalker sends error nodes to VisitErrorNode instead, so this list holds only
        /// regular tokens.
        /// </summary>
        public void VisitTerminal(ITerminalNode node)
        {
            _terminals.Add(node);
        }

        /// <summary>
        /// Error nodes from the walk go through the same de-duplication as those from SyntaxError.
        /// </summary>
        public void VisitErrorNode(IErrorNode node)
        {
            AddError(node);
        }

        /// <summary>
        /// The rule enter and exit callbacks here and below do nothing; the interface requires
        /// them, and collection happens only per terminal and per error node.
        /// </summary>
        public void EnterEveryRule(ParserRuleContext ctx)
        {
        }

        public void ExitEveryRule(ParserRuleContext ctx)
        {
        }

        public void EnterSpecialName(BQLGrammarParser.SpecialNameContext context)
        {
        }

        public void ExitSpecialName(BQLGrammarParser.SpecialNameContext context)
        {
        }

        public void EnterDottedName(BQLGrammarParser.DottedNameContext context)
        {
        }

        public void ExitDottedName(BQLGrammarParser.DottedNameContext context)
        {
        }

        public void EnterSimpleName(BQLGrammarParser.SimpleNameContext context)
        {
        }

        public void ExitSimpleName(BQLGrammarParser.SimpleNameContext context)
        {
        }

        public void EnterDate(BQLGrammarParser.DateContext context)
        {
        }

        public void ExitDate(BQLGrammarParser.DateContext context)
        {
        }

        public void EnterAlphaNumerics(BQLGrammarParser.AlphaNumericsContext context)
        {
        }

        public void ExitAlphaNumerics(BQLGrammarParser.AlphaNumericsContext context)
        {
        }

        public void EnterSignedAlphaNumerics(BQLGrammarParser.SignedAlphaNumericsContext context)
        {
        }

        public void ExitSignedAlphaNumerics(BQLGrammarParser.SignedAlphaNumericsContext context)
        {
        }

        public void EnterStringConstant(BQLGrammarParser.StringConstantContext context)
        {
        }

        public void ExitStringConstant(BQLGrammarParser.StringConstantContext context)
        {
        }

        public void EnterNameConstant(BQLGrammarParser.NameConstantContext context)
        {
        }

        public void ExitNameConstant(BQLGrammarParser.NameConstantContext context)
        {
        }

        public void EnterAnyConst(BQLGrammarParser.AnyConstContext context)
        {
        }

        public void ExitAnyConst(BQLGrammarParser.AnyConstContext context)
        {
        }

        public void EnterNumericConstant(BQLGrammarParser.NumericConstantContext context)
        {
        }

        public void ExitNumericConstant(BQLGrammarParser.NumericConstantContext context)
        {
        }

        public void EnterParamList(BQLGrammarParser.ParamListContext context)
        {
        }

        public void ExitParamList(BQLGrammarParser.ParamListContext context)
        {
        }

        public void EnterParams(BQLGrammarParser.ParamsContext context)
        {
        }

        public void ExitParams(BQLGrammarParser.ParamsContext context)
        {
        }

        public void EnterFunction(BQLGrammarParser.FunctionContext context)
        {
        }

        public void ExitFunction(BQLGrammarParser.FunctionContext context)
        {
        }

        public void EnterScopedfunction(BQLGrammarParser.ScopedfunctionContext context)
        {
        }

        public void ExitScopedfunction(BQLGrammarParser.ScopedfunctionContext context)
        {
        }

        public void EnterScopedComposedExpression(BQLGrammarParser.ScopedComposedExpressionContext context)
        {
        }

        public void ExitScopedComposedExpression(BQLGrammarParser.ScopedComposedExpressionContext context)
        {
        }

        public void EnterPrimitiveExpression(BQLGrammarParser.PrimitiveExpressionContext context)
        {
        }

        public void ExitPrimitiveExpression(BQLGrammarParser.PrimitiveExpressionContext context)
        {
        }

        public void EnterDottedExpression(BQLGrammarParser.DottedExpressionContext context)
        {
        }

        public void ExitDottedExpression(BQLGrammarParser.DottedExpressionContext context)
        {
        }

        public void EnterSignExpression(BQLGrammarParser.SignExpressionContext context)
        {
        }

        public void ExitSignExpression(BQLGrammarParser.SignExpressionContext context)
        {
        }

        public void EnterExponentExpression(BQLGrammarParser.ExponentExpressionContext context)
        {
        }

        public void ExitExponentExpression(BQLGrammarParser.ExponentExpressionContext context)
        {
        }

        public void EnterMultiplyingExpression(BQLGrammarParser.MultiplyingExpressionContext context)
        {
        }

        public void ExitMultiplyingExpression(BQLGrammarParser.MultiplyingExpressionContext context)
        {
        }

        public void EnterAddingExpression(BQLGrammarParser.AddingExpressionContext context)
        {
        }

        public void ExitAddingExpression(BQLGrammarParser.AddingExpressionContext context)
        {
        }

        public void EnterRelationalExpression(BQLGrammarParser.RelationalExpressionContext context)
        {
        }

        public void ExitRelationalExpression(BQLGrammarParser.RelationalExpressionContext context)
        {
        }

        /// <summary>
        /// NameValueExpression is the one rule FindTerminalAtIndex checks by type; entering or
        /// leaving it does nothing here.
        /// </summary>
        public void EnterNameValueExpression(BQLGrammarParser.NameValueExpressionContext context)
        {
        }

        public void ExitNameValueExpression(BQLGrammarParser.NameValueExpressionContext context)
        {
        }

        public void EnterComposedExpression(BQLGrammarParser.ComposedExpressionContext context)
        {
        }

        public void ExitComposedExpression(BQLGrammarParser.ComposedExpressionContext context)
        {
        }

        public void EnterAssigmentExpression(BQLGrammarParser.AssigmentExpressionContext context)
        {
        }

        public void ExitAssigmentExpression(BQLGrammarParser.AssigmentExpressionContext context)
        {
        }

        public void EnterLetClause(BQLGrammarParser.LetClauseContext context)
        {
        }

        public void ExitLetClause(BQLGrammarParser.LetClauseContext context)
        {
        }

        /// <summary>
        /// request is the entry rule that Parse invokes; its callbacks do nothing either.
        /// </summary>
        public void EnterRequest(BQLGrammarParser.RequestContext context)
        {
        }

        public void ExitRequest(BQLGrammarParser.RequestContext context)
        {
        }
    }
}
