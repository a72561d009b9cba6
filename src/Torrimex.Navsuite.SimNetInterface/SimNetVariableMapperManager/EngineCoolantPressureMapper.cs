/*
 * Chain link resolving a channel ID through SimNetVariables.EngineCoolantPressureVarNums;
 * unmatched IDs yield Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineCoolantPressureMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	foreach(string key in SimNetVariables.EngineCoolantPressureVarNums.Keys)
        	{
        		// Each key is compared in turn, case-insensitively; a null channelID throws when
        		// any key exists.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineCoolantPressureVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
