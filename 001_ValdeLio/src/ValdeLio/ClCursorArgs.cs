/*
 * Event arguments carrying one public, writable cursor value of type CCurType.
 */
using System;

namespace ValdeLio
{
	public class ClCursorArgs : EventArgs
	{
		public CCurType cursor;

		public ClCursorArgs()
		{
		}
	}
}
