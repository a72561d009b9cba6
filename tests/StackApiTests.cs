/*
 * Drives the SimNetDllImport entry points of the native stack one area at a time: start-up and
 * timers, system and application events, parameters and the unique number, device search and
 * selection, variable stores and status flags, instance bits, and CAN diagnostics. The stack keeps
 * its state between calls and across test classes, so the class joins the SimNet stack collection,
 * which xUnit runs one test at a time. The asserts expect a bus with no other node on it.
 */
using System.Text;
using Torrimex.Navsuite.SimNetInterface;
using Xunit;

[Collection("SimNet stack")]
public class StackApiTests
{
    [Fact]
    public void StartAndTimersLeaveTheIdentityAsSet()
    {
        var name = new tDeviceName(1, 2, 3, 4, 5, 6, 7, 8);
        var product = new PROD_INFO_T(2100, 1234, "Navsuite", "1.0", "A", "0001", 1, 1);
        // The serial number is set before InitTasks. The identity number still reads 445566 after
        // the timer and background calls, so starting and ticking the stack keep it.
        SimNetDllImport.SetSimnetSerialNumber(445566);
        SimNetDllImport.InitTasks(ref name, ref product);
        SimNetDllImport.LoadSimNetDevId(ref name);
        SimNetDllImport.EnableParamSaveFromForeg((ushort)ModTestRedefine.SP.SP_UW_TACK_TIME);
        // Parameter loading is expected to report complete straight after start-up.
        Assert.Equal(1, SimNetDllImport.ParameterLoadingComplete());
        SimNetDllImport.Timer_25ms();
        SimNetDllImport.RunBackgroundTasks(1);
        SimNetDllImport.SimNetComm_1Ms();
        Assert.Equal(445566u, SimNetDllImport.ulGetSimNetIdentityNumber());
    }

    [Fact]
    public void EventsAreEnabledAndQueuedInOrder()
    {
        SimNetDllImport.EnableSysEvent(7, 1);
        Assert.Equal(1, SimNetDllImport.bIsEventEnabled(7));
        SimNetDllImport.EnableSysEvent(7, 0);
        Assert.Equal(0, SimNetDllImport.bIsEventEnabled(7));

        // Events set from the application do not show up in the queue that wLogAppEventFromNet
        // reads. That queue returns network events first in, first out, and gives -1 once it is
        // empty.
        SimNetDllImport.SetEventFromApp(4, SimNetDllImport.NMEA_GLOBAL, ModTestRedefine.INSTANCE_NOT_USED);
        SimNetDllImport.SetEventFromApp(4, 100);
        SimNetDllImport.SetAppEventFromNet(3);
        SimNetDllImport.SetAppEventFromNet(5);
        Assert.Equal(3, SimNetDllImport.wLogAppEventFromNet());
        Assert.Equal(5, SimNetDllImport.wLogAppEventFromNet());
        Assert.Equal(-1, SimNetDllImport.wLogAppEventFromNet());
    }

    [Fact]
    public void ParametersAreSetResetAndTheUniqueNumberKept()
    {
        ushort tackTime = (ushort)ModTestRedefine.SP.SP_UW_TACK_TIME;
        // A value written on the foreground thread reads back through lGetForegBitVar.
        // bChgSysParamFromApp is expected to answer 0, and ResetParametersApp returns the
        // parameter to 0.
        SimNetDllImport.SetBitParamVar(SimNetDllImport.THREAD_FOREG, tackTime, 30);
        Assert.Equal(30, SimNetDllImport.lGetForegBitVar(tackTime));
        SimNetDllImport.SetSimNetParameter(tackTime, 17, 0);
        SimNetDllImport.RequestParamFromNet(tackTime, 17);
        SimNetDllImport.SetSysParamSelDevFromApp(tackTime, SimNetDllImport.TX_TYPE_SOURCE_SIMNET);
        Assert.Equal(0, SimNetDllImport.bChgSysParamFromApp(tackTime, 17, 0));
        SimNetDllImport.ResetParametersApp(0);
        Assert.Equal(0, SimNetDllImport.lGetForegBitVar(tackTime));

        // The unique number written is read back whole, with 1 returned, and Assert.Equal compares
        // the two structs by value.
        var unique = new tDeviceName(8, 7, 6, 5, 4, 3, 2, 1);
        SimNetDllImport.WriteUniqueNumberParameter(ref unique);
        var read = new tDeviceName();
        Assert.Equal(1, SimNetDllImport.ReadUniqueNumberParameter(ref read));
        Assert.Equal(unique, read);
    }

