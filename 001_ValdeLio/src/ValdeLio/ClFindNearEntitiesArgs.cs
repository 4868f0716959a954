/*
 * Event data for a search for nearby entities. The constructor starts the tolerance and cursor
 * coordinates at zero, the entity list empty and handled as false.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClFindNearEntitiesArgs : EventArgs
	{
		public List<int> entities;

		public double tolerance;

		public double cursorX;

		public double cursorY;

		public double cursorZ;

		public bool handled;

		public ClFindNearEntitiesArgs()
		{
			this.entities = new List<int>();
			this.tolerance = 0.0;
			this.cursorX = 0.0;
			this.cursorY = 0.0;
			this.cursorZ = 0.0;
			this.handled = false;
		}
	}
}
