/*
 * Describes a relation's signature by parameter position, with each position typed either by a
 * primitive DomainType or by the name of a defined domain.
 */
using System;
using System.Collections.Generic;

namespace FourqlParser.Structures
{
    public class Relation : OutputSource
    {
        public String Name { get; set; }

        public IDictionary<int, DomainType> PrimitiveDomains { get; set; }
        public IDictionary<int, String> DefinedDomains { get; set; }

        public Relation()
        {
            PrimitiveDomains = new Dictionary<int, DomainType>();
            DefinedDomains = new Dictionary<int, String>();
        }

        public Relation(String name, IList<DomainType> types)
        {
            PrimitiveDomains = new Dictionary<int, DomainType>();
            DefinedDomains = new Dictionary<int, String>();
            Name = name;
            // Every parameter built here is primitive, at indices 0 to types.Count-1.
            for (int i = 0; i < types.Count; i++)
            {
                PrimitiveDomains[i] = types[i];
            }
        }

        public int paramCount()
        {
            // The sum is right only if no index is in both maps and the indices run from 0 without
            // gaps, which is what the printer relies on.
            return PrimitiveDomains.Count + DefinedDomains.Count;
        }
    }
}
