/*
 * Event arguments carrying a point and a snap node, both set at construction.
 */
using System;

namespace ValdeLio
{
	public class ClDrawDynamicsArgs : EventArgs
	{
		public ClPoint point;
		public ClNode snap;

		public ClDrawDynamicsArgs(ClPoint point, ClNode snap)
		{
			this.point = point;
			this.snap = snap;
		}
	}
}
