/*
 * Wraps a native ellipse entity with nothing beyond ClEntity; Dispose adds no work and forwards
 * true or false to the base.
 */
namespace ValdeLio.Entities
{
	public class ClEllipse : ClEntity
	{
		internal unsafe ClEllipse(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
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
