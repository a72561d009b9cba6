/*
 * Chain link resolving a channel ID through SimNetVariables.RudderDirectionOrderVarNums; unmatched
 * IDs yield Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class RudderDirectionOrderStatusMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.RudderDirectionOrderVarNums.Keys)
        	{
        		// Each key is compared in turn, ignoring case, and the first match returns its
        		// value.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.RudderDirectionOrderVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
