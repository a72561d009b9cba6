/*
 * Declares a lookup callback that returns a tPgnFunctionItem for a given unsigned PGN.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public delegate tPgnFunctionItem PgnFunctionItemFnCallback (uint pgn);
}
