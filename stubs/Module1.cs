// Stand-in for the native CAD layer: the functions of the native module that the managed classes
// call by these names. The state behind them is kept in managed memory (TdCanvasHelper.cs).
using System;
using System.Linq;
using System.Runtime.InteropServices;
using ValdeLio;

internal static unsafe class Module1
{
	static TdDatabase.Entity E(void* entity)
	{
		return TdCanvasHelper.Entity((TdEntity*)entity);
	}

	static TdCanvasHelper.Canvas C(void* entity)
	{
		return TdCanvasHelper.Of(((TdEntity*)entity)->canvas);
	}

	static TdDatabase.Block B(TdDrawing* drawing)
	{
		return TdCanvasHelper.Of(drawing->canvas).Db.FindBlock(Marshal.PtrToStringUni(drawing->name));
	}

	static void Report(TdViewport* viewport, bool zoomToExtents)
	{
		TdDatabase.Entity e = E(viewport);
		TdCanvasHelper.Canvas c = C(viewport);
		c.Cb<ClViewportDisplayChanged>(() => c.Native->viewportDisplayChanged)?.Invoke(e.Id, zoomToExtents, e.D("viewX"), e.D("viewY"), e.D("customScale"));
	}

	internal static void @delete(void* pointer, ulong size)
	{
		Marshal.FreeHGlobal((IntPtr)pointer);
	}

	internal static int bbd(TdDrawing* d) { return TdCanvasHelper.Of(d->canvas).Db.In(B(d).Name).Count(); }
	internal static bool bbg(TdDrawing* d) { return B(d).Kind == "model"; }
	internal static bool bbk(TdDrawing* d) { return B(d).Kind == "xref"; }
	internal static bool bbl(TdDrawing* d) { return B(d).Kind == "layout"; }
	internal static void bbm(TdDrawing* d) { d->regionBoundary = false; }
	internal static void bbn(TdDrawing* d) { d->regionBoundary = true; }
	internal static void bbo(TdDrawing* d) { d->hatchBoundary = false; }
	internal static void bbp(TdDrawing* d) { d->hatchBoundary = true; }
	internal static void bbq(TdDrawing* d) { Marshal.FreeHGlobal(d->name); }

	internal static void bcn(TdCanvas* c) { TdCanvasHelper.S(c).Shown[3] = false; }
	internal static void bco(TdCanvas* c) { TdCanvasHelper.S(c).Shown[2] = false; }
	internal static void bcp(TdCanvas* c) { TdCanvasHelper.S(c).Shown[1] = false; }
	internal static void bcq(TdCanvas* c) { TdCanvasHelper.S(c).Shown[0] = false; }

	/// <summary>
	/// Shows the dynamic in slot i and draws the shown dynamics.
	/// </summary>
	static void Show(TdCanvas* c, int i)
	{
		TdCanvasHelper.S(c).Shown[i] = true;
		TdCanvasHelper.S(c).DrawDynamics(null);
	}

	internal static void bcr(TdCanvas* c) { Show(c, 3); }
	internal static void bcs(TdCanvas* c) { Show(c, 2); }
	internal static void bct(TdCanvas* c) { Show(c, 1); }
	internal static void bcu(TdCanvas* c) { Show(c, 0); }

	internal static void bcw(TdCanvas* c) { bcn(c); }
	internal static void bcx(TdCanvas* c) { bco(c); }
	internal static void bcy(TdCanvas* c) { bcp(c); }
	internal static void bcz(TdCanvas* c) { bcq(c); }

	internal static void bdg(TdCanvas* c) { TdCanvasHelper.S(c).Draw(); }

	internal static void bdx(TdEntity* e)
	{
		C(e).Db.Add(E(e).Copy(0));
		C(e).Draw();
	}

	internal static void bdy(TdEntity* e)
	{
		C(e).Db.Entities.Remove(e->id);
		C(e).Selection.Remove(e->id);
		C(e).Draw();
	}

	internal static void bea(TdEntity* e, ushort* linetype) { E(e).Linetype = TdCanvasHelper.Str(linetype); }
	internal static void bed(TdEntity* e, Teigha.Colors.ColorMethod method) { E(e).Colour = method == Teigha.Colors.ColorMethod.ByBlock ? "BYBLOCK" : "BYLAYER"; }
	internal static void bed(TdEntity* e, int r, int g, int b) { E(e).Colour = TdCanvasHelper.Rgb(r, g, b); }
	internal static void bed(TdEntity* e, int index) { E(e).Colour = index.ToString(TdDatabase.Inv); }
	internal static int bee(TdEntity* e) { return TdDatabase.ToIndex(E(e).Colour); }
	internal static void beg(TdEntity* e, ushort* layer) { E(e).Layer = TdCanvasHelper.Str(layer); }
	internal static char* beh(TdEntity* e) { return e->handle; }

