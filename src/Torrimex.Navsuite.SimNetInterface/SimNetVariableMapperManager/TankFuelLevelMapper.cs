/*
 * Chain link mapping a channel ID to its SimNetVariables.TankFuelLevelVarNums entry, or to Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TankFuelLevelMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TankFuelLevelVarNums.Keys)
        	{
        		// "abc" matches key "ABC", because case is ignored under invariant rules.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TankFuelLevelVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
