/*
 * Evaluates arithmetic expressions written as infix text. Tokenize splits the string into operator
 * and operand tokens, Infix2Postfix reorders them into postfix with an operator stack, and
 * EvalPostfix computes the result with a value stack. Operators come from a fixed table in Tokens,
 * where each one carries a priority and a delegate that does the arithmetic. Operands are parsed
 * as numbers, or else looked up by name in the static htVariables table, which every Polisher
 * constructor resets to hold only pi and e.
 */
using System;
using System.Collections;
using System.Collections.Generic ;
using System.Threading ;
using System.Globalization ;

namespace RMS
{
    public class Polisher
    {
        /// <summary>
        /// Kinds a token can have; Invalid marks text that matches no operator, which Tokenize then
        /// gathers into an operand.
        /// </summary>
        public enum TokenType {
            Operand,
            LeftParen,
            RightParen,
            Unary,
            Binary,
            Invalid
        } ;

        /// <summary>
        /// Signatures of the arithmetic stored in operator tokens; a Token holds one of them,
        /// depending on which constructor built it.
        /// </summary>
        public delegate double binary(double l, double r);
        public delegate double unary(double u);
        /// <summary>
        /// Placeholder delegate given to parentheses, operands and unmatched text; Eval(l, r) never
        /// reaches it because those tokens fail its Binary type check.
        /// </summary>
        public static double invalid(double l, double r) { return 42; }
        public static double add(double l, double r) { return l+r; }
        public static double sub(double l, double r) { return l-r; }
        public static double mul(double l, double r) { return l*r; }
        public static double div(double l, double r) { return l/r; }
        public static double sin(double u) { return Math.Sin(u); }
        /// <summary>
        /// Unary minus, attached to a '-' that Tokenize finds right after a binary operator or '('.
        /// </summary>
        private static double neg(double u) { return -u; }

        /// <summary>
        /// Variable values keyed by name, shared by all Polisher instances because it is static;
        /// Token.Eval unboxes entries with a double cast, so values must be stored as double.
        /// </summary>
        public static Hashtable htVariables = new Hashtable() ;

        public class Token
        {
            public string token ;
            public TokenType type ;
            public int priority ;
            private binary fb ;
            private unary fu ;
            /// <summary>
            /// Sets only the binary delegate and leaves the unary one null; the type checks in Eval
            /// keep the null delegate from being called.
            /// </summary>
            public Token(string token, TokenType type, int priority,
                         binary fb)
            {
                this.token = token ;
                this.type  = type ;
                this.priority = priority ;
                this.fb = fb ;
            }
            /// <summary>
            /// Sets only the unary delegate; Tokenize uses it for the negation token it creates.
            /// </summary>
            public Token(string token, TokenType type, int priority,
                         unary fu)
            {
                this.token = token ;
                this.type  = type ;
                this.priority = priority ;
                this.fu = fu ;
            }
            public double Eval(double l, double r)
            {
                if(type != TokenType.Binary)
                    throw new InvalidOperationException(
                        "Binary Eval invoked but token is not binary.");
                else
                    return fb(l,r) ;
            }

            public double Eval(double u)
            {
                if(type != TokenType.Unary)
                    throw new InvalidOperationException(
                        "Unary Eval invoked but token is not unary.");
                else
                    return fu(u) ;
            }

            /// <summary>
            /// Gives an operand's numeric value by trying number parsing first and the variable
            /// table last; an unknown name throws ArgumentException.
            /// </summary>
            public double Eval()
            {
                if(type != TokenType.Operand)
                    throw new InvalidOperationException("" + 
                        "Operand Eval invoked but token is not " + 
                        "an operand."); 

                double d = 0 ; string tk = this.token ;
                // The first '.' or ',' decides the culture for the first parse: for "3.5" it is
                // '.', so the thread culture is switched through SetUSCulture, and for "3,5"
                // through ResetTheCurrentCulture.
                int where = tk.IndexOfAny(new char [] {'.',','}) ;
                if( -1 != where )
                {
                    CultureInfo oldCI = Thread.CurrentThread.CurrentCulture;
                    if ('.' == token[where])
                        RMS.Utilities.SetUSCulture();
                    else
                        RMS.Utilities.ResetTheCurrentCulture();

                    bool worked = 
                        Double.TryParse(token, out d) ;

                    // Restores the caller's culture before either return, so both a successful and
                    // a failed parse leave the thread culture as it was.
                    Thread.CurrentThread.CurrentCulture = oldCI ;

                    if( worked )
                        return d ;
                }
                    
                // Fallback under the restored culture, reached for text without a separator or
                // when the first parse failed; text that still isn't a number must match a
                // variable key exactly, e.g. "pi" yields Math.PI.
                if(Double.TryParse(token, out d))
                    return d;
                else if(htVariables.Contains(token))
                    return (double)htVariables[token] ;
                else
                    throw new ArgumentException("Undefined variable: <"+
                        token+">") ;
            }

