/*
 * Event data that carries a start point, an end point and a snap node, all three set once by the
 * constructor.
 */
using System;

namespace ValdeLio
{
	public class Cl2PointArgs : EventArgs
	{
		public ClPoint startPoint;

		public ClPoint endPoint;

		public ClNode snap;

		public Cl2PointArgs(ClPoint sp, ClPoint ep, ClNode snap)
		{
			this.startPoint = sp;
			this.endPoint = ep;
			this.snap = snap;
		}
	}
}
