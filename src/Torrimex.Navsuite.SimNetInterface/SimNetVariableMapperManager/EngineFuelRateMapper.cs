/*
 * Chain link that resolves a channel ID against the keys of SimNetVariables.EngineFuelRateVarNums.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineFuelRateMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	foreach(string key in SimNetVariables.EngineFuelRateVarNums.Keys)
        	{
        		// "abc" matches key "ABC" here. No match falls through to Empty, which hands the
        		// ID on.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineFuelRateVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
