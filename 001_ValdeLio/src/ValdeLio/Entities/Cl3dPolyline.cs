/*
 * Wraps a native polyline entity with no extra members; Dispose does no work of its own and
 * forwards true or false unchanged to ClEntity.
 */
namespace ValdeLio.Entities
{
	public class Cl3dPolyline : ClEntity
	{
		internal unsafe Cl3dPolyline(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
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
