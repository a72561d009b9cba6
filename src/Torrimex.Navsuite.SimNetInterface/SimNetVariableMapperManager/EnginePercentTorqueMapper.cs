/*
 * Chain link that resolves a channel ID through the keys of
 * SimNetVariables.EnginePercentTorqueVarNums, or yields Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EnginePercentTorqueMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	foreach(string key in SimNetVariables.EnginePercentTorqueVarNums.Keys)
        	{
        		// Invariant, case-insensitive: "abc" matches key "ABC".
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EnginePercentTorqueVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
