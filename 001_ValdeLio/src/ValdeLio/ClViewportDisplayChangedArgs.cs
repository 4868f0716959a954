/*
 * Event data for a change to a viewport's display. The constructor starts ViewportID at -1,
 * ZoomToExtents at false, ViewX and ViewY at zero and Scale at 1.
 */
using System;

namespace ValdeLio
{
	public class ClViewportDisplayChangedArgs : EventArgs
	{
		public int ViewportID;

		public bool ZoomToExtents;

		public double Scale;

		public double ViewX;

		public double ViewY;

		public ClViewportDisplayChangedArgs()
		{
			this.ViewportID = -1;
			this.ZoomToExtents = false;
			this.ViewX = 0.0;
			this.ViewY = 0.0;
			this.Scale = 1.0;
		}
	}
}