    [Fact]
    public void DeviceSelectionFindsNoOtherDevice()
    {
        // With no other device on the bus, the manual search finds none. found starts at NULLADDR,
        // so the check holds whether or not GetFoundDevInfo writes to it, and selecting index 0
        // answers 0.
        SimNetDllImport.InitManualSearchDevices(SimNetDllImport.DT_S_DEPTH);
        Assert.Equal(SimNetDllImport.DT_S_DEPTH, SimNetDllImport.ubGetActiveDataType());
        Assert.Equal(0, SimNetDllImport.uwGetNumOfDevFound());
        var found = new SimNetDllImport.DEVICE_DATA_TS(SimNetDllImport.NULLADDR, 0);
        SimNetDllImport.GetFoundDevInfo(ref found, 0);
        Assert.Equal(SimNetDllImport.NULLADDR, found.ubNetworkAddr);
        Assert.Equal(0, SimNetDllImport.bSelectDevFromApp(0));

        SimNetDllImport.InitAutoSearchAndSelect(1);
        SimNetDllImport.EnableSource(SimNetDllImport.DT_S_DEPTH, 1);
        SimNetDllImport.SetDataOwnerFromApp(SimNetDllImport.DT_S_DEPTH, 1);
        SimNetDllImport.SetSimNetEventsAvailable(SimNetDllImport.DT_S_DEPTH);
        // With no source present, the selection mode is no-sources and every per-type getter
        // answers NULLADDR, including the change stamp and message instance. GetSelDevTag clears
        // the buffer instead of leaving "old" in it.
        Assert.Equal(SimNetDllImport.SEL_MODE_NO_SOURCES, SimNetDllImport.uwGetDevSelMode());
        Assert.Equal(SimNetDllImport.NULLADDR, SimNetDllImport.ubGetSelDevOwner(SimNetDllImport.DT_S_DEPTH));
        Assert.Equal(SimNetDllImport.NULLADDR, SimNetDllImport.ubGetSelDevNetAddr(SimNetDllImport.DT_S_DEPTH));
        Assert.Equal(SimNetDllImport.NULLADDR, SimNetDllImport.ubGetSelDevChgStamp(SimNetDllImport.DT_S_DEPTH));
        Assert.Equal(SimNetDllImport.NULLADDR, SimNetDllImport.ubGetSelDevMsgInst(SimNetDllImport.DT_S_DEPTH));
        var tag = new StringBuilder("old", 32);
        SimNetDllImport.GetSelDevTag(SimNetDllImport.DT_S_DEPTH, tag);
        Assert.Equal("", tag.ToString());

        var selected = new SimNetDllImport.SEL_DEV_DATA_TS { ubDataTypeId = SimNetDllImport.DT_S_DEPTH, ubAddress = 12 };
        // Correcting the selection answers 0 and leaves the address the test put in.
        SimNetDllImport.CheckReprMessage(ref selected);
        Assert.Equal(0, SimNetDllImport.bCorrectSelDevice(ref selected));
        Assert.Equal(12, selected.ubAddress);
        SimNetDllImport.ResetDevSel(0);
        Assert.Equal(0, SimNetDllImport.bCheckDevSelChange());
    }

