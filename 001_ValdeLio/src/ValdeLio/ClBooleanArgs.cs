/*
 * Event arguments carrying one public, writable boolean answer, false by default.
 */
using System;

namespace ValdeLio
{
	public class ClBooleanArgs : EventArgs
	{
		public bool answer;

		public ClBooleanArgs()
		{
		}
	}
}
