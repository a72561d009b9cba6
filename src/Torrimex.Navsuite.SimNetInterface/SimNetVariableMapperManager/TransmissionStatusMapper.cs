/*
 * Resolves a channel ID through SimNetVariables.TransmissionStatusVarNums, returning Empty when no
 * key matches.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TransmissionStatusMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TransmissionStatusVarNums.Keys)
        	{
        		// A case-insensitive match returns at once. Otherwise Empty sends the ID on to
        		// Next.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TransmissionStatusVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
