using System;
using System.Runtime.CompilerServices; 
using Torrimex.Navsuite.EventMediatorPublishableEvents;

namespace Torrimex.Navsuite.SimNetInterface
{
	/// <summary>
    /// SimVar type to encapsulate the meta-informatino on a satellite variable
	/// </summary>
	/// <seealso cref="Torrimex.Navsuite.SimNetInterface.SimVar"/>
	public class SimVarSatellites : SimVar
	{
		#region Events & Constructors

        /// <summary>
        /// Creates a SimVarSatellites
        /// </summary>
		public SimVarSatellites() : base("Satellites")
		{
		}

        /// <summary>
        /// Event that occurs when the value of the simulator variable has been updated
        /// </summary>
		public event System.EventHandler ValueChanged;
		/// <summary>
		/// Raised on every set, even when the same array is assigned again.
		/// </summary>
		protected virtual void OnValueChanged()
		{
			if(ValueChanged != null)
			{
				ValueChanged(this, System.EventArgs.Empty);
			}
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Returns the string representation of the value
        /// </summary>
        /// <returns>The number of satellites</returns>
        public override string ValueToString()
		{
		    // Counts array slots, not satellites actually filled. The starting array already has
		    // NumberOfSupportedSatellites entries.
		    return this._Value.Length.ToString();
		}

        /// <summary>
        /// Creates the object from its string representation - <b>NOT IMPLEMENTED FOR SIMVARSATELLITES</b>
        /// </summary>
        /// <param name="strValue">String representation</param>
        public override void StringToValue(string strValue)
		{
		}

		#endregion

		#region Public Properties

        /// <summary>
        /// the value of the satellites
        /// </summary>
        /// <seealso cref="Torrimex.Navsuite.EventMediatorPublishableEvents.SatelliteInfo"/>
		public SatelliteInfo[] Value
		{
			get{ return _Value; }
			set
			{
				// Keeps the caller's array reference. Later edits to its elements raise no
				// ValueChanged unless Value is set again.
				_Value = value;
                OnValueChanged();
			}
		}

		#endregion

		#region Member Variables

		/// <summary>
		/// Starts with one slot per supported satellite, so ValueToString reports that count before
		/// any update arrives.
		/// </summary>
		SatelliteInfo[] _Value = new SatelliteInfo[SimNetVariables.NumberOfSupportedSatellites];

		#endregion
	}

}
