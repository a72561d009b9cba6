// The library's example: sets a channel's value, keeps the stack's EEPROM and sends one frame.
// Usage: SimNetExample <channel ID> <value>, for instance Engine.Speed0-NMEA2000 1800
using System;
using System.Globalization;
using Torrimex.Navsuite.SimNetInterface;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
if (args.Length != 2)
{
    Console.Error.WriteLine("Usage: SimNetExample <channel ID> <value>");
    return 2;
}

SimVarNumMultyInstance variable = SimNetChannelMapper.Instance.GetSimVarNumMultyInstance(args[0]);
if (variable.IsEmpty())
{
    Console.Error.WriteLine("Unknown channel ID: " + args[0]);
    return 1;
}

using (var eeprom = new EepromData())
{
    eeprom.LoadEepromFromFile();

    variable.Value = double.Parse(args[1]);
    Console.WriteLine("{0}: instance {1}, value {2}, scaled value {3}",
        variable.Name, variable.InstanceID, variable.Value, variable.GetScaledVal());

    // A proprietary single frame: the instance, then the scaled value as a little-endian int32.
    byte[] data = { variable.InstanceID, 0, 0, 0, 0, 0xFF, 0xFF, 0xFF };
    BitConverter.GetBytes((int)variable.GetScaledVal()).CopyTo(data, 1);
    SimNetMulticastEvents.NmeaMessageCallback sent = message => Console.WriteLine(
        "Frame sent: PGN {0}, priority {1}, from {2} to {3}, {4} bytes: {5}", message.PGN, message.priority,
        message.SourceAddr, message.DestAddr, message.size, BitConverter.ToString(message.data));
    SimNetMulticastEvents.FrameSent += sent;
    SimNetDllImport.SendFrame(new NmeaMessage(65280, 8, data, 6, SimNetDllImport.NMEA_GLOBAL, SimNetDllImport.ubGetSimNetAddress()));
    SimNetMulticastEvents.FrameSent -= sent;

    eeprom.CheckUpdates();
}
return 0;
