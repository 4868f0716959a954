/*
 * Event data that holds a list of ClNode grips, which the constructor leaves null.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClGripSelectedArgs : EventArgs
	{
		public List<ClNode> grips;

		public ClGripSelectedArgs()
		{
		}
	}
}
