/*
 * Tests the paths between managed code and the native stack: EEPROM saving and loading through
 * EepromData, outgoing messages seen through the sent events, bus state events, and incoming
 * messages and address claims raised as received events. Bus plays the other nodes by calling the
 * bus entry points of DllSimNetTest.dll. Each test removes its handlers at the end, because the
 * events are static and the SimNet stack collection shares the stack with StackApiTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Torrimex.Navsuite.DataCommon;
using Torrimex.Navsuite.SimNetInterface;
using Xunit;

/// <summary>
/// The rest of the bus, played through the stack stand-in's own entry points.
/// </summary>
public static class Bus
{
    /// <summary>
    /// Setting the state raises bus on or bus off, and claiming an address raises AddressChanged,
    /// as the tests below expect.
    /// </summary>
    [DllImport("DllSimNetTest.dll")] public static extern void BusSetState(byte state);
    [DllImport("DllSimNetTest.dll")] public static extern void BusClaimAddress(byte address);
    [DllImport("DllSimNetTest.dll")] private static extern void BusDeliverMessage(int kind, ref NMEA_MSG_T message);

    /// <summary>
    /// These kinds are passed to BusDeliverMessage to choose which received events the stack
    /// raises.
    /// </summary>
    public const int SingleFrame = 0, FastPacket = 1, MultiPacket = 2;

    public static void Deliver(int kind, NmeaMessage message)
    {
        // MarshalNmeaMessage copies the data into unmanaged memory at pData, which the caller
        // owns; the finally block frees it even when delivery throws.
        NMEA_MSG_T native = SimNetDllImport.MarshalNmeaMessage(message);
        try
        {
            BusDeliverMessage(kind, ref native);
        }
        finally
        {
            Marshal.FreeHGlobal(native.pData);
        }
    }
}

[Collection("SimNet stack")]
public class StackTests
{
    /// <summary>
    /// Each data byte is the PGN plus its index, kept to the low eight bits, so payloads differ
    /// between PGNs: 127250 gives 18, 19, 20 and so on.
    /// </summary>
    private static NmeaMessage Message(uint pgn, int size, byte priority, byte destAddr, byte sourceAddr)
    {
        var data = new byte[size];
        for (int i = 0; i < size; i++)
        {
            data[i] = (byte)(pgn + i);
        }
        return new NmeaMessage(pgn, (ushort)size, data, priority, destAddr, sourceAddr);
    }

    private static SimNetMulticastEvents.NmeaMessageCallback Record(List<KeyValuePair<string, NmeaMessage>> log, string kind)
    {
        // Each event adds its kind and message to one shared list, so the list also records the
        // order in which the events fired.
        return m => log.Add(new KeyValuePair<string, NmeaMessage>(kind, m));
    }

    private static void AssertSame(NmeaMessage expected, NmeaMessage actual)
    {
        // The messages are compared field by field, with the data arrays compared by content.
        Assert.Equal(expected.PGN, actual.PGN);
        Assert.Equal(expected.size, actual.size);
        Assert.Equal(expected.data, actual.data);
        Assert.Equal(expected.priority, actual.priority);
        Assert.Equal(expected.DestAddr, actual.DestAddr);
        Assert.Equal(expected.SourceAddr, actual.SourceAddr);
    }

    [Fact]
    public void EepromIsSavedWithDefaultsAndKeepsChangedParameters()
    {
        // Deleting SimNet.dat first makes the load start with no file. Loading then writes one
        // with defaults, which overwrites the instance 9 set just before.
        string path = Path.Combine(DataDirectoryHelper.SimNetDataPath, "SimNet.dat");
        File.Delete(path);
        ushort depthOffset = (ushort)ModTestRedefine.SP.SP_W_DEPTH_OFFSET;
        SimNetDllImport.SetSimNetDevInstance(9);
        using (var eeprom = new EepromData())
        {
            eeprom.LoadEepromFromFile();
            Assert.Equal(0, SimNetDllImport.ubGetSimNetDevInstance());
            Assert.True(File.Exists(path));

            // With an old write time and nothing changed, CheckUpdates is expected to leave the
            // file unwritten.
            var written = new DateTime(2000, 1, 1);
            File.SetLastWriteTimeUtc(path, written);
            eeprom.CheckUpdates();
            Assert.Equal(written, File.GetLastWriteTimeUtc(path));

            // After a change, CheckUpdates saves it. The reset clears the live value, and
            // reloading brings back both instance 5 and the -120 depth offset from the file.
            SimNetDllImport.SetSimNetDevInstance(5);
            SimNetDllImport.SetForegBitVar(depthOffset, -120);
            eeprom.CheckUpdates();
            SimNetDllImport.ResetParametersApp(SimNetDllImport.eResetParamsTypes.RESET_ALL);
            Assert.Equal(0, SimNetDllImport.lGetForegBitVar(depthOffset));

            eeprom.LoadEepromFromFile();
            Assert.Equal(5, SimNetDllImport.ubGetSimNetDevInstance());
            Assert.Equal(-120, SimNetDllImport.lGetForegBitVar(depthOffset));
        }
    }

    [Fact]
    public void SentMessagesReachTheStackWhole()
    {
        var sent = new List<KeyValuePair<string, NmeaMessage>>();
        SimNetMulticastEvents.NmeaMessageCallback frame = Record(sent, "frame");
        SimNetMulticastEvents.NmeaMessageCallback fast = Record(sent, "fast");
        SimNetMulticastEvents.NmeaMessageCallback multi = Record(sent, "multi");
        SimNetMulticastEvents.FrameSent += frame;
        SimNetMulticastEvents.FastPacketSent += fast;
        SimNetMulticastEvents.MultiPacketSent += multi;
        try
        {
            // An 8-byte single frame is accepted, and a 9-byte one is refused with 0 and no
            // FrameSent, which is why the log holds three entries. The fast and multi-packet
            // messages of 43 and 12 bytes each raise only their own event.
            NmeaMessage heading = Message(127250, 8, 2, SimNetDllImport.NMEA_GLOBAL, 35);
            NmeaMessage position = Message(129029, 43, 3, SimNetDllImport.NMEA_GLOBAL, 35);
            NmeaMessage request = Message(126464, 12, 6, 17, 35);
            Assert.Equal(1, SimNetDllImport.SendFrame(heading));
            Assert.Equal(1, SimNetDllImport.SendFastPacket(position));
            Assert.Equal(1, SimNetDllImport.SendMultiPacket(request));
            Assert.Equal(0, SimNetDllImport.SendFrame(Message(127250, 9, 2, SimNetDllImport.NMEA_GLOBAL, 35)));

            Assert.Equal(new[] { "frame", "fast", "multi" }, sent.ConvertAll(p => p.Key));
            AssertSame(heading, sent[0].Value);
            AssertSame(position, sent[1].Value);
            AssertSame(request, sent[2].Value);

            // Marshalling to the native struct and back keeps every field; the buffer at pData
            // must be freed by hand.
            NMEA_MSG_T native = SimNetDllImport.MarshalNmeaMessage(position);
            AssertSame(position, SimNetDllImport.MarshalNMEA_MSG_T(native));
            Marshal.FreeHGlobal(native.pData);
        }
        finally
        {
            // Handlers are removed in finally, so a failed assert leaves no listener on the static
            // events for later tests.
            SimNetMulticastEvents.FrameSent -= frame;
            SimNetMulticastEvents.FastPacketSent -= fast;
            SimNetMulticastEvents.MultiPacketSent -= multi;
        }
    }

    [Fact]
    public void BusStateRaisesBusOnAndBusOffWhileAnyoneListens()
    {
        // Each event counts only while its handler is attached, and BusOff keeps counting after
        // BusOn is removed. Once both are gone, the stack's bus state callback is expected to be
        // null, so later state changes reach no handler.
        int on = 0, off = 0;
        EventHandler onHandler = (s, e) => on++;
        EventHandler offHandler = (s, e) => off++;
        SimNetMulticastEvents.BusOn += onHandler;
        SimNetMulticastEvents.BusOff += offHandler;
        Bus.BusSetState(1);
        Bus.BusSetState(0);
        Assert.Equal(1, on);
        Assert.Equal(1, off);

        SimNetMulticastEvents.BusOn -= onHandler;
        Bus.BusSetState(1);
        Bus.BusSetState(0);
        Assert.Equal(1, on);
        Assert.Equal(2, off);

        SimNetMulticastEvents.BusOff -= offHandler;
        Assert.Null(SimNetDllImport.BusStateChangedCallback);
        Bus.BusSetState(1);
        Bus.BusSetState(0);
        Assert.Equal(1, on);
        Assert.Equal(2, off);
    }

    [Fact]
    public void MessagesAndAddressFromTheBusRaiseTheirEvents()
    {
        var received = new List<KeyValuePair<string, NmeaMessage>>();
        byte address = 0;
        SimNetMulticastEvents.NmeaMessageCallback frame = Record(received, "frame");
        SimNetMulticastEvents.NmeaMessageCallback single = Record(received, "single");
        SimNetMulticastEvents.NmeaMessageCallback fast = Record(received, "fast");
        SimNetMulticastEvents.NmeaMessageCallback multi = Record(received, "multi");
        AddressChangedCallback claimed = a => address = a;
        SimNetMulticastEvents.FrameReceived += frame;
        SimNetMulticastEvents.SingleFrameReceived += single;
        SimNetMulticastEvents.FastPacketReceived += fast;
        SimNetMulticastEvents.MultiPacketReceived += multi;
        SimNetMulticastEvents.AddressChanged += claimed;
        try
        {
            NmeaMessage rudder = Message(127245, 8, 2, SimNetDllImport.NMEA_GLOBAL, 12);
            NmeaMessage engine = Message(127489, 26, 2, SimNetDllImport.NMEA_GLOBAL, 12);
            NmeaMessage product = Message(126996, 134, 6, 35, 12);
            // A single frame raises FrameReceived and then SingleFrameReceived with the same
            // message; fast and multi-packet deliveries raise only their own event. Claiming 42
            // raises AddressChanged, and 42 also becomes the stack's own address.
            Bus.Deliver(Bus.SingleFrame, rudder);
            Bus.Deliver(Bus.FastPacket, engine);
            Bus.Deliver(Bus.MultiPacket, product);
            Bus.BusClaimAddress(42);

            Assert.Equal(new[] { "frame", "single", "fast", "multi" }, received.ConvertAll(p => p.Key));
            AssertSame(rudder, received[0].Value);
            AssertSame(rudder, received[1].Value);
            AssertSame(engine, received[2].Value);
            AssertSame(product, received[3].Value);
            Assert.Equal(42, address);
            Assert.Equal(42, SimNetDllImport.ubGetSimNetAddress());
        }
        finally
        {
            // Removing every handler in finally keeps the static events empty for later tests in
            // the collection.
            SimNetMulticastEvents.FrameReceived -= frame;
            SimNetMulticastEvents.SingleFrameReceived -= single;
            SimNetMulticastEvents.FastPacketReceived -= fast;
            SimNetMulticastEvents.MultiPacketReceived -= multi;
            SimNetMulticastEvents.AddressChanged -= claimed;
        }
    }
}
