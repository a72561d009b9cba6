using System;
using System.Threading;

namespace Torrimex.Toolkit.DisposableBase
{
	/// <summary>
	/// Holds an object's monitor for a using block, waiting a bounded time for it.
	/// </summary>
	public class TimeLock : IDisposable
	{
		private static readonly TimeSpan _Timeout = TimeSpan.FromSeconds(10);

		private object _Target;

		private TimeLock(object target)
		{
			_Target = target;
		}

		public static TimeLock Try(object target)
		{
			if (!Monitor.TryEnter(target, _Timeout))
			{
				throw new TimeoutException("Timed out waiting for a lock");
			}
			return new TimeLock(target);
		}

		public void Dispose()
		{
			if (_Target != null)
			{
				Monitor.Exit(_Target);
				_Target = null;
			}
		}
	}
}
