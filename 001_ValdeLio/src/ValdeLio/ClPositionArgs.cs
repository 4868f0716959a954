/*
 * Event data that holds an X, Y, Z position, set by the constructor.
 */
using System;

namespace ValdeLio
{
	public class ClPositionArgs : EventArgs
	{
		public double X;

		public double Y;

		public double Z;

		public ClPositionArgs(double x, double y, double z)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}
	}
}
