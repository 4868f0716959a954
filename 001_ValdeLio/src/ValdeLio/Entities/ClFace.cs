/*
 * Wraps a native face entity; Dispose(true) runs ReleaseNative, which has no body, then base
 * cleanup inside finally, while Dispose(false) goes straight to the base.
 */
namespace ValdeLio.Entities
{
	public class ClFace: ClEntity
	{
		internal unsafe ClFace(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
  			: base(ctrl, entity, userDispose)
		{
		}

        private void ReleaseNative()
        {
        }

        //---------------------------------------------------------------------

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
                    ReleaseNative();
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
