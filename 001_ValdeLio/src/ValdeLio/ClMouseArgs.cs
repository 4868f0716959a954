/*
 * Event data for a mouse action: the button, shift and control state, a position in three
 * coordinates and an optional snap node. The constructor starts with no button, a zero position
 * and a null snap.
 */
using System;
using System.Windows.Forms;

namespace ValdeLio
{
	public class ClMouseArgs : EventArgs
	{
		public MouseButtons button;

		public bool shift;

		public bool control;

		public double positionX;

		public double positionY;

		public double positionZ;

		public ClNode snap;

		public ClMouseArgs()
		{
			this.button = MouseButtons.None;
			this.shift = false;
			this.control = false;
			this.positionX = 0.0;
			this.positionY = 0.0;
			this.positionZ = 0.0;
			this.snap = null;
		}
	}
}
