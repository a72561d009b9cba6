/*
 * Models a variable that takes one of a fixed list of named states, tracked by the index of the
 * selected state.
 */
using System;

namespace Torrimex.Navsuite.SimNetInterface
{
	public class SimVarDiscrete : SimVar
	{
		private string[] _States;                                           
		public string[] States
		{
			get { return _States; }
		}
		protected int _SelState;                                              

		public SimVarDiscrete(string name, int selState, params string[] states) : base(name)
		{
			_VarTypeStr = "Discrete";

			_States = new string[states.GetLength(0)];
			// Copies the names so later edits to the caller's array leave the states unchanged;
			// selState is stored unclamped.
			states.CopyTo(_States, 0);
			_SelState = selState;
		}

		#region Public methods
		public int SelStateSim                                                
		{
			get { return _SelState; }
			set
			{
				_SelState = value;
				// Clamps into range: with three states, 5 becomes 2 and -1 becomes 0.
				if (_SelState >= _States.Length)
				{
					_SelState = _States.Length - 1;
				}
				else if (_SelState < 0)
				{
					_SelState = 0;
				}
			}
		}                                              

		public string GetStateName(int idx)                                          
		{
			if (idx < _States.GetLength(0))
			{
				return _States[idx];
			}
			// Returns null for an index past the end.
			return null;
		}                                 

        public override string ValueToString()
		{
            return _States[_SelState];
		}

		public override void StringToValue(string strValue)
		{
			int i = 0;
			foreach(string s in _States)
			{
				// Comparison is case-sensitive; if no name matches, the selection stays as it was.
				if(s == strValue)
				{
					_SelState = i;
				}
				else
				{
					i++;
				}
			}
		}

		#endregion Public methods
	}
}
