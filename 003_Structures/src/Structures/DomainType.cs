/*
 * Names eight domain kinds: VARIABLE and LITERAL, then six data-type members.
 */
namespace FourqlParser.Structures {
public enum DomainType { VARIABLE, LITERAL, LOGIC, STRING, INTEGER, REAL, DATE, DATE_TIME }
}
