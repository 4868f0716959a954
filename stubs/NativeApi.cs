// Stand-in for the native CAD layer: its plainly named entry points, the native constructors and
// destructors, the string, list and buffer helpers, and the entity getters. The state behind them
// is kept in managed memory (TdCanvasHelper.cs, TdDatabase.cs).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

internal static unsafe class NativeApi
{
	static TdDatabase.Entity E(void* entity)
	{
		return TdCanvasHelper.Entity((TdEntity*)entity);
	}

	internal static TdDrawingServices* CreateDrawingServices()
	{
		TdDrawingServices* services = (TdDrawingServices*)Marshal.AllocHGlobal(sizeof(TdDrawingServices));
		services->id = 1;
		return services;
	}

	internal static TdCanvas* CreateCanvas(IntPtr window) { return TdCanvasHelper.Create(window); }
	internal static void DeleteCanvas(TdCanvas* canvas) { TdCanvasHelper.Delete(canvas); }
	internal static TdZoomTool* CreateZoomTool(TdCanvas* canvas, IntPtr window) { return TdCanvasHelper.CreateZoomTool(canvas, window); }
	internal static void DeleteZoomTool(TdZoomTool* zoomTool) { TdCanvasHelper.DeleteZoomTool(zoomTool); }

	/// <summary>
	/// A drawing for the named block, made first when it is missing (a layout when isLayout is
	/// set), and emptied when emptyContents is set.
	/// </summary>
	internal static TdDrawing* CreateDrawing(TdCanvas* canvas, ushort* name, bool isLayout, bool recordIdsAndCalcExtents, bool emptyContents, bool returnNewEntityObjects)
	{
		TdDatabase db = TdCanvasHelper.S(canvas).Db;
		TdDatabase.Block block = db.FindBlock(TdCanvasHelper.Str(name));
		if (block == null)
			db.Blocks.Add(block = new TdDatabase.Block { Name = TdCanvasHelper.Str(name), Kind = isLayout ? "layout" : "block" });
		if (emptyContents)
			foreach (TdDatabase.Entity e in db.In(block.Name))
				db.Entities.Remove(e.Id);
		TdDrawing* drawing = (TdDrawing*)Marshal.AllocHGlobal(sizeof(TdDrawing));
		*drawing = new TdDrawing { canvas = canvas->id, name = Marshal.StringToHGlobalUni(block.Name), isLayout = isLayout, recordIdsAndCalcExtents = recordIdsAndCalcExtents, returnNewEntityObjects = returnNewEntityObjects };
		return drawing;
	}

	internal static string GetEntityName(TdEntity* entity) { return E(entity).Type; }

	internal static double GetLineLength(TdLine* line)
	{
		double[] a = E(line).Pts[0], b = E(line).Pts[1];
		return Math.Sqrt(a.Zip(b, (p, q) => (p - q) * (p - q)).Sum());
	}

	internal static double GetCircleRadius(TdCircle* circle) { return E(circle).D("radius"); }
	internal static double GetArcRadius(TdArc* arc) { return E(arc).D("radius"); }
	internal static double GetAttDefHeight(TdAttributeDefinition* a) { return E(a).D("height"); }
	internal static double GetAttDefRotation(TdAttributeDefinition* a) { return E(a).D("rotation"); }
	internal static double GetAttDefWidthFactor(TdAttributeDefinition* a) { return E(a).D("widthFactor"); }
	internal static int GetAttDefHorJust(TdAttributeDefinition* a) { return (int)E(a).D("horJust"); }
	internal static int GetAttDefVerJust(TdAttributeDefinition* a) { return (int)E(a).D("verJust"); }
	internal static double GetAttDefFontHeight(TdAttributeDefinition* a) { return E(a).D("fontHeight"); }
	internal static bool GetAttDefBold(TdAttributeDefinition* a) { return E(a).D("bold") != 0; }
	internal static bool GetAttDefItalic(TdAttributeDefinition* a) { return E(a).D("italic") != 0; }
	internal static bool GetAttDefIsDefaultAlignment(TdAttributeDefinition* a) { return E(a).D("defaultAlignment") != 0; }
	internal static bool GetAttDefIsConstant(TdAttributeDefinition* a) { return E(a).D("constant") != 0; }
	internal static bool GetAttDefIsPreset(TdAttributeDefinition* a) { return E(a).D("preset") != 0; }
	internal static bool GetAttDefIsInvisible(TdAttributeDefinition* a) { return E(a).D("invisible") != 0; }

