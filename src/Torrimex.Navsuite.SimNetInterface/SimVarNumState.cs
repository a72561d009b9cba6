/*
 * Numeric state integrated over time from a settable derivative.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarNumState : SimVarNum
	{
		public SimVarNumState(string strName) : base(strName)
		{
		}

		private double _Derivative;
		public double Derivative
		{
			get{ return _Derivative; }
			set{ _Derivative =value;}
		}

		public void InitState(double dInitValue)
		{
			_Value = dInitValue;
			_Derivative = 0.0;
		}

		public void Integrate(double dTime)
		{
			// Forward Euler step: value 5, derivative 2, dTime 0.5 gives 6, raising ValueChanged.
			this.Value = this.Value + this._Derivative * dTime;
		}
	}
}
