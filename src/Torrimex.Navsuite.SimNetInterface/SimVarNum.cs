using System;

using System.Runtime.CompilerServices;

namespace Torrimex.Navsuite.SimNetInterface
{
	/// <summary>
	/// Numeric variable holding a raw value and a scale. The scaled value is raw times scale.
	/// </summary>
	public class SimVarNum : SimVar
	{
		protected double _Value;

		protected double _Scale;
		public double Scale
		{
			get
			{
				return _Scale;
			}
			set
			{
				// ScaleChanged is raised only when the scale actually changes.
				if(_Scale != value)
				{
					_Scale = value;
					OnScaleChanged();
				}
			}
		}

		public event System.EventHandler ScaleChanged;		
		protected void OnScaleChanged()
		{
			if(ScaleChanged != null)
			{
				ScaleChanged(this, System.EventArgs.Empty);
			}
		}

		public double Value
		{
			get{ return _Value; }
			set
			{
				_Value = value;
				// ValueChanged is raised on every set, even when the value is unchanged.
				OnValueChanged();
			}
		}

		public event System.EventHandler ValueChanged;
		protected virtual void OnValueChanged()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, System.EventArgs.Empty);
			}
		}

		// 30/09/03 -- SIMNET Issue fix for missing scale value
		// While going thru the code, I realized that if you dont set the scale the value is now always scaled and 
		// never reported correctly. A quick fix that doesn't require rewrite of the code for everyone who created a new sim var 
		// is to just create an overload that allows you to always specify a scale .. defaults to 1. Otherwise you have to make sure you all change your code to 
		// specifically set up a scale parameter .. something that may be deemed risky with not enough time to test (Sept 03)
		public SimVarNum(string strName) : base(strName)
		{
			_Value = 0.0;
			_VarTypeStr = VarType.undef.ToString();	// we should have a string type ("undef" here) that makes it clear and recognisable
			_Scale = 1.0;
		}

		public SimVarNum(string strName, double scale, ushort uwNumId) : base(strName, uwNumId)
		{
			_Value = 0.0;
			_VarTypeStr = VarType.undef.ToString();
			_Scale = scale;
		}

		public SimVarNum(string strName, double scale, ushort uwNumId, VarType valueType) : this(strName, scale, uwNumId)
		{
			_VarTypeStr = valueType.ToString();
		}

		public SimVarNum(string strName, VarType valueType) : this (strName)
		{
			_VarTypeStr = valueType.ToString();
		}

		// retrieves and sets a value depending on it's scale
		public double GetScaledVal()
		{
			// With scale 4, a raw 25 reads as 100. SetScaledVal(100) stores 25, so the two calls
			// invert each other.
			return _Value * _Scale;
		}

		public void SetScaledVal(int lVal)
		{
			// This is double division, so a scale of zero stores infinity, or NaN when lVal is
			// also zero.
			Value = (lVal/_Scale);
		}
		public void SetScaledVal(double lVal)
		{
			Value = (lVal/_Scale);
		}

        public override string ValueToString()
		{
			// Gives the raw, unscaled value. StringToValue parses with the current culture and
			// throws on text that is not a number.
			return _Value.ToString();
		}

        public override void StringToValue(string strValue)
		{
			Value = Double.Parse(strValue);
		}


		public override bool Valid
		{
			get
			{
				// Reading Valid re-checks the current value. A value set after validation can
				// therefore turn this false and raise ValidChanged from inside a getter.
				if (_Valid) // if telling us its valid then we need to check that it is in fact valid
				{
					// we will not allow values as close to the TYPE-MAX as this could cause problems further down the line. 
					// That is, if a simvar was set to max which caused interpretation problems on the cli. Values at TYPE-MAX
					// Are interpreted by the CLI as a 'not set' flag. We don't want nav suite to try and assume this meaning 
					bool ret = VarTypeValueValidator.Validate(this); 
					if (!ret)
					{
						_Valid = false;
						OnValidChanged();
					}
				}
				return _Valid;
			}
			set
			{
				if(_Valid != value)
				{
		 
					_Valid = value;
					if (_Valid) // if telling us its valid then we lets check it is really. 
					{
						// we will not allow values as close to the TYPE-MAX as this could cause problems further down the line. 
						// That is, if a simvar was set to max which caused interpretation problems on the cli. Values at TYPE-MAX
						// Are interpreted by the CLI as a 'not set' flag. We don't want nav suite to try and assume this meaning 
						bool ret = VarTypeValueValidator.Validate(this); 
						if (!ret)
						{
							_Valid = false;
						}
					}
					// Raised only when the requested state was kept. A true refused by the
					// validator leaves _Valid false, as it was, and raises nothing.
					if (_Valid == value)
					{
						OnValidChanged();
					}
				}
			}
		}

	}
}
