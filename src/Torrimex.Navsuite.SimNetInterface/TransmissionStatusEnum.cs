/*
 * Defines byte-sized status bits that can be OR-combined, e.g. Over_Temperature | Low_Oil_Pressure
 * gives 0x06.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public enum TransmissionStatusEnum : byte
    {
        Check_Transmission          = 0x01,
        Over_Temperature            = 0x02,
        Low_Oil_Pressure            = 0x04,
        Low_Oil_Level               = 0x10,
        Sail_Drive                  = 0x20
    }
}
