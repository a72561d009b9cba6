/*
 * Declares a handler that receives an NMEA_MSG_T by reference, so it can alter or replace the
 * caller's frame.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
    public delegate void NmeaMsgCallback(ref NMEA_MSG_T frame);
}
