/*
 * Exercises the simulation variable types one by one: scaling, change events and validity of
 * SimVarNum, the range checks of VarTypeValueValidator, the named states of SimVarDiscrete,
 * clamped and byte parameters, integration in SimVarNumState, transfer from an output in
 * SimVarNumIn, and the satellite list. Each test builds its own objects, so none depends on
 * another test or on the native stack.
 */
using System.Collections.Generic;
using Torrimex.Navsuite.EventMediatorPublishableEvents;
using Torrimex.Navsuite.SimNetInterface;
using Xunit;

public class SimVarTests
{
    [Fact]
    public void NumericVariableScalesAndRaisesItsEvents()
    {
        // Scale is the factor between Value and the scaled value: with 100, SetScaledVal(250)
        // stores 2.5 and GetScaledVal gives back 250. Setting Scale to the 100 it already holds
        // adds no event, while 10 adds one and makes the scaled value 0.5 × 10 = 5.
        var speed = new SimVarNum("SOG [kts]", 100.0, 3);
        var raised = new List<string>();
        speed.ValueChanged += (s, e) => raised.Add("value");
        speed.ScaleChanged += (s, e) => raised.Add("scale");
        speed.ValidChanged += (s, e) => raised.Add("valid");

        speed.SetScaledVal(250);
        Assert.Equal(2.5, speed.Value);
        Assert.Equal(250.0, speed.GetScaledVal());
        speed.SetScaledVal(50.0);
        Assert.Equal(0.5, speed.Value);

        speed.Scale = 100.0;
        speed.Scale = 10.0;
        Assert.Equal(5.0, speed.GetScaledVal());
        speed.Valid = true;
        Assert.True(speed.Valid);

        // The string round trip leaves the value at 0.5 but still adds a value event, which is why
        // the last expected entry is value.
        speed.StringToValue(speed.ValueToString());
        Assert.Equal(0.5, speed.Value);
        Assert.Equal(new[] { "value", "value", "scale", "valid", "value" }, raised);
        Assert.Equal((ushort)3, speed.NumId);
        // A variable made without a numeric id reports 0xFFFF.
        Assert.Equal(0xFFFF, new SimVarNum("No id").NumId);
    }

    [Fact]
    public void TestAndMultiInstanceVariablesAreNumericVariables()
    {
        // Scale 182.042 maps a scaled 182.042 back to 1.0, compared to six decimal places.
        var rate = new SimVarNumTest("Rate offset [deg/s]", 182.042, 0);
        rate.SetScaledVal(182.042);
        Assert.Equal(1.0, rate.Value, 6);

        // The arguments are instance, name, scale, numeric id and type. Without an instance name,
        // one is made from the instance number, here Instance2, and VarTypeStr is the enum
        // member's name.
        var engine = new SimVarNumMultyInstance(2, "Engine speed [rpm]", 4.0, 42, VarType.uint16);
        Assert.Equal(2, engine.InstanceID);
        Assert.Equal("Instance2", engine.InstanceName);
        Assert.Equal("uint16", engine.VarTypeStr);
        Assert.False(engine.IsEmpty());
        Assert.True(SimVarNumMultyInstance.Empty.IsEmpty());
        Assert.Equal("Port", new SimVarNumMultyInstance(1, "Port", "Engine speed [rpm]", 4.0, 42).InstanceName);
    }

    [Fact]
    public void ValueAtTheTopOfItsTypeIsNeverValid()
    {
        // 65535, the top of uint16, is not accepted as valid. Asking for Valid there leaves it
        // false and raises no ValidChanged, so of the two counted changes one comes from Valid =
        // true at 100 and one from Value = 65535 clearing it.
        var level = new SimVarNum("Level", VarType.uint16);
        level.Value = 65535;
        int changes = 0;
        level.ValidChanged += (s, e) => changes++;
        level.Valid = true;
        Assert.False(level.Valid);

        level.Value = 100;
        level.Valid = true;
        Assert.True(level.Valid);
        level.Value = 65535;
        Assert.False(level.Valid);
        Assert.Equal(2, changes);
    }

    [Theory]
    [InlineData(VarType.int8, 125.0, 124.0)]
    [InlineData(VarType.uint8, 253.0, 252.0)]
    [InlineData(VarType.int16, 32765.0, 32764.0)]
    [InlineData(VarType.int24, 8388606.0, 8388605.0)]
    [InlineData(VarType.uint32, 4294967293.0, 4294967292.0)]
    public void ValidatorRefusesTheLastValuesOfEachType(VarType type, double refused, double accepted)
    {
        // Each row gives a refused value for its type and the value just below it, which passes;
        // for int8, whose top is 127, 125 is refused and 124 passes. The distance from the top
        // differs by type: int24 refuses 8388606, one below its top of 8388607.
        Assert.False(VarTypeValueValidator.Validate(new SimVarNum("v", type) { Value = refused }));
        Assert.True(VarTypeValueValidator.Validate(new SimVarNum("v", type) { Value = accepted }));
    }

    [Fact]
    public void VariablesWithoutAKnownTypeAreAlwaysValid()
    {
        // With no type given, validation passes even at double.MaxValue; the parameterless
        // SimVarNumParam behaves the same.
        Assert.True(VarTypeValueValidator.Validate(new SimVarNum("v") { Value = double.MaxValue }));
        Assert.True(VarTypeValueValidator.Validate(new SimVarNumParam { Value = double.MaxValue }));
    }

