/*
 * Exposes properties of a native attribute definition: each getter casts the base entity pointer
 * to TdAttributeDefinition and passes it to a matching NativeApi getter, returning the result
 * directly. Nothing is cached, so every call queries native state again. Disposal adds no cleanup
 * of its own and forwards the flag to ClEntity.
 */
namespace ValdeLio.Entities
{
	public class ClAttributeDefinition : ClEntity
	{
		internal unsafe ClAttributeDefinition(TdCanvas* ctrl, TdEntity* entity, bool userDispose)
  			: base(ctrl, entity, userDispose)
		{
		}

        //---------------------------------------------------------------------

        public unsafe double getHeight()
        {
            // Each getter reinterprets m_pEntity as TdAttributeDefinition, so the wrapped native
            // entity must really be an attribute definition.
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefHeight(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe double getRotation()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            // Reads the definition's own rotation; ClAttribProp.Rotation is a separate override
            // value that is not consulted here.
            return NativeApi.GetAttDefRotation(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe double getWidthFactor()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            // Returns whatever width factor the native side reports, with no range check or
            // caching in this wrapper.
            return NativeApi.GetAttDefWidthFactor(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe int getHorJust()
        {
            // Justification comes back as a raw int code, the same type ClAttribProp keeps for
            // HorJust and VerJust; no mapping happens here.
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefHorJust(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe int getVerJust()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefVerJust(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe double getFontHeight()
        {
            // Uses GetAttDefFontHeight, a separate native getter from the GetAttDefHeight call
            // behind getHeight.
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefFontHeight(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe bool getBold()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefBold(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe bool getItalic()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefItalic(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe bool getIsDefaultAlignment()
        {
            // Like the other getters, this queries NativeApi on every call instead of storing the
            // result in the wrapper.
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefIsDefaultAlignment(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe bool getIsConstant()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefIsConstant(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe bool getIsPreset()
        {
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefIsPreset(pAttDef);
        }

        //---------------------------------------------------------------------

        public unsafe bool getIsInvisible()
        {
            // Reads the definition's own visibility flag; ClAttribProp.Invisible is a separate
            // override that this getter does not look at.
            TdAttributeDefinition* pAttDef = (TdAttributeDefinition*)m_pEntity;
            return NativeApi.GetAttDefIsInvisible(pAttDef);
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
