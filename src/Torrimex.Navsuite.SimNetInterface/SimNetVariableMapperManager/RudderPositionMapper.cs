/*
 * Maps a channel ID to its SimNetVariables.RudderPositionVarNums entry, or returns Empty for the
 * next link.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class RudderPositionMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.RudderPositionVarNums.Keys)
        	{
        		// A null channelID throws here once the table has any key.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.RudderPositionVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
