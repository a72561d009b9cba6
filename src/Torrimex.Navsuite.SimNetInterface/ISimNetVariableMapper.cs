/*
 * Defines chainable mappers: each holds a settable Next link and matches a string to a
 * SimVarNumMultyInstance.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public interface ISimNetVariableMapper
    {
        ISimNetVariableMapper Next      { get; set; }

        SimVarNumMultyInstance Match(string value);
    }
}
