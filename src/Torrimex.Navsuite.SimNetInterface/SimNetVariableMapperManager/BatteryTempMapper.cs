/*
 * Chain link matching a channel ID to a key of SimNetVariables.BatteryTempVarNums; no match yields
 * Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class BatteryTempMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.BatteryTempVarNums.Keys)
        	{
        		// Keys are scanned in order; the first one equal to the ID, ignoring case, wins.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.BatteryTempVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
