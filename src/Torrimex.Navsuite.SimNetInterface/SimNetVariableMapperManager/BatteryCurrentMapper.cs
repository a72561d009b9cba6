/*
 * Chain link that resolves a channel ID against the keys of SimNetVariables.BatteryCurrentVarNums.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class BatteryCurrentMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.BatteryCurrentVarNums.Keys)
    	{
    		// Invariant, case-insensitive comparison, so "abc" matches key "ABC" and that key's
    		// value is returned at once.
    		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
    			return SimNetVariables.BatteryCurrentVarNums[key];
    	}
    	return SimVarNumMultyInstance.Empty;
        }
    }
}
