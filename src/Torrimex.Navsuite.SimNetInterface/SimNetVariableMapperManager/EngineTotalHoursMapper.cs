/*
 * Chain link that maps a channel ID to its SimNetVariables.EngineTotalHoursVarNums entry, or to
 * Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class EngineTotalHoursMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
        	
        	foreach(string key in SimNetVariables.EngineTotalHoursVarNums.Keys)
        	{
        		// The first key equal to the ID, ignoring case, wins.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.EngineTotalHoursVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
