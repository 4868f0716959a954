/*
 * Event data for a snap query. The constructor starts with an empty caption, an empty entity list,
 * found as false, the node type as cNone and the position at the origin.
 */
using System;
using System.Collections.Generic;

namespace ValdeLio
{
	public class ClSnapArgs : EventArgs
	{
		public string caption;

		public List<int> entities;

		public bool found;

		public CNodeType nodeType;

		public double positionX;

		public double positionY;

		public double positionZ;

		public ClSnapArgs()
		{
			this.caption = "";
			this.entities = new List<int>();
			this.found = false;
			this.nodeType = CNodeType.cNone;
			this.positionX = 0.0;
			this.positionY = 0.0;
			this.positionZ = 0.0;
		}
	}
}
