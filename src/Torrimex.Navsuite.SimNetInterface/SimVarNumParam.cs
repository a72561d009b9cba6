/*
 * Numeric parameter with a unit and a fixed min/max range; writes through Values are clamped into
 * that range.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarNumParam:SimVarNum
	{
		public SimVarNumParam():base("No name")
		{
			// Only this constructor sets a type string; the others keep the base "undef".
			_VarTypeStr = "Numerical parameter";
			_MaxValue=10.0;
			_MinValue=0.0;
			_Value=0.0;
		}

		public SimVarNumParam(string strName, string strInitUnit, double dInitValue,
			double dMinValue, double dMaxValue) : base(strName)
		{
			_MaxValue = dMaxValue;
			_MinValue = dMinValue;
			_Unit = strInitUnit;
			// Assigned to the field directly, so constructing raises no ValueChanged and the
			// initial value is not clamped.
			_Value = dInitValue;
		}

		public SimVarNumParam(string strName, string strInitUnit, double dInitValue,
			double dMinValue, double dMaxValue, ushort uwNumId, double dScale):base(strName, dScale, uwNumId)
		{
			_MaxValue = dMaxValue;
			_MinValue = dMinValue;
			_Unit = strInitUnit;
			_Value = dInitValue;
		}

		protected double _MaxValue;
		protected double _MinValue;
		protected string _Unit;

		public double Values
		{
			set
			{
				// With min 0 and max 10, 12 stores 10 and -3 stores 0; each path goes through
				// Value so ValueChanged fires.
				if(value>_MaxValue)
				{
					Value = _MaxValue;
				}
				else if(value<_MinValue)
				{
					Value = _MinValue;
				}
				else
				{
					Value = value;
				}
			}
		}

		public string ParamUnit
		{
			get { return _Unit; }
		}

		public double ParamMaxVal
		{
			get { return _MaxValue; }
		}

		public double ParamMinVal
		{
			get { return _MinValue; }
		}
	}
}