    [Fact]
    public void VariablesAndStatusFlagsAnswerWhatWasSet()
    {
        // A value written through the transmit setter reads back through the foreground getter, so
        // the test expects one store behind both.
        SimNetDllImport.SetForegBitVar(28, 1500);
        SimNetDllImport.SetTxBitVar(29, 77);
        Assert.Equal(1500, SimNetDllImport.lGetForegBitVar(28));
        Assert.Equal(77, SimNetDllImport.lGetForegBitVar(29));

        // Heading variables keep two values per index, chosen by the flag.
        SimNetDllImport.SetForegHeadingVar(0, 9000, true);
        SimNetDllImport.SetForegHeadingVar(0, 9500, false);
        Assert.Equal(9000, SimNetDllImport.lGetForegHeadingVar(0, true));
        Assert.Equal(9500, SimNetDllImport.lGetForegHeadingVar(0, false));

        var id = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
        SimNetDllImport.SetForegByteVar(SimNetDllImport.SP_RB_UNIQUE_NUMBER, id);
        // Assert.Equal on arrays compares lengths too, so this passes only while DEV_ID_BYTES is
        // 8.
        var back = new byte[SimNetDllImport.DEV_ID_BYTES];
        SimNetDllImport.GetForegByteVar(SimNetDllImport.SP_RB_UNIQUE_NUMBER, back);
        Assert.Equal(id, back);

        // Status values are bit flags: setting valid and change and then resetting change leaves
        // valid set. The transmit and foreground readers show the same flags, and each reset
        // clears only the bits it names.
        SimNetDllImport.SetTxStatusVar(28, ModTestRedefine.VAR_STATUS_VALID | ModTestRedefine.VAR_STATUS_CHANGE);
        SimNetDllImport.ResetTxStatusVar(28, ModTestRedefine.VAR_STATUS_CHANGE);
        Assert.Equal(SimNetDllImport.VAR_STATUS_VALID, SimNetDllImport.ubGetTxStatusVar(28));
        Assert.Equal(SimNetDllImport.VAR_STATUS_VALID, SimNetDllImport.ubGetForegStatusVar(28));
        SimNetDllImport.ResetStatusVarForeg(28, ModTestRedefine.VAR_STATUS_VALID);
        Assert.Equal(0, SimNetDllImport.ubGetForegStatusVar(28));
        SimNetDllImport.SetTxStatusVar(28, ModTestRedefine.VAR_STATUS_SAVE);
        SimNetDllImport.ResetStatusVarBackg(28, ModTestRedefine.VAR_STATUS_SAVE);
        Assert.Equal(0, SimNetDllImport.ubGetTxStatusVar(28));
    }

    [Fact]
    public void InstancesAreSetWholeOrByTheirLowerAndUpperBits()
    {
        // The instance byte splits into three lower and five upper bits. Lower 5 turns 0x2A (00101
        // 010) into 0x2D (00101 101), and upper 3 then turns that into 0x1D (00011 101).
        SimNetDllImport.SetSimNetDevInstance(0x2A);
        Assert.Equal(0x2A, SimNetDllImport.ubGetSimNetDevInstance());
        SimNetDllImport.SetSimNetDevInstLower(5);
        Assert.Equal(0x2D, SimNetDllImport.ubGetSimNetDevInstance());
        SimNetDllImport.SetSimNetDevInstUpper(3);
        Assert.Equal(0x1D, SimNetDllImport.ubGetSimNetDevInstance());
        SimNetDllImport.SetSimNetSysInstance(4);
        Assert.Equal(4, SimNetDllImport.ubGetSimNetSysInstance());
    }

    [Fact]
    public void CanDiagnosticsShowAQuietBus()
    {
        // A quiet bus shows zero frames read and sent, zero error counters and mode 0; the read
        // count takes a 16-entry array.
        Assert.Equal(0, SimNetDllImport.wGetCanFramesRead(new uint[16]));
        Assert.Equal(0, SimNetDllImport.wGetCanFramesTransmitted());
        Assert.Equal(0, SimNetDllImport.GetCanReceiveErrorCounter());
        Assert.Equal(0, SimNetDllImport.GetCanTransmitErrorCounter());
        Assert.Equal(0, SimNetDllImport.ubGetSimNetMode());
        Assert.Equal(0, SimNetDllImport.lGetSimNetTestData(ModTestRedefine.TD_MEAS_TEMP));
        Assert.Equal(0, SimNetDllImport.bIsMsgReceived(1));
        SimNetDllImport.SetNavigationTerminated();

        // The bus state set through the test entry point decides the text, and each call
        // overwrites the builder rather than appending to it.
        var status = new StringBuilder(64);
        Bus.BusSetState(1);
        SimNetDllImport.GetCanStatus(status);
        Assert.Equal("Bus on", status.ToString());
        Bus.BusSetState(0);
        SimNetDllImport.GetCanStatus(status);
        Assert.Equal("Bus off", status.ToString());
    }
}