    [Fact]
    public void DiscreteVariableSelectsNamedStates()
    {
        // The arguments are name, selected index and state names, so index 1 starts on Neutral.
        var gear = new SimVarDiscrete("Gear", 1, "Reverse", "Neutral", "Forward");
        Assert.Equal("Neutral", gear.ValueToString());
        Assert.Equal(3, gear.States.Length);
        Assert.Equal("Discrete", gear.VarTypeStr);

        gear.StringToValue("Forward");
        Assert.Equal(2, gear.SelStateSim);
        // An unknown state name leaves the selection where it was.
        gear.StringToValue("Overdrive");
        Assert.Equal(2, gear.SelStateSim);

        gear.SelStateSim = 0;
        Assert.Equal("Reverse", gear.ValueToString());
        Assert.Equal("Forward", gear.GetStateName(2));
        // An index past the last state gives null rather than throwing.
        Assert.Null(gear.GetStateName(3));
    }

    [Fact]
    public void DiscreteSelectionIsKeptWithinTheStates()
    {
        var gear = new SimVarDiscrete("Gear", 0, "Reverse", "Neutral", "Forward");
        // Out-of-range selections are clamped to the first or last state instead of being
        // rejected.
        gear.SelStateSim = 7;
        Assert.Equal(2, gear.SelStateSim);
        gear.SelStateSim = -1;
        Assert.Equal(0, gear.SelStateSim);
    }

    [Fact]
    public void NumericParameterKeepsItsUnitIdScaleAndLimits()
    {
        // The arguments are name, unit, value, minimum, maximum, numeric id and scale. Setting
        // Values clamps into the range, so 11 becomes 10 and -1 becomes 0.
        var gain = new SimVarNumParam("Gain", "%", 1, 0, 10, 7, 100);
        Assert.Equal((ushort)7, gain.NumId);
        Assert.Equal(100.0, gain.Scale);
        Assert.Equal("%", gain.ParamUnit);
        Assert.Equal(1.0, gain.Value);

        gain.Values = 4;
        Assert.Equal(4.0, gain.Value);
        gain.Values = 11;
        Assert.Equal(10.0, gain.Value);
        gain.Values = -1;
        Assert.Equal(0.0, gain.Value);

        // Without an id and a scale, Scale is 1.
        var plain = new SimVarNumParam("Offset", "m", 2, -5, 5);
        Assert.Equal(-5.0, plain.ParamMinVal);
        Assert.Equal(5.0, plain.ParamMaxVal);
        Assert.Equal(1.0, plain.Scale);
    }

    [Fact]
    public void ByteParameterHoldsBytesAndShowsThemAsHex()
    {
        var id = new SimVarByteParam("Device id", "", 3);
        id.Values = new byte[] { 0x0A, 0xFF, 0x01 };
        // GetValue past the last byte gives 0 rather than throwing, and the hex string is 0x
        // followed by two upper-case digits per byte.
        Assert.Equal(0xFF, id.GetValue(1));
        Assert.Equal(0, id.GetValue(3));
        Assert.Equal("0x0AFF01", id.GetValueString());

        // With no bytes, GetValue still answers 0 and the string is just 0x.
        var unnamed = new SimVarByteParam();
        Assert.Equal(0, unnamed.GetValue(0));
        Assert.Equal("0x", unnamed.GetValueString());
    }

    [Fact]
    public void StateIntegratesItsDerivative()
    {
        // InitState sets the value and zeroes the derivative set before it. Integrate adds
        // Derivative × step, so 5 + 2 × 0.5 = 6. Only one ValueChanged is counted across both
        // calls.
        var position = new SimVarNumState("Position [m]");
        int changes = 0;
        position.ValueChanged += (s, e) => changes++;
        position.Derivative = 3.0;
        position.InitState(5.0);
        Assert.Equal(0.0, position.Derivative);

        position.Derivative = 2.0;
        position.Integrate(0.5);
        Assert.Equal(6.0, position.Value);
        Assert.Equal(1, changes);
    }

    [Fact]
    public void InputVariableTakesItsOutputsValue()
    {
        // Before Connect, TransferData keeps the input's own value; after Connect, it copies the
        // value of the connected output.
        var input = new SimVarNumIn("Rudder in");
        input.Value = 3.0;
        input.TransferData();
        Assert.Equal(3.0, input.Value);

        var output = new SimVarNum("Rudder out") { Value = 12.5 };
        input.Connect(output);
        input.TransferData();
        Assert.Equal(12.5, input.Value);
    }

    [Fact]
    public void SatellitesVariableCountsItsSatellites()
    {
        // A new SimVarSatellites is named Satellites and starts with twelve entries, and
        // ValueToString shows the count.
        var satellites = new SimVarSatellites();
        Assert.Equal("Satellites", satellites.Name);
        Assert.Equal("12", satellites.ValueToString());

        int changes = 0;
        satellites.ValueChanged += (s, e) => changes++;
        satellites.Value = new[] { new SatelliteInfo(), new SatelliteInfo(), new SatelliteInfo() };
        // StringToValue does not change the list, so the count stays 3 and the only event comes
        // from assigning Value.
        satellites.StringToValue("7");
        Assert.Equal("3", satellites.ValueToString());
        Assert.Equal(1, changes);
    }
}
