/*
 * Wraps a native arc entity held by ClEntity and reads its radius through NativeApi; disposal adds
 * no cleanup and forwards the disposing flag to the base.
 */
namespace ValdeLio.Entities
{
	public class ClArc : ClEntity
	{
		internal unsafe ClArc(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
  			: base(ctrl, entity, userDispose)
		{
		}

        //---------------------------------------------------------------------

        public unsafe double getRadius()
        {
            // Reinterprets the base entity pointer as an arc, so the wrapped native object must be
            // one for this read to be meaningful.
            TdArc* pArc = (TdArc*)m_pEntity;
            return NativeApi.GetArcRadius(pArc);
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
