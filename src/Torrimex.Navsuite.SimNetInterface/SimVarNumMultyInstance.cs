/*
 * Numeric variable tagged with a byte instance id and a display name, with a shared Empty sentinel
 * and constructors that mirror the base class's, optionally fixing the type string.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarNumMultyInstance : SimVarNum
	{
		static public SimVarNumMultyInstance Empty = new SimVarNumMultyInstance("Empty");

		public bool IsEmpty()
		{
			// Emptiness is decided by name alone, so any instance constructed with the name
			// "Empty" also reports true.
			return (_Name.Equals("Empty"));
		}

		protected byte _InstanceID ;

		public byte InstanceID
		{
			get
			{
				return _InstanceID;
			}
		}

		protected System.String _InstanceName;
		public System.String InstanceName
		{
			get
			{
				return _InstanceName;
			}
			set
			{
				_InstanceName = value;
			}
		}

		public SimVarNumMultyInstance(string strName) : base(strName)
		{
			_InstanceID = 0;
			_InstanceName = "Instance0";
		}

		public SimVarNumMultyInstance(string strName, VarType valueType) : this (strName)
		{
			// Replaces the "undef" type string set by the base constructor, which
			// VarTypeValueValidator uses to pick its upper bound.
			_VarTypeStr = valueType.ToString();
		}

		public SimVarNumMultyInstance(byte instanceID, string strName) : base(strName)
		{
			_InstanceID =  instanceID;
			// The default name is built from the id, so id 3 gives "Instance3".
			_InstanceName = "Instance" + _InstanceID.ToString();
		}

		public SimVarNumMultyInstance(byte instanceID, string strName, VarType valueType) : this (instanceID, strName)
		{
			_VarTypeStr = valueType.ToString();
		}

		/// <summary>
		/// Scale and hub message id go to the base; the name-only constructors keep scale 1 and id
		/// 0xFFFF.
		/// </summary>
		public SimVarNumMultyInstance(byte instanceID, string strName, double scale, ushort uwNumId):base(strName, scale, uwNumId)
		{
			_InstanceID =  instanceID;
			_InstanceName = "Instance" + _InstanceID.ToString();
		}

		public SimVarNumMultyInstance(byte instanceID, string strName, double scale, ushort uwNumId, VarType valueType) : this (instanceID, strName, scale, uwNumId)
		{
			_VarTypeStr = valueType.ToString();
		}


		public SimVarNumMultyInstance(byte instanceID, string instanceName,  string strName, double scale, ushort uwNumId):base(strName, scale, uwNumId)
		{
			_InstanceID =  instanceID;
			_InstanceName = instanceName;
		}

		public SimVarNumMultyInstance(byte instanceID, string instanceName,  string strName, double scale, ushort uwNumId, VarType valueType) : this (instanceID, instanceName, strName, scale, uwNumId)
		{
			_VarTypeStr = valueType.ToString();
		}

	}
}
