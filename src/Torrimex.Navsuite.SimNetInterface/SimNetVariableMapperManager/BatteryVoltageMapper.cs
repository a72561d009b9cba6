/*
 * Resolves a channel ID against SimNetVariables.BatteryVoltageVarNums, returning Empty so the
 * chain moves on when nothing matches.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class BatteryVoltageMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.BatteryVoltageVarNums.Keys)
        	{
        		// A null channelID throws here once the table holds any key.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.BatteryVoltageVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