	internal static void boj(TdViewport* v)
	{
		TdDatabase.Entity e = E(v);
		double[] ext = C(v).Db.Extents(TdDatabase.ModelSpace);
		if (ext == null)
			return;
		e.Set("viewX", (ext[0] + ext[2]) / 2);
		e.Set("viewY", (ext[1] + ext[3]) / 2);
		e.Set("customScale", Math.Min(e.D("width") / Math.Max(ext[2] - ext[0], 1e-9), e.D("height") / Math.Max(ext[3] - ext[1], 1e-9)));
		Report(v, true);
	}

	internal static void bok(TdViewport* v, ushort* layer, int r, int g, int b) { E(v).Props["colour:" + TdCanvasHelper.Str(layer)] = TdCanvasHelper.Rgb(r, g, b); }

	internal static void bol(TdViewport* v, ushort* layer)
	{
		string frozen;
		E(v).Props.TryGetValue("frozen", out frozen);
		E(v).Props["frozen"] = string.Join(",", (frozen ?? "").Split(',').Where(l => l.Length > 0 && l != TdCanvasHelper.Str(layer)));
	}

	internal static void bom(TdViewport* v, ushort* layer)
	{
		bol(v, layer);
		E(v).Props["frozen"] = (E(v).Props["frozen"] + "," + TdCanvasHelper.Str(layer)).TrimStart(',');
	}

	internal static void boo(TdViewport* v, double scale)
	{
		E(v).Set("customScale", scale);
		Report(v, false);
	}

	internal static void bop(TdViewport* v, double height, TdCanvas* c)
	{
		E(v).Set("height", height);
		TdCanvasHelper.S(c).Draw();
	}

	internal static void boq(TdViewport* v, double width, TdCanvas* c)
	{
		E(v).Set("width", width);
		TdCanvasHelper.S(c).Draw();
	}

	internal static double bou(TdViewport* v) { return E(v).D("customScale"); }
	internal static double bov(TdViewport* v) { return E(v).D("height"); }
	internal static double bow(TdViewport* v) { return E(v).D("width"); }
	internal static int boy(TdWipeout* w) { return E(w).Pts.Count; }

	internal static void bpb(TdZoomTool* z) { TdCanvasHelper.Z(z).Draw(); }

	internal static void bpc(TdZoomTool* z)
	{
		TdCanvasHelper.ZoomTool tool = TdCanvasHelper.Z(z);
		TdCanvasHelper.Call<ClZoomSetCursorWait>(z->setCursorWait)?.Invoke();
		TdCanvasHelper.Call<ClZoomDoEvents>(z->doEvents)?.Invoke();
		bpe(z);
		bpf(z, true);
		tool.Message("Zoom tool shows " + tool.Canvas.Db.In(TdDatabase.ModelSpace).Count() + " entities", true);
		TdCanvasHelper.Call<ClZoomSetCursorDefault>(z->setCursorDefault)?.Invoke();
	}

	internal static void bpd(TdZoomTool* z)
	{
		TdCanvasHelper.ZoomTool tool = TdCanvasHelper.Z(z);
		if (tool.Rect == null)
			tool.Message("The zoom tool has no window to zoom to", false);
		else
			tool.Canvas.SetView(tool.Canvas.View.Fit(tool.Canvas.Window, tool.Rect[0], tool.Rect[1], tool.Rect[2], tool.Rect[3]), true);
	}

	internal static void bpe(TdZoomTool* z)
	{
		TdCanvasHelper.ZoomTool tool = TdCanvasHelper.Z(z);
		double[] ext = tool.Canvas.Db.Extents(TdDatabase.ModelSpace);
		if (ext != null)
			tool.View = tool.View.Fit(tool.Window, ext[0], ext[1], ext[2], ext[3]);
		tool.Draw();
	}

	internal static void bpf(TdZoomTool* z, bool redraw)
	{
		TdCanvasHelper.ZoomTool tool = TdCanvasHelper.Z(z);
		TdCanvasHelper.View v = tool.Canvas.View;
		double half = v.Height * tool.Canvas.Window.ClientSize.Width / Math.Max(1, tool.Canvas.Window.ClientSize.Height) / 2;
		tool.Rect = new[] { v.X - half, v.Y - v.Height / 2, v.X + half, v.Y + v.Height / 2 };
		if (redraw)
			tool.Draw();
	}

	internal static void bpg(TdZoomTool* z) { TdCanvasHelper.TdCanvasZoomExtents(TdCanvasHelper.Z(z).Canvas.Native); }
}