	/// <summary>
	/// Adds one to the reference count at the start of a shared buffer's header.
	/// </summary>
	internal static void AddBufferReference(long header)
	{
		Interlocked.Increment(ref *(int*)header);
	}

	internal static void InitializePoint(TdPoint* point)
	{
		for (int i = 0; i < 4; i++)
			((long*)point)[i] = 0;
	}

	/// <summary>
	/// An OdString holds a pointer to its own copy of the UTF-16 text, or zero when empty.
	/// </summary>
	internal static string ReadString(OdString* value)
	{
		IntPtr data = *(IntPtr*)value;
		return data == IntPtr.Zero ? "" : Marshal.PtrToStringUni(data);
	}

	internal static void CopyString(OdString* target, OdString* source)
	{
		*(IntPtr*)target = Marshal.StringToHGlobalUni(ReadString(source));
	}

	internal static void DestroyString(OdString* value)
	{
		Marshal.FreeHGlobal(*(IntPtr*)value);
		*(IntPtr*)value = IntPtr.Zero;
	}

	internal static void AssignString(OdString* target, string value)
	{
		DestroyString(target);
		*(IntPtr*)target = Marshal.StringToHGlobalUni(value);
	}

	/// <summary>
	/// A native id list: a pointer to its ints, then their count.
	/// </summary>
	internal static int IdListCount(std.NativeRecord57* list) { return ((int*)list)[2]; }
	internal static int IdListAt(std.NativeRecord57* list, int index) { return (*(int**)list)[index]; }

	internal static void IdListAdd(std.NativeRecord57* list, int id)
	{
		int count = IdListCount(list);
		*(IntPtr*)list = count == 0 ? Marshal.AllocHGlobal(sizeof(int)) : Marshal.ReAllocHGlobal(*(IntPtr*)list, (IntPtr)((count + 1) * sizeof(int)));
		(*(int**)list)[count] = id;
		((int*)list)[2] = count + 1;
	}

	internal static void IdListClear(std.NativeRecord57* list)
	{
		if (IdListCount(list) > 0)
			Marshal.FreeHGlobal(*(IntPtr*)list);
		*(IntPtr*)list = IntPtr.Zero;
		((int*)list)[2] = 0;
	}

	/// <summary>
	/// A native grip list: a pointer to its nodes, then their count.
	/// </summary>
	internal static int GripListCount(std.NativeRecord53* list) { return ((int*)list)[2]; }
	internal static fd* GripListAt(std.NativeRecord53* list, int index) { return *(fd**)list + index; }

	internal static void AssignBinaryData(OdBinaryData* target, byte[] bytes)
	{
		Marshal.FreeHGlobal(target->data);
		target->data = Marshal.AllocHGlobal(Math.Max(1, bytes.Length));
		Marshal.Copy(bytes, 0, target->data, bytes.Length);
		target->length = bytes.Length;
	}

	/// <summary>
	/// Copies the bytes out and frees the native buffer.
	/// </summary>
	internal static byte[] TakeBinaryData(OdBinaryData* data)
	{
		byte[] bytes = new byte[data->length];
		if (data->data != IntPtr.Zero)
			Marshal.Copy(data->data, bytes, 0, bytes.Length);
		Marshal.FreeHGlobal(data->data);
		*data = default(OdBinaryData);
		return bytes;
	}
}
