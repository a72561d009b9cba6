/*
 * Looks a channel ID up in SimNetVariables.EnginePercentLoadVarNums; unmatched IDs give Empty so
 * the chain continues.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EnginePercentLoadMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	foreach(string key in SimNetVariables.EnginePercentLoadVarNums.Keys)
        	{
        		// The first key equal to the ID, ignoring case, returns its value.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EnginePercentLoadVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