            /// <summary>
            /// Returns the raw token text; AnalyzeToken matches operators through it.
            /// </summary>
            public override string ToString()
            {
                return token ;
            }
        }

        public class Tokens
        {
            public List<Token> TokenList ;
            /// <summary>
            /// Priorities are ^ 6, * and / 5, + and - 4, parentheses 0; operators at MaxPriority,
            /// '^' and unary minus, group right to left in Infix2Postfix.
            /// </summary>
            public const int MaxPriority = 6 ;

            public Tokens()
            {
                TokenList = new List<Token> () ;
                TokenList.Add(new Token("^", TokenType.Binary, MaxPriority,
                              new binary(Math.Pow))) ;
                TokenList.Add(new Token("*", TokenType.Binary, 5, 
                              new binary(mul))) ;
                TokenList.Add(new Token("/", TokenType.Binary, 5,
                              new binary(div))) ;
                TokenList.Add(new Token("+", TokenType.Binary, 4,
                              new binary(add))) ;
                TokenList.Add(new Token("-", TokenType.Binary, 4,
                              new binary(sub))) ;
                TokenList.Add(new Token("(", TokenType.LeftParen, 0,
                              new binary(invalid))) ;
                TokenList.Add(new Token(")", TokenType.RightParen, 0,
                              new binary(invalid))) ;
            }

            /// <summary>
            /// Matches the text exactly; an operator returns the table's own Token instance,
            /// anything else a new Invalid token, so text longer than one character is always
            /// Invalid.
            /// </summary>
            public Token AnalyzeToken(string sTok)
            {
                foreach(Token t in TokenList)
                {
                    if(t.ToString() == sTok)
                        return t ;
                }

                return new Token(sTok, TokenType.Invalid, 0,
                                 new binary(invalid)) ;
            }
        }

        /// <summary>
        /// Replaces the static table, so creating a Polisher discards variables added for any
        /// earlier instance.
        /// </summary>
        public Polisher()
        {
            htVariables = new Hashtable() ;
            htVariables.Add("pi", Math.PI) ;
            htVariables.Add("e", Math.E) ;
        }

        /// <summary>
        /// Scans expr with where as the start of the current piece and chars as its length so far;
        /// a matching single-character operator becomes a token at once, otherwise characters are
        /// added to nonToken until the end or the next operator. "2*(3+4)" gives 2, *, (, 3, +, 4,
        /// ).
        /// </summary>
        public List<Token> Tokenize(string expr)
        {
            List<Token> list = new List<Token> () ;
            Tokens toks = new Tokens() ;
            
            int where = 0, chars = 1 ;
            Token t ;
            string nonToken = "" ;

            while(where< expr.Length)
            {
                // Spaces are skipped only where a piece starts; once an operand has begun they are
                // kept in it, so "3 + 4" yields the operand "3 ", which Double.TryParse accepts
                // because its default styles allow trailing white space.
                if(expr.Substring(where,1)==" ")
                {
                    where++ ;
                    continue;
                }
                
                t = toks.AnalyzeToken(expr.Substring(where,chars)) ;
                
                if(TokenType.Invalid != t.type)
                {
                    // A '-' after a binary operator or '(' is a sign, so it becomes a unary token
                    // at MaxPriority, e.g. in "2^-3"; a leading '-' stays binary and EvalPostfix
                    // treats it as a sign.
                    if(t.token=="-" && list.Count>0
                       && (list[list.Count-1].type==TokenType.Binary
                           || list[list.Count-1].type==TokenType.LeftParen))
                        t = new Token("-", TokenType.Unary, Tokens.MaxPriority,
                                      new unary(neg)) ;
                    list.Add(t) ;
                    where += chars ;
                    chars = 1 ;
                    nonToken = "" ;
                }
                else
                {
                    // Appends only the newest character, since the earlier ones were appended on
                    // previous passes.
                    nonToken += expr.Substring(where+chars-1,1) ;

                    // The operand ends at the string's end or just before an operator, and where
                    // then moves past all chars characters of it.
                    if(where+chars == expr.Length
                       || TokenType.Invalid != 
                       toks.AnalyzeToken(
                           expr.Substring(where+chars, 1)).type)
                    {
                        list.Add(new Token(nonToken, TokenType.Operand, 0, 
                                           new binary(invalid))) ;
                        nonToken = "" ;
                        where += chars ;
                        chars = 1 ;
                    }
                    else
                    {
                        chars++ ;
                    }
                }
            }

            return list ;
        }

