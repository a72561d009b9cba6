/*
 * Chain link matching a channel ID to a key of SimNetVariables.EngineOilTempVarNums.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineOilTempMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	foreach(string key in SimNetVariables.EngineOilTempVarNums.Keys)
        	{
        		// Case-insensitive invariant comparison. A null channelID throws once the table
        		// has keys.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineOilTempVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
