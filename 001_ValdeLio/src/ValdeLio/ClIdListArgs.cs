/*
 * Event data that holds a list of entity ids, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClIdListArgs : EventArgs
	{
		public List<int> entities;

		public ClIdListArgs()
		{
			this.entities = new List<int>();
		}
	}
}
