/*
 * Holds a rectangle as separate bottom, left, right and top doubles. Nothing here checks that left
 * is at most right or that bottom is at most top. The point constructor builds a zero-size box:
 * (3, 5) gives left = right = 3 and bottom = top = 5. The copy constructor copies all four fields.
 */
namespace ValdeLio
{
	public class ClExtents
	{
		private double bottom;

		private double left;

		private double right;

		private double top;

		public double Bottom
		{
			get
			{
				return bottom;
			}
			set
			{
				bottom = value;
			}
		}

		public double Left
		{
			get
			{
				return left;
			}
			set
			{
				left = value;
			}
		}

		public double Right
		{
			get
			{
				return right;
			}
			set
			{
				right = value;
			}
		}

		public double Top
		{
			get
			{
				return top;
			}
			set
			{
				top = value;
			}
		}

		public ClExtents(double bottom, double left, double right, double top)
		{
			this.bottom = bottom;
			this.left = left;
			this.right = right;
			this.top = top;
		}

		public ClExtents(double x, double y)
		{
			bottom = y;
			left = x;
			right = x;
			top = y;
		}

		public ClExtents(ClExtents ext)
		{
			bottom = ext.bottom;
			left = ext.left;
			right = ext.right;
			top = ext.top;
		}
	}
}
