using System;
using System.IO;

namespace Torrimex.Navsuite.DataCommon
{
	public static class DataDirectoryHelper
	{
		/// <summary>
		/// The folder that holds SimNet.dat, under the application's base directory; created when missing.
		/// </summary>
		public static string SimNetDataPath
		{
			get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "SimNet")).FullName; }
		}
	}
}
