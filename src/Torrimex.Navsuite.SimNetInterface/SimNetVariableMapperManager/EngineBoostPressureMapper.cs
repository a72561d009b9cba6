/*
 * Looks up a channel ID among SimNetVariables.EngineBoostPressureVarNums keys. Empty means
 * unmatched, and the next link is tried.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineBoostPressureMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineBoostPressureVarNums.Keys)
        	{
        		// The first key equal to the ID, ignoring case, returns immediately.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineBoostPressureVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
