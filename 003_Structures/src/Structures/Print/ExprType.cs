/*
 * Five expression kinds, with default int values Or 0 through Quantifier 4.
 */
namespace FourqlParser.Structures.Print {
public enum ExprType { Or, And, Not, Module, Quantifier}
}
