/*
 * Declares a callback that takes a one-byte address and returns nothing.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public delegate void AddressChangedCallback (byte simnetAddress);
}
