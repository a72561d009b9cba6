/*
 * Chain link that matches a channel ID against SimNetVariables.TankSewageLevelVarNums, returning
 * Empty when none fits.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class TankSewageLevelMapper:AbstractSimNetVariableMapper
    {
        protected override SimVarNumMultyInstance DoMatch(string channelID)
        {
            foreach(string key in SimNetVariables.TankSewageLevelVarNums.Keys)
        	{
        		// Keys are scanned in turn, and a case-insensitive match ends the scan.
        		if(channelID.Equals(key,StringComparison.InvariantCultureIgnoreCase))
        			return SimNetVariables.TankSewageLevelVarNums[key];
        	}
        	return SimVarNumMultyInstance.Empty;
        }
    }
}
