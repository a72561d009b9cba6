/*
 * Lists numeric value types ending in undef; as implicit ints from zero, int16 is 0, int8 is 7,
 * and undef is 11.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public enum VarType
    {
        int16,
        uint16,
        int24,
        int32,
        uint32,
        int64,
        uint64,
        int8 ,
        uint8,
        float64,
        float32,
        undef
    };
}
