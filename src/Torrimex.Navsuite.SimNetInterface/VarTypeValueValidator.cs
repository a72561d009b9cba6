/*
 * Checks that a numeric variable's value stays just under the maximum of the type named by its
 * type string; SimVarNum.Valid calls it.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
	public static class VarTypeValueValidator
	{
		public static bool Validate(SimVarNum toValidate)
		{
			// Type strings that are not VarType names, such as "Numerical parameter", pass; the
			// match is case-sensitive.
			if(Enum.IsDefined(typeof(VarType), toValidate.VarTypeStr))
			{
				VarType varType = (VarType)Enum.Parse(typeof(VarType), toValidate.VarTypeStr);
				switch(varType)
				{
					case VarType.int16:
						// Only an upper bound is checked, on the unscaled Value; for uint8 the
						// limit is 253, so 252 passes and 253 fails.
						return (toValidate.Value < Int16.MaxValue - 2 );
					case VarType.uint16:
						return (toValidate.Value < UInt16.MaxValue - 2 );
					case VarType.int24:
						return (toValidate.Value < 8388606.0 );
					case VarType.int32:
						return (toValidate.Value < Int32.MaxValue - 2 );
					case VarType.uint32:
						return (toValidate.Value < UInt32.MaxValue - 2 );
					case VarType.int64:
						return (toValidate.Value < Int64.MaxValue - 2 );
					case VarType.uint64:
						return (toValidate.Value < UInt64.MaxValue - 2 );
					case VarType.int8:
						return (toValidate.Value < SByte.MaxValue - 2 );
					case VarType.uint8:
						return (toValidate.Value < Byte.MaxValue - 2 );
					case VarType.float64: // double
						return (toValidate.Value < Double.MaxValue - 2 );
					case VarType.float32: // single
						return (toValidate.Value < Single.MaxValue - 2 );

					default : // undef(default) and cstr(constant string)
						return true;
				}
			}
			else
			{
				return true;
			}
		}
	}
}
