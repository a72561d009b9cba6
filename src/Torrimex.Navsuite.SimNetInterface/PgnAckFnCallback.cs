/*
 * Declares a callback that takes a one-byte sid and returns nothing.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public delegate void PgnAckFnCallback (byte sid);
}
