/*
 * Chain link that resolves a channel ID against SimNetVariables.TankCapacityVarNums.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TankCapacityMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TankCapacityVarNums.Keys)
        	{
        		// Case-insensitive invariant match. No match falls through to Empty and on to
        		// Next.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TankCapacityVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
