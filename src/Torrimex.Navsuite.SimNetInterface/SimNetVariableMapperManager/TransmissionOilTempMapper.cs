/*
 * Chain link that maps a channel ID to its SimNetVariables.TransmissionOilTempVarNums entry, or to
 * Empty.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TransmissionOilTempMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TransmissionOilTempVarNums.Keys)
        	{
        		// The comparison ignores case under invariant rules, and keys are tried in turn.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TransmissionOilTempVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
