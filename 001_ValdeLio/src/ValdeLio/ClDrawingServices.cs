/*
 * Holds one static native drawing-services pointer for internal code, null until assigned.
 */
using System.Runtime.CompilerServices;

namespace ValdeLio
{
	public static class ClDrawingServices
	{
		internal static unsafe TdDrawingServices* drawingServices;
	}
}
