/*
 * Event data that pairs a ClPoint with a ClNode snap; the constructor sets both.
 */
using System;

namespace ValdeLio
{
	public class ClPointArgs : EventArgs
	{
		public ClPoint point;

		public ClNode snap;

		public ClPointArgs(ClPoint point, ClNode snap)
		{
			this.point = point;
			this.snap = snap;
		}
	}
}
