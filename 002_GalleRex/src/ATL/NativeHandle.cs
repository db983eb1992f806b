/*
 * Four-byte sequential struct whose two static helpers pass raw pointers unchanged to Module1.hc
 * and Module1.hh.
 */
using System.Runtime.InteropServices;

namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct NativeHandle
	{
		public static unsafe void CopyFrom( NativeHandle* lpTarget, NativeHandle* lpSource )
		{
			global::Module1.hc( lpTarget, lpSource );
		}

		public static unsafe void Release( NativeHandle* lpTarget )
		{
			global::Module1.hh( lpTarget );
		}
	}
}
