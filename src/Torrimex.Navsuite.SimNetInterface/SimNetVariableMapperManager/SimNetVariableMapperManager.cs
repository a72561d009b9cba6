/*
 * Finds by reflection every concrete class in this assembly that implements ISimNetVariableMapper,
 * creates one of each, and links them into a chain. Match enters the chain at its head and returns
 * the first non-empty result.
 */
using System;
using System.Collections.Generic;
using Torrimex.Toolkit.DisposableBase;
using System.Reflection;

namespace Torrimex.Navsuite.SimNetInterface
{
    public class SimNetVariableMapperManager : DisposableBase
    {
        [Disposable]
        private List<ISimNetVariableMapper> _List;
        
        private void InitMappers()
        {
        	Assembly asm = Assembly.GetExecutingAssembly();
	        Type[] types = asm.GetTypes();
	        foreach (Type type in types)
	        {
	            // New mapper classes join automatically, but each needs a parameterless
	            // constructor for CreateInstance.
	            if (type.IsClass && type.GetInterface("ISimNetVariableMapper")!=null && !type.IsAbstract)
	            {
	            	_List.Add((ISimNetVariableMapper)asm.CreateInstance(type.ToString(), true));
	            }
	        }
	        {
	        	int count = _List.Count;
	        	for(int i=0;i<count;i++)
	        	{
	        		// With A, B, C this gives A.Next=B, B.Next=C and C.Next=null. GetTypes order
	        		// is unspecified, so a key shared by two tables has no fixed winner.
	        		_List[i].Next = i==count-1?null:_List[i+1];
	        	}
	        }
        }
        
        public SimNetVariableMapperManager()
        {
        	_List = new List<ISimNetVariableMapper>();
            InitMappers();
        }
        
        public SimVarNumMultyInstance Match(string channelID)
        {
            if(_List!=null && _List.Count>0)
            {
            	return _List[0].Match(channelID);
            }

            return SimVarNumMultyInstance.Empty;
        }
    }
}
