namespace ValdeLio
{
	/// <summary>
	/// A point in drawing coordinates; made from (x, y) it lies at z = 0.
	/// </summary>
	public class ClPoint
	{
		private double x;

		private double y;

		private double z;

		public double X
		{
			get { return x; }
			set { x = value; }
		}

		public double Y
		{
			get { return y; }
			set { y = value; }
		}

		public double Z
		{
			get { return z; }
			set { z = value; }
		}

		public ClPoint(double x, double y, double z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public ClPoint(double x, double y)
			: this(x, y, 0.0)
		{
		}
	}
}
