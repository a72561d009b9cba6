/*
 * Resolves a channel ID using SimNetVariables.EngineOilPressureVarNums, or returns Empty for the
 * next link.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineOilPressureMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	foreach(string key in SimNetVariables.EngineOilPressureVarNums.Keys)
        	{
        		// The scan is linear, and the first key equal to the ID, ignoring case, wins.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineOilPressureVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
