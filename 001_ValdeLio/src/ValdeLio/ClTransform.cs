/*
 * Wraps a 4x4 matrix that starts as identity; M hands out the live array, so edits through it
 * change this transform.
 */
namespace ValdeLio
{
	public class ClTransform
	{
		private double[,] m;

		public double[,] M
		{
			get { return m; }
			set { m = value; }
		}

		public ClTransform()
		{
			m = new double[,]
				{
					{ 1, 0, 0, 0 },
					{ 0, 1, 0, 0 },
					{ 0, 0, 1, 0 },
					{ 0, 0, 0, 1 }
				};
		}
	}
}
