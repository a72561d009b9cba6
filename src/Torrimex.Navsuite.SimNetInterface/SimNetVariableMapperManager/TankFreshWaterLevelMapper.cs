/*
 * Looks a channel ID up in SimNetVariables.TankFreshWaterLevelVarNums; unmatched IDs yield Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TankFreshWaterLevelMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TankFreshWaterLevelVarNums.Keys)
        	{
        		// The first key equal to the ID, ignoring case, returns its value immediately.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TankFreshWaterLevelVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
