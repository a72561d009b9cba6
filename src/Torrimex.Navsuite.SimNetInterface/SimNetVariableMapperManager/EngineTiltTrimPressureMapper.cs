/*
 * Resolves a channel ID against the keys of SimNetVariables.EngineTiltTrimVarNums, returning Empty
 * when none matches.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineTiltTrimPressureMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineTiltTrimVarNums.Keys)
        	{
        		// A null channelID throws here when the table holds any key.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineTiltTrimVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
