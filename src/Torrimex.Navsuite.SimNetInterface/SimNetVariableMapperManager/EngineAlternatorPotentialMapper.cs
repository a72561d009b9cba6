/*
 * Chain link that maps a channel ID to its entry in
 * SimNetVariables.EngineAlternatorPotentialVarNums, or to Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineAlternatorPotentialMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineAlternatorPotentialVarNums.Keys)
        	{
        		// The comparison ignores case with invariant rules, so "abc" and "ABC" both select
        		// key "ABC".
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineAlternatorPotentialVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
