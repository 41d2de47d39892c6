/*
 * Four logic values whose default underlying ints run FALSE 0 through TRUE 3.
 */
namespace FourqlParser.Structures {
    public enum LogicValue { FALSE, UNKNOWN, INCONSISTENT, TRUE }
}
