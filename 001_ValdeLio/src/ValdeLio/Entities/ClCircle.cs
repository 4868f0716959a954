/*
 * Wraps a native circle entity and reads its radius through NativeApi on each call; disposal adds
 * no cleanup and hands the disposing flag to the base.
 */
namespace ValdeLio.Entities
{
	public class ClCircle : ClEntity
	{
		internal unsafe ClCircle(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
  			: base(ctrl, entity, userDispose)
		{
		}

        //---------------------------------------------------------------------

        public unsafe double getRadius()
        {
            // Treats the base entity pointer as a TdCircle, so the wrapped native object must be a
            // circle for the radius to mean anything.
            TdCircle* pCircle = (TdCircle*)m_pEntity;

            return NativeApi.GetCircleRadius(pCircle);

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
