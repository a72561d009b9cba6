/*
 * Input variable that pulls its value from a connected output variable when TransferData is
 * called.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarNumIn : SimVarNum
	{
		protected SimVarNum OutVar;

		public SimVarNumIn(string strName) : base(strName)
		{
		}

		public void Connect(SimVarNum OutVar)
		{
			this.OutVar = OutVar;
		}

		public void TransferData()
		{
			if (OutVar != null)
			{
				Value = OutVar.Value;
			}
		}
	}
}