        /// <summary>
        /// Operands go straight to ll, while operators wait on opstack. For "8-3-2" the second '-'
        /// pops the first, giving 8 3 - 2 -, which is 3; for "2^3^2" the first '^' stays on the
        /// stack, giving 2 3 2 ^ ^, which is 512.
        /// </summary>
        public List<Token> Infix2Postfix(string infix)
        {
            Stack<Token> opstack = new Stack<Token> () ;
            List<Token> ltok = Tokenize(infix) ;
            Token u ;
            List<Token> ll = new List<Token>() ;
            bool bStop = false ;
            // Opened minus closed parentheses, checked only after all tokens are processed.
            int nParenCnt = 0 ;

            foreach(Token t in ltok)
            {
                switch(t.type)
                {
                case TokenType.Operand:
                    ll.Add(t) ;
                    break ;
                    
                case TokenType.LeftParen:
                    opstack.Push(t) ;
                    nParenCnt++ ;
                    break ;

                case TokenType.RightParen:
                    nParenCnt-- ;
                    // Outputs operators up to the matching '(', which is dropped; a ')' with no
                    // '(' empties the stack, and Stack.Pop then throws InvalidOperationException.
                    while((u=opstack.Pop()).type != TokenType.LeftParen)
                        ll.Add(u) ;
                    break ;

                case TokenType.Binary:
                    do
                    {
                        // Pops while the top operator has higher or equal priority; an equal
                        // priority at MaxPriority stops instead, which gives the right-to-left
                        // grouping.
                        if(opstack.Count==0)
                            bStop=true ;
                        else if(opstack.Peek().type==TokenType.LeftParen)
                            bStop=true ;
                        else if(opstack.Peek().priority 
                                < t.priority)
                            bStop = true ;
                        else if( opstack.Peek().priority == t.priority &&
                                 t.priority == Tokens.MaxPriority )
                            bStop=true ;
                        else 
                        {
                            bStop = false ;
                            ll.Add(opstack.Pop()) ;
                        }
                    }while(!bStop) ;

                    opstack.Push(t) ;

                    break ;

                case TokenType.Unary:
                    // At MaxPriority no operator in the table meets the popping branch, so a unary
                    // minus is always pushed without popping anything.
                    do
                    {
                       if(opstack.Count==0)
                            bStop=true ;
                        else if(opstack.Peek().type==TokenType.LeftParen)
                            bStop=true ;
                        else if(opstack.Peek().priority 
                                < t.priority)
                            bStop = true ;
                        else if( opstack.Peek().priority == t.priority &&
                                 t.priority == Tokens.MaxPriority )
                            bStop=true ;
                        else
                        {
                            bStop = false ;
                            ll.Add(opstack.Pop()) ;
                        }
                    }while(!bStop) ;
                    
                    opstack.Push(t) ;
                    break ;
                }
            }

            // Remaining operators come out in reverse push order; an unmatched '(' lands in ll
            // too, but the balance check below then throws.
            while(opstack.Count > 0)
            {
                ll.Add(opstack.Pop()) ;
            }

            if(0!=nParenCnt)
                throw new ArgumentException(
                    "Imbalanced paranthesis.") ;

            return ll ;
        }

        /// <summary>
        /// Operands push their values and operators pop their arguments and push the result: for 2
        /// 3 4 + * the stack goes 2, 3, 4, then 7, then 14. An empty list makes the final Pop throw
        /// InvalidOperationException.
        /// </summary>
        public double EvalPostfix(List<Token> tok)
        {
            Stack<double> s = new Stack<double>() ;
            double left =0 , right = 0 , unary = 0 ;

            foreach(Token t in tok)
            {
                switch(t.type)
                {
                case TokenType.Operand:
                    s.Push(t.Eval()) ;
                    break ;

                case TokenType.Binary:
                    // A binary '-' or '+' facing a single value acts as a sign; "-3*2" becomes 3 2
                    // * -, so 6 is negated to -6.
                    if(s.Count==1 && t.token=="-")
                    {
                        s.Push(-s.Pop()) ;
                        break ;
                    }
                    else if(s.Count==1 && t.token=="+")
                        break ;

                    // Right is popped first because it was pushed last; the order matters for -, /
                    // and ^.
                    right = s.Pop() ; left = s.Pop() ;
                    s.Push(t.Eval(left, right)) ;
                    break ;

                case TokenType.Unary:
                    unary = s.Pop() ;
                    s.Push(t.Eval(unary)) ;
                    break ;

                default:
                    // Any type other than Operand, Binary or Unary lands here; Infix2Postfix drops
                    // matched '(' tokens and throws on unmatched ones.
                    throw new InvalidOperationException(
                        "Invalid token type in postfix "+
                        "evaluation.");
                }
            }

            // Only the top value is returned; any others left on the stack are ignored.
            return s.Pop() ;
        }
    }
}
