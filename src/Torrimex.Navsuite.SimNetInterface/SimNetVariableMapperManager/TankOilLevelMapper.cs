/*
 * Resolves a channel ID through the keys of SimNetVariables.TankOilLevelVarNums.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TankOilLevelMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TankOilLevelVarNums.Keys)
        	{
        		// A null channelID throws when any key exists. An unmatched ID gets Empty, so Next
        		// is tried.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TankOilLevelVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
