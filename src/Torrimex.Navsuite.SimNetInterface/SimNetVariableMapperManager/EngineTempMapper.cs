/*
 * Chain link resolving a channel ID against SimNetVariables.EngineTempVarNums.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineTempMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineTempVarNums.Keys)
        	{
        		// Invariant comparison that ignores case. Unmatched IDs reach the Empty return and
        		// move to Next.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineTempVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
