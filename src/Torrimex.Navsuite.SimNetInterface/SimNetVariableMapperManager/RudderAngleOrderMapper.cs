/*
 * Looks a channel ID up among SimNetVariables.RudderAngleOrderVarNums keys; Empty hands it to the
 * next link.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class RudderAngleOrderMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.RudderAngleOrderVarNums.Keys)
        	{
        		// Case-insensitive, invariant: "abc" selects key "ABC".
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.RudderAngleOrderVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
