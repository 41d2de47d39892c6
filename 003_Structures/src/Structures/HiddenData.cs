/*
 * Holds a hidden token, either whitespace or a comment; IsWhiteSign is just the negation of
 * IsComment, so each instance is exactly one kind.
 */
using Antlr4.Runtime;


namespace FourqlParser.Structures {
    /// <summary>
    /// Class holding whitespaces and short comments
    /// </summary>
    public class HiddenData : Contextable {
        public bool IsWhiteSign {
            get {
                return !this.IsComment;
            }
        }

        public bool IsComment {
            get;
            private set;
        }

        public HiddenData(IToken token, bool isComment)
            : base(token) {
                this.IsComment = isComment;
        }
    }
}
