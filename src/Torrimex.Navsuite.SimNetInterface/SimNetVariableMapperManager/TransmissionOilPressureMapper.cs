/*
 * Looks a channel ID up among SimNetVariables.TransmissionOilPressureVarNums keys; no match
 * returns Empty for the next link.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TransmissionOilPressureMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TransmissionOilPressureVarNums.Keys)
        	{
        		// The first key equal to the ID, ignoring case, returns its value.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TransmissionOilPressureVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
