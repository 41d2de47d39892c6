/*
 * Names and types one result column; only Name is serialized to XML, and ToString gives name:type.
 */
using System.Xml.Serialization;
using FourqlParser.Structures;

namespace FourqlModeler.Calculcations
{
    public class Field
    {
        public string Name { get; set; }

        [XmlIgnore]
        public DomainType Type { get; set; }

        public override string ToString()
        {
            return Name + ":" + Type.getName();
        }
    }
}
