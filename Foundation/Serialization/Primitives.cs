using System;
using System.Runtime.CompilerServices;

using Foundation.Serialization;

namespace Foundation.Serialization {
	public static class Primitives  {
		/// <summary>
		/// Being static, one array is shared by every caller; it is null until assigned.
		/// </summary>
		private static Type[] _primatives = null;
	}
	
}
