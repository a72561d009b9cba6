/*
 * Maps a channel ID to its SimNetVariables.EngineFuelPressureVarNums entry. Empty is returned when
 * no key matches.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineFuelPressureMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineFuelPressureVarNums.Keys)
        	{
        		// Invariant, case-insensitive match; the first equal key ends the scan with its
        		// value.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineFuelPressureVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
