using System;
using System.Runtime.CompilerServices;

namespace Torrimex.Navsuite.SimNetInterface
{
	/// <summary>
	/// Base for a named variable that is exchanged as text; each subclass defines the conversion in
	/// both directions.
	/// </summary>
	public abstract class SimVar
	{
		protected string _Name;

		public string Name
		{
			get{ return _Name; }
		}

		public SimVar(string strName)
		{
			_Name = strName;
			_Valid = false;

			// Without a hub message id, NumId is set to 0xFFFF.
			_NumId = 0xFFFF;
		}

		public SimVar(string strName, ushort uwNumId)
		{
			_Name = strName;
			_Valid = false;

			_NumId = uwNumId;
		}

		public event System.EventHandler ValidChanged;
		protected void OnValidChanged()
		{
			if(ValidChanged != null)
			{
				ValidChanged(this, System.EventArgs.Empty);
			}
		}

		protected bool _Valid;
		public virtual bool Valid
		{
			get{ return _Valid; }
			set
			{
				// Assigning the current value again raises no ValidChanged; only a real change
				// does.
				if(_Valid != value)
				{
					_Valid = value;
					OnValidChanged();
				}
			}
		}

		protected string _VarTypeStr;

		// HUB MESSAGE ID
		protected ushort _NumId;
		
		public string VarTypeStr
		{
			get { return _VarTypeStr; }
		}

		public ushort NumId
		{
			get { return _NumId; }
		}

		// to convert this to a string. every class must implement this
        public abstract string ValueToString();

		// now convert from a string back into it's actual variable form. again, this must be implemented
		// on the specific class
		public abstract void StringToValue(string strValue);
	}
}
