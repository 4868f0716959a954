/*
 * Event data with one message string, which the constructor leaves null.
 */
using System;

namespace ValdeLio
{
	public class ClMessageArgs : EventArgs
	{
		public string message;

		public ClMessageArgs()
		{
		}
	}
}
