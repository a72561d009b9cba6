using System;

namespace Torrimex.Toolkit.DisposableBase
{
	/// <summary>
	/// Marks a field that DisposableBase.Dispose releases: disposed where it is IDisposable, then cleared.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DisposableAttribute : Attribute
	{
	}
}
