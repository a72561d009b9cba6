/*
 * Numeric variable that adds nothing to SimVarNum and only forwards two constructors.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarNumTest : SimVarNum
	{
		public SimVarNumTest(string strName) : base(strName)
		{
		}

		public SimVarNumTest(string strName, double scale, ushort uwNumId) : base(strName, scale, uwNumId)
		{
		}
	}
}
