/*
 * Declares a callback that takes a one-byte bus state and returns nothing.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public delegate void BusStateChangedCallback (byte busState);
}
