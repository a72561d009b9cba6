/*
 * Declares a callback that receives an NMEA_MSG_T message and returns nothing.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public delegate void PgnDecodeFnCallback (NMEA_MSG_T message);
}
