/*
 * Base link of a mapper chain: Match tries this link's DoMatch and, when that yields Empty, passes
 * the same ID on to Next.
 */
namespace Torrimex.Navsuite.SimNetInterface
{
	public abstract class AbstractSimNetVariableMapper:ISimNetVariableMapper
	{
		protected  ISimNetVariableMapper _Next;
		
		protected virtual SimVarNumMultyInstance DoMatch(string value)
		{
			return SimVarNumMultyInstance.Empty;
		}
		
		public ISimNetVariableMapper Next
		{
			set
			{
				_Next = value;
			}
			get
			{
				return _Next;
			}
		}
		
		public SimVarNumMultyInstance Match(string value)
		{
			SimVarNumMultyInstance res = DoMatch(value);
			// A non-empty result ends the walk. The last link, whose Next is null, returns its own
			// Empty.
			if(res.IsEmpty() && _Next!=null)
				return _Next.Match(value);
			return res;
		}
	}
}
