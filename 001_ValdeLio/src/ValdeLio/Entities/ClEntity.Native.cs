/*
 * Wraps a native entity in a managed object. Create reads the entity's type name and builds the
 * matching ClEntity subclass. The constructor records the canvas, the entity pointer and whether
 * this object owns the native memory, and bpk frees that memory only for owned entities. Every
 * object Create returns is marked as owned, so releasing it falls to whoever holds it.
 */
using System.Runtime.InteropServices;

namespace ValdeLio.Entities
{
	public partial class ClEntity
	{
		/// <summary>
		/// The type name is read once here and cached in entityName, so it stays as it was when the
		/// entity was wrapped.
		/// </summary>
		internal unsafe ClEntity(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
		{
			this.canvasPtr = ctrl;
			this.m_pEntity = entity;
			this.userDispose = userDispose;
			this.entityName = NativeApi.GetEntityName(entity);
		}

		/// <summary>
		/// Frees the native entity when the user owns it.
		/// </summary>
		private unsafe void bpk()
		{
			// Entities that are not owned are never freed here. m_pEntity is set to null after
			// freeing, so a second call does nothing.
			if (userDispose && m_pEntity != null)
			{
				Module1.@delete((void*)m_pEntity, (ulong)sizeof(TdEntity));
				m_pEntity = null;
			}
		}

		/// <summary>
		/// An object of the class that matches the entity's type, owned by the user.
		/// </summary>
		internal static unsafe ClEntity Create(TdCanvas* ctrl, TdEntity* entity)
		{
			// The name must match exactly, including case. Any name not listed falls back to a
			// plain ClEntity rather than failing, and every branch passes true, so all results are
			// owned.
			switch (NativeApi.GetEntityName(entity))
			{
				case "LINE": return new ClLine(ctrl, entity, true);
				case "CIRCLE": return new ClCircle(ctrl, entity, true);
				case "ARC": return new ClArc(ctrl, entity, true);
				case "ATTDEF": return new ClAttributeDefinition(ctrl, entity, true);
				case "ATTRIB": return new ClAttribute(ctrl, entity, true);
				case "INSERT": return new ClBlockReference(ctrl, entity, true);
				case "POINT": return new ClDBPoint(ctrl, entity, true);
				case "DIMENSION": return new ClDimension(ctrl, entity, true);
				case "ELLIPSE": return new ClEllipse(ctrl, entity, true);
				case "3DFACE": return new ClFace(ctrl, entity, true);
				case "TEXT": return new ClText(ctrl, entity, true);
				case "MTEXT": return new ClMText(ctrl, entity, true);
				case "MLINE": return new ClMline(ctrl, entity, true);
				case "RAY": return new ClRay(ctrl, entity, true);
				case "XLINE": return new ClXline(ctrl, entity, true);
				case "SOLID": return new ClSolid(ctrl, entity, true);
				case "LWPOLYLINE": return new ClPolyline(ctrl, entity, true);
				case "POLYLINE2D": return new Cl2dPolyline(ctrl, entity, true);
				case "POLYLINE3D": return new Cl3dPolyline(ctrl, entity, true);
				case "POLYFACEMESH": return new ClPolyFaceMesh(ctrl, entity, true);
				case "POLYGONMESH": return new ClPolygonMesh(ctrl, entity, true);
				case "REGION": return new ClRegion(ctrl, entity, true);
				case "PROXY": return new ClProxyEntity(ctrl, entity, true);
				case "SPLINE": return new ClSpline(ctrl, entity, true);
				case "SURFACE": return new ClSurface(ctrl, entity, true);
				case "LEADER": return new ClLeader(ctrl, entity, true);
				case "MULTILEADER": return new ClMLeader(ctrl, entity, true);
				case "HATCH": return new ClHatch(ctrl, entity, true);
				case "IMAGE": return new ClRasterImage(ctrl, entity, true);
				case "VIEWPORT": return new ClViewport(ctrl, entity, true);
				case "WIPEOUT": return new ClWipeout(ctrl, entity, true);
				default: return new ClEntity(ctrl, entity, true);
			}
		}
	}
}
