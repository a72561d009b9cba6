/*
 * Checks the static variable catalogue in SimNetVariables and the channel mapper built over it. It
 * covers how many variables each table holds and under which ids, the scale, instance and numeric
 * id of sample channels, how channel ids and display names are formed, and how SimNetChannelMapper
 * and SimNetVariableMapperManager resolve a channel id. Channels feeds two tests through
 * reflection, so a new dictionary field in SimNetVariables changes the expected count of 29 and
 * must also resolve through the mapper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torrimex.Navsuite.SimNetInterface;
using Xunit;

public class CatalogueTests
{
    /// <summary>
    /// Takes every public field of SimNetVariables whose declared type is exactly
    /// Dictionary&lt;string, SimVarNumMultyInstance&gt; and reads it with a null target, which
    /// works only for static fields; a field declared as a base class or interface is not counted.
    /// The query is lazy, so each call reflects again.
    /// </summary>
    private static IEnumerable<Dictionary<string, SimVarNumMultyInstance>> Channels()
    {
        return typeof(SimNetVariables).GetFields()
            .Where(f => f.FieldType == typeof(Dictionary<string, SimVarNumMultyInstance>))
            .Select(f => (Dictionary<string, SimVarNumMultyInstance>)f.GetValue(null));
    }

    [Fact]
    public void CatalogueHoldsTheRealAndTestVariablesByHubId()
    {
        // RealSimVarNums holds 52 entries yet is read at 87, and TestSimVarNums holds 14 yet is
        // read at 14, so both are looked up by hub id rather than by position.
        Assert.Equal(52, SimNetVariables.RealSimVarNums.Count);
        Assert.Same(SimNetVariables.varHeading, SimNetVariables.RealSimVarNums[0]);
        Assert.Same(SimNetVariables.varLocalTime, SimNetVariables.RealSimVarNums[87]);
        Assert.Equal("Battery voltage [V]", SimNetVariables.RealSimVarNums[49].Name);
        Assert.Equal(14, SimNetVariables.TestSimVarNums.Count);
        Assert.Same(SimNetVariables.varEstPlayAng, SimNetVariables.TestSimVarNums[14]);
        Assert.Equal(12, SimNetVariables.varSatellites.Value.Length);
    }

    [Fact]
    public void CatalogueHoldsEveryInstanceOfEachChannel()
    {
        Assert.Equal(29, Channels().Count());
        Assert.All(Channels(), channel => Assert.Equal(4, channel.Count));

        // The digit before -NMEA2000 is the instance, so Engine.Speed2-NMEA2000 has InstanceID 2.
        // Scale multiplies Value into the scaled value, so 1800 rpm at scale 4.0 gives 7200.
        SimVarNumMultyInstance speed = SimNetVariables.EngineSpeedVarNums["Engine.Speed2-NMEA2000"];
        Assert.Equal(2, speed.InstanceID);
        Assert.Equal("Engine.Speed2-NMEA2000", speed.Name);
        Assert.Equal(4.0, speed.Scale);
        Assert.Equal((ushort)42, speed.NumId);
        Assert.Equal(10000.0, SimNetVariables.EngineFuelRateVarNums["Engine.FuelRate0-NMEA2000"].Scale);
        Assert.Equal(3, SimNetVariables.BatteryTempVarNums["Battery.Temp3-NMEA2000"].InstanceID);
        Assert.Equal(10.0, SimNetVariables.TankCapacityVarNums["Tank.Capacity1-NMEA2000"].Scale);
        Assert.Equal(10.0, SimNetVariables.TransmissionOilTempVarNums["Transmission.OilTemp0-NMEA2000"].Scale);
        Assert.Equal(174.5329, SimNetVariables.RudderPositionVarNums["Rudder.Position3-NMEA2000"].Scale);
    }

    [Fact]
    public void ChannelIdsAndNamesFollowGroupVariableAndInstance()
    {
        // The flag adds the -NMEA2000 suffix that the catalogue keys carry. Display names use
        // words separated by spaces, end with the instance, and leave the engine group out of fuel
        // rate.
        Assert.Equal("Engine.Speed1", SimNetVariables.GetEngineSpeedChannelID(1, false));
        Assert.Equal("Engine.Speed1-NMEA2000", SimNetVariables.GetEngineSpeedChannelID(1, true));
        Assert.Equal("Engine Speed 1", SimNetVariables.GetEngineSpeedChannelName(1));
        Assert.Equal("Fuel Rate 0", SimNetVariables.GetEngineFuelRateChannelName(0));
        Assert.Equal("Tank.FreshWaterLevel3", SimNetVariables.GetTankFreshWaterLevelChannelID(3, false));
        Assert.Equal("Tank Fresh Water Level 3", SimNetVariables.GetTankFreshWaterLevelChannelName(3));
        Assert.Equal("Rudder Direction Order 2", SimNetVariables.GetRudderDirectionOrderChannelName(2));
    }

    [Fact]
    public void BearingVariablesAreKnownByHubId()
    {
        // Hub ids 0, 2, 12, 13, 20, 38 and 53 count as bearings, and 3 does not; the check takes a
        // hub id, not a channel id.
        foreach (uint id in new uint[] { 0, 2, 12, 13, 20, 38, 53 })
        {
            Assert.True(SimNetVariables.IsBearingVariable(id));
        }
        Assert.False(SimNetVariables.IsBearingVariable(3));
    }

    [Fact]
    public void ChannelIdFindsItsVariableThroughTheMappers()
    {
        // Lookup is expected to ignore case and to return the catalogue's own object. An instance
        // the catalogue lacks, such as 9, gives an empty variable, and an id without the -NMEA2000
        // suffix gives the shared SimVarNumMultyInstance.Empty itself.
        SimVarNumMultyInstance speed = SimNetChannelMapper.Instance.GetSimVarNumMultyInstance("Engine.Speed0-NMEA2000");
        Assert.Same(SimNetVariables.EngineSpeedVarNums["Engine.Speed0-NMEA2000"], speed);
        Assert.Same(speed, SimNetChannelMapper.Instance.GetSimVarNumMultyInstance("engine.speed0-nmea2000"));
        Assert.True(SimNetChannelMapper.Instance.GetSimVarNumMultyInstance("Engine.Speed9-NMEA2000").IsEmpty());
        Assert.Same(SimVarNumMultyInstance.Empty, SimNetChannelMapper.Instance.GetSimVarNumMultyInstance("Engine.Speed0"));
    }

    [Fact]
    public void EveryCatalogueChannelHasAMapper()
    {
        // Every key of every channel dictionary must resolve to the very object stored under it,
        // so the mappers share the catalogue's instances instead of holding copies.
        foreach (Dictionary<string, SimVarNumMultyInstance> channel in Channels())
        {
            foreach (KeyValuePair<string, SimVarNumMultyInstance> pair in channel)
            {
                Assert.Same(pair.Value, SimNetChannelMapper.Instance.GetSimVarNumMultyInstance(pair.Key));
            }
        }
    }

    [Fact]
    public void DisposedMapperManagerAnswersEmpty()
    {
        // A fresh manager answers by channel id before Dispose; after Dispose, Match is expected
        // to return Empty rather than throw.
        var manager = new SimNetVariableMapperManager();
        Assert.Equal("Tank.OilLevel1-NMEA2000", manager.Match("Tank.OilLevel1-NMEA2000").Name);
        manager.Dispose();
        Assert.Same(SimVarNumMultyInstance.Empty, manager.Match("Tank.OilLevel1-NMEA2000"));
    }
}
