/*
 * Converts DomainType values to and from lowercase names, and describes a named, typed domain with
 * its list of imports.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FourqlParser.Structures {
    public static class DomainTypeUtils {
        public static string getName(this DomainType type) {
            return type.ToString().ToLower();
        }

        /// <summary>
        /// Upper-cases the name and compares it with each enum name, so 'integer' gives INTEGER;
        /// any unmatched name, e.g. 'foo', falls back to VARIABLE.
        /// </summary>
        public static DomainType getType(string typeName) {
            typeName = typeName.ToUpper();

            foreach (DomainType type in Enum.GetValues(typeof(DomainType)).Cast<DomainType>()) {
                if (type.ToString().Equals(typeName))
                    return type;
            }

            return DomainType.VARIABLE;
        }
    }

    public class Domain : OutputSource {
        public string Name {
            get;
            set;
        }

        public DomainType Type {
            get;
            set;
        }

        public Domain() {
            this.Imports = new List<Tuple<string, string>>();
        }

        public ICollection<Tuple<string, string>> Imports {
            get;
            set;
        }
    }
}
