/*
 * Wraps a native polyline entity with nothing beyond ClEntity; disposal adds no cleanup of its own
 * and passes the disposing flag straight to the base class.
 */
namespace ValdeLio.Entities
{
	public class Cl2dPolyline : ClEntity
	{
		internal unsafe Cl2dPolyline(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
  			: base(ctrl, entity, userDispose)
		{
		}

        //---------------------------------------------------------------------

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
                base.Dispose(false);
			}

		}
	}
}
