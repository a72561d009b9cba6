/*
 * Holds a fixed-length byte array parameter with a unit, read by index or as one hex string.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarByteParam : SimVarNum
	{
		public SimVarByteParam() : base("No name")
		{
			_VarTypeStr = "Byte parameter";
			_Data = new byte[0];
		}

		public SimVarByteParam(string strName, string strInitUnit, int wNumOfBytes) : base(strName)
		{
			_Unit = strInitUnit;
			_Data = new byte[wNumOfBytes];
		}
		
		public byte GetValue(int wIndex)
		{
			// Indexes past the end return 0 instead of throwing.
			if(wIndex < _Data.Length)
			{
				return _Data[wIndex];
			}
			return 0;
		}

		public string GetValueString()
		{
			// Bytes are appended as two upper-case hex digits each, so {0x0A, 0xFF} gives "0x0AFF"
			// and an empty array gives "0x".
			string retString = "0x";
			foreach (byte b in _Data)
			{
				retString += String.Format("{0:X2}", b);
			}
			return retString;
		}

		protected byte []_Data;
		protected string _Unit;

		public byte [] Values
		{
			set
			{
				for(int i=0; i < value.Length;i++)
				{
					_Data[i] = value[i];
				}
			}
		}

		public string ParamUnit
		{
			get { return _Unit; }
		}



	}
}
