/*
 * Wraps a native point entity with nothing beyond ClEntity; Dispose does no work of its own and
 * forwards the flag unchanged.
 */
namespace ValdeLio.Entities
{
	public class ClDBPoint : ClEntity
	{
		internal unsafe ClDBPoint(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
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
