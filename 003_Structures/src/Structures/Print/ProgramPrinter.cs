/*
 * Renders a parsed Program back into source text, one module at a time, with sections in a fixed
 * order: domains, relations, rules, facts. Every append overload writes into the inherited Builder
 * and returns this, so calls can be chained, and Done returns the accumulated text. Each section
 * method writes an opening line, passes indent plus two spaces to its items, and then writes a
 * closing brace. Rule bodies are handed to ExprPrinter, which reads CurrentModule, so
 * append(Module) sets that property before any section is written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FourqlParser.Structures.Print
{
    public class ProgramPrinter : Printer
    {
        /// <summary>
        /// Set by append(Module) and read by append(Rule) to give the expression printer a module
        /// name; when it is null, null is passed on.
        /// </summary>
        public Module CurrentModule { get; set; }

        /// <summary>
        /// The flag goes to the base Printer and is read back as PrintNewLines when rule bodies are
        /// printed.
        /// </summary>
        public ProgramPrinter(bool printNewLinesInExpr = true) : base(printNewLinesInExpr) { }

        public ProgramPrinter append(Program program, String indent = "")
        {
            foreach (Module module in program.Modules)
            {
                append(module, indent);
            }
            return this;
        }

        public ProgramPrinter append(Module module, String indent = "")
        {
            CurrentModule = module;
            // Doubled braces are String.Format escapes, so this writes e.g. "module m {" on its
            // own line.
            Builder.AppendLine(String.Format("module {0} {{", module.Name));
            appendDomains(module, indent);
            appendRelations(module, indent);
            appendRules(module, indent);
            appendFacts(module, indent);
            Builder.AppendLine(String.Format("}}"));
            return this;
        }

        public ProgramPrinter appendDomains(Module module, String indent = "")
        {
            Builder.AppendLine(String.Format("{0}domains {{", indent));
            append(module.Domains, indent + "  ");
            Builder.AppendLine(String.Format("{0}}}", indent));
            return this;
        }

        public ProgramPrinter append(ICollection<Domain> domains, String indent = "")
        {
            foreach (Domain dom in domains)
            {
                append(dom, indent);
            }
            return this;
        }

        public ProgramPrinter append(Domain domain, String indent = "", bool endWithNewLine = true, bool endWithDot = true)
        {
            // Writes one domain line: indent, name, ":", the DomainTypeUtils type name, any import
            // clause, then ";" unless endWithDot is false.
            AppendNewLineNoSpace(String.Format("{0}{1}:{2}{3}{4}", indent, domain.Name, DomainTypeUtils.getName(domain.Type), getDomainImports(domain), endWithDot ? ";" : ""), endWithNewLine);
            return this;
        }

        private String getDomainImports(Domain domain)
        {
            // Null and empty import lists both give no clause; imports (m, d) and (n, e) give " {
            // import values from m.d, n.e}".
            if (domain.Imports == null || domain.Imports.Count == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(" { import values from ");
            bool first = true;
            foreach (Tuple<String, String> import in domain.Imports)
            {
                if (!first)
                {
                    sb.Append(", ");
                }
                sb.Append(import.Item1 + "." + import.Item2);
                first = false;
            }
            sb.Append("}");

            return sb.ToString();
        }

        public ProgramPrinter appendRelations(Module module, String indent = "")
        {
            Builder.AppendLine(String.Format("{0}relations {{", indent));
            append(module.Relations, indent + "  ");
            Builder.AppendLine(String.Format("{0}}}", indent));
            return this;
        }

        public ProgramPrinter append(ICollection<Relation> relations, String indent = "")
        {
            foreach (Relation rel in relations)
            {
                append(rel, indent);
            }
            return this;
        }

        public ProgramPrinter append(Relation relation, String indent = "", bool endWithNewLine = true, bool endWithDot = true)
        {
            Builder.Append(String.Format("{0}{1}(", indent, relation.Name));
            // Each index from 0 to paramCount()-1 is looked up in PrimitiveDomains first, then in
            // DefinedDomains, so every index must be in one of them; e.g. {0: a primitive} and {1:
            // "Person"} print as Name(<type name>, Person).
            for (var i = 0; i < relation.paramCount(); i++)
            {
                if (i != 0)
                {
                    Builder.Append(", ");
                }
                if (relation.PrimitiveDomains.ContainsKey(i))
                {
                    Builder.Append(DomainTypeUtils.getName(relation.PrimitiveDomains[i]));
                }
                else
                {
                    Builder.Append(relation.DefinedDomains[i]);
                }
            }
            AppendNewLineNoSpace(String.Format("){0}", endWithDot ? ";" : ""), endWithNewLine);
            return this;
        }

        public ProgramPrinter appendRules(Module module, String indent = "")
        {
            Builder.AppendLine(String.Format("{0}rules {{", indent));
            append(module.Rules, indent + "  ");
            Builder.AppendLine(String.Format("{0}}}", indent));
            return this;
        }

        public ProgramPrinter append(ICollection<Rule> rules, String indent = "")
        {
            foreach (Rule rule in rules)
            {
                append(rule, indent);
            }
            return this;
        }

        public ProgramPrinter append(Rule rule, String indent = "", bool endWithNewLine = true, bool endWithDot = true)
        {
            // The head is rendered by a separate printer into a string, with the indent and a
            // possible NOT prefix, so it can precede the body.
            String headPart = new ProgramPrinter().appendFactNoEnd(rule.Head, indent).Done();

            // A rule without a body prints only its head; otherwise " when " and the body follow,
            // printed with four more spaces of indent, this printer's new-line setting and the
            // current module's name.
            String bodyPart = rule.Body == null ? "" :
                " when " + rule.Body.Accept(new ExprPrinter(indent + "    ", PrintNewLines)
                {
                    Module = CurrentModule == null ? null : CurrentModule.Name
                });

            Builder.Append(headPart);
            Builder.Append(bodyPart);
            AppendNewLineNoSpace(endWithDot ? ";" : "", endWithNewLine);
            return this;
        }

        private String createIndent(int length)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                sb.Append(" ");
            }

            return sb.ToString();
        }

        public ProgramPrinter appendFacts(Module module, String indent = "")
        {
            Builder.AppendLine(String.Format("{0}facts {{", indent));
            foreach (Fact fact in module.Facts)
            {
                append(fact, indent + "  ");
            }
            Builder.AppendLine(String.Format("{0}}}", indent));
            return this;
        }

        public ProgramPrinter append(Fact fact, String indent = "", bool endWithNewLine = true, bool endWithDot = true)
        {
            appendFactNoEnd(fact, indent);
            AppendNewLineNoSpace(endWithDot ? ";" : "", endWithNewLine);
            return this;
        }

        public ProgramPrinter appendFactNoEnd(Fact fact, String indent = "")
        {
            // A negative fact gets "NOT " after the indent and before the relation name.
            Builder.Append(String.Format("{0}{1}", indent, fact.IsNegative ? "NOT " : ""));
            appendLiteralNoEnd(fact);

            return this;
        }

        public ProgramPrinter appendLiteralNoEnd(Literal literal, String indent = "")
        {
            // Writes RelationName(v1, v2, ...) with each value formatted by ValuePrinter for its
            // own type, and no terminator, so callers choose the semicolon and line break.
            Builder.Append(String.Format("{0}{1}(", indent, literal.RelationName));
            for (var i = 0; i < literal.Values.Count; i++)
            {
                if (i != 0)
                {
                    Builder.Append(", ");
                }
                Builder.Append(ValuePrinter.ToValueString(literal.Values[i]));
            }
            Builder.Append(")");

            return this;
        }

        public ProgramPrinter appendString(String str)
        {
            Builder.Append(str);
            return this;
        }

        /// <summary>
        /// The builder is not cleared, so later appends extend the same text.
        /// </summary>
        public String Done()
        {
            return Builder.ToString();
        }
    }
}
