/*
 * Wraps a native block reference entity with no members of its own; disposal adds nothing and
 * forwards the disposing flag to ClEntity.
 */
namespace ValdeLio.Entities
{
	public class ClBlockReference : ClEntity
	{
		internal unsafe ClBlockReference(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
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
