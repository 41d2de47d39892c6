/*
 * Base for structures that remember the parser token where they were defined; hasContext is false
 * when the token is null.
 */
using Antlr4.Runtime;


namespace FourqlParser.Structures {
    public abstract class Contextable {
        //context of definition
        public IToken Token { get; private set; }

        public Contextable(IToken token) {
            this.Token = token;
        }

        public bool hasContext() {
            return this.Token != null;
        }

    }
}
