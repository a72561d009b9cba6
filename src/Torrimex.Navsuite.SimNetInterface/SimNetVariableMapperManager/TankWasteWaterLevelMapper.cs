/*
 * Maps a channel ID to its SimNetVariables.TankWasteWaterLevelVarNums entry; Empty passes it along
 * the chain.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TankWasteWaterLevelMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TankWasteWaterLevelVarNums.Keys)
        	{
        		// Invariant, case-insensitive comparison, so the first equal key wins.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TankWasteWaterLevelVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
