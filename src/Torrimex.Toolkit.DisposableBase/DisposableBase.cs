/*
 * Disposes and nulls, by reflection, every instance field marked DisposableAttribute across the
 * object's class hierarchy.
 */
using System;
using System.Reflection;

namespace Torrimex.Toolkit.DisposableBase
{
	/// <summary>
	/// Base of the objects whose fields marked [Disposable] are released on Dispose.
	/// </summary>
	public abstract class DisposableBase : IDisposable
	{
		public void Dispose()
		{
			// DeclaredOnly gives one type's own fields, so climbing BaseType is what reaches
			// private fields declared in base classes.
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsDefined(typeof(DisposableAttribute), false))
					{
						IDisposable disposable = field.GetValue(this) as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
						// Nulling the field makes a second Dispose call find null and skip values
						// it already disposed.
						field.SetValue(this, null);
					}
				}
			}
		}
	}
}
