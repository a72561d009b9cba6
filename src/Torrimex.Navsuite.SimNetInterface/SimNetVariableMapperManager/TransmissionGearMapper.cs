/*
 * Chain link resolving a channel ID against the keys of SimNetVariables.TransmissionGearVarNums,
 * or yielding Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TransmissionGearMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TransmissionGearVarNums.Keys)
        	{
        		// "abc" selects key "ABC". A null channelID throws once the table has keys.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TransmissionGearVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
