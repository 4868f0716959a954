/*
 * Wraps a native line entity and reads its length through NativeApi; Dispose(true) runs
 * ReleaseNative, which has no body, before base cleanup, and Dispose(false) skips it.
 */
namespace ValdeLio.Entities
{
    public class ClLine : ClEntity
    {
        internal unsafe ClLine(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
              : base(ctrl, entity, userDispose)
        {
        }

        private void ReleaseNative()
        {
        }

        //---------------------------------------------------------------------

        public unsafe double getLength()
        {
            // Treats the base entity pointer as a TdLine, so the wrapped native object must be a
            // line for the length to mean anything.
            TdLine* pLine = (TdLine*)m_pEntity;

            return NativeApi.GetLineLength(pLine);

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
