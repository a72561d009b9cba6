/*
 * Defines a byte-sized rudder order with three values, where zero means no order.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public enum RudderDirectionOrderEnum : byte
    {
        No_Order       = 0,
        Move_To_Stbd   = 1,
        Move_To_Port   = 2
    }
}
