/*
 * Event data that carries one key character as an int, which starts at zero.
 */
using System;

namespace ValdeLio
{
	public class ClKeyArgs : EventArgs
	{
		public int character;

		public ClKeyArgs()
		{
		}
	}
}
