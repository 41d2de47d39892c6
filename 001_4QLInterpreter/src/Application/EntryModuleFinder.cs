/*
 * Expression visitor that yields a module name only when the visited expression is itself a module
 * expression. Every other expression kind, including and, or and the quantifiers, yields null
 * without visiting its subexpressions.
 */
using FourqlParser.Structures;

namespace FourQLInterpreter.Application {
    public class EntryModuleFinder : Expression.Visitor<string> {

        public string visitLiteral(Literal literal) {
            return null;
        }

        public string visitNeg(NegExpression negExpr) {
            return null;
        }

        public string visitModule(ModuleExpression moduleExpr) {
            return moduleExpr.ModuleName;
        }

        public string visitAnd(AndExpression andExpr) {
            return null;
        }

        public string visitOr(OrExpression orExpr) {
            return null;
        }

        public string visitExists(ExistsExpression exExpr) {
            return null;
        }

        public string visitAll(AllExpression allExpr) {
            return null;
        }

    }

}
