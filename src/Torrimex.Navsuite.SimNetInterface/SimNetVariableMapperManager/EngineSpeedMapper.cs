/*
 * Maps a channel ID to its SimNetVariables.EngineSpeedVarNums entry, returning Empty when nothing
 * matches.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineSpeedMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineSpeedVarNums.Keys)
        	{
        		// Keys are tried in turn, and a case-insensitive match returns immediately.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineSpeedVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
