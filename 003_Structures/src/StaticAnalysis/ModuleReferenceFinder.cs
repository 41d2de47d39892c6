/*
 * Walks a query expression as a visitor and collects the names it uses from modules other than the
 * executing one, as a map from module name to a set of relation or domain names. ModuleExpression
 * nodes switch CurrentModule for their subtree and restore it afterwards. Literals under a foreign
 * module add their relation name, and Exists or All nodes add their variable domain when it
 * belongs to another module. Every visit mutates and returns the one shared ModuleReferences map.
 */
using System;
using System.Collections.Generic;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;

namespace FourqlParser.StaticAnalysis
{
    public class ModuleReferenceFinder : Expression.Visitor<IDictionary<string, ICollection<string>>>
    {
        public string CurrentModule { get; set; }
        public string ExecModule { get; set; }
        public IDictionary<string, ICollection<string>> ModuleReferences { get; set; }

        public ModuleReferenceFinder()
        {
            ModuleReferences = new Dictionary<string, ICollection<string>>();
        }

        /// <summary>
        /// Resets both module fields and the map, so one finder can be reused. A null execModule
        /// becomes an empty string so the Equals calls below have a target.
        /// </summary>
        public IDictionary<string, ICollection<string>> GetReferences(String execModule, Expression expr)
        {
            ExecModule = execModule ?? "";
            CurrentModule = ExecModule;
            ModuleReferences = new Dictionary<string, ICollection<string>>();

            return expr.Accept(this);
        }

        /// <summary>
        /// Records only when a key for the module already exists, and visitModule is what creates
        /// it. Example: with exec module A, the expression B(p) gives {B: {p}}, while p under A
        /// itself is not recorded.
        /// </summary>
        public IDictionary<string, ICollection<string>> visitLiteral(Literal literal)
        {
            if (!CurrentModule.Equals(ExecModule))
            {
                if (ModuleReferences.ContainsKey(CurrentModule))
                {
                    ModuleReferences[CurrentModule].Add(literal.RelationName);
                }
            }

            return ModuleReferences;
        }

        public IDictionary<string, ICollection<string>> visitNeg(NegExpression negExpr)
        {
            return negExpr.Next.Accept(this);
        }

        /// <summary>
        /// No key is created for the executing module, so literals under it are skipped.
        /// </summary>
        public IDictionary<string, ICollection<string>> visitModule(ModuleExpression moduleExpr)
        {
            if (!moduleExpr.ModuleName.Equals(ExecModule) && !ModuleReferences.ContainsKey(moduleExpr.ModuleName))
            {
                ModuleReferences.Add(moduleExpr.ModuleName, new HashSet<string>());
            }

            String prevModule = CurrentModule;
            CurrentModule = moduleExpr.ModuleName;

            IDictionary<string, ICollection<string>> res = moduleExpr.Next.Accept(this);

            CurrentModule = prevModule;

            return res;
        }

        /// <summary>
        /// Child results are ignored because every visit returns the same shared map.
        /// </summary>
        public IDictionary<string, ICollection<string>> visitAnd(AndExpression andExpr)
        {
            foreach (Expression expr in andExpr.Nexts)
            {
                expr.Accept(this);
            }

            return ModuleReferences;
        }

        public IDictionary<string, ICollection<string>> visitOr(OrExpression orExpr)
        {
            foreach (Expression expr in orExpr.Nexts)
            {
                expr.Accept(this);
            }

            return ModuleReferences;
        }

        /// <summary>
        /// Compares against CurrentModule, not ExecModule, so inside module B an Exists over a
        /// domain of A records A.
        /// </summary>
        public IDictionary<string, ICollection<string>> visitExists(ExistsExpression exExpr)
        {
            if (exExpr.DomainModule != null && !exExpr.DomainModule.Equals(CurrentModule))
            {
                if (!ModuleReferences.ContainsKey(exExpr.DomainModule))
                {
                    ModuleReferences.Add(exExpr.DomainModule, new HashSet<string>());
                }
                ModuleReferences[exExpr.DomainModule].Add(exExpr.VariableDomain);
            }

            return exExpr.Next.Accept(this);
        }

        public IDictionary<string, ICollection<string>> visitAll(AllExpression allExpr)
        {
            if (allExpr.DomainModule != null && !allExpr.DomainModule.Equals(CurrentModule))
            {
                if (!ModuleReferences.ContainsKey(allExpr.DomainModule))
                {
                    ModuleReferences.Add(allExpr.DomainModule, new HashSet<string>());
                }
                ModuleReferences[allExpr.DomainModule].Add(allExpr.VariableDomain);
            }

            return allExpr.Next.Accept(this);
        }
    }
}
