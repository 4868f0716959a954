// Stand-in for the native CAD layer: the native canvas. It keeps each canvas's drawing, view and
// zoom history, selection, grips, dynamics and undo steps in managed memory, raises the callbacks
// that ClCanvas hands it, and listens to the mouse and keys of the window it is given, as the
// native canvas does. It draws nothing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValdeLio;

public static unsafe partial class TdCanvasHelper
{
	public enum TdSelectionReason
	{
		kUserPointSelection = 0
	}

	internal enum Td3DViewType
	{
		kTop, kBottom, kLeft, kRight, kFront, kBack, kSWIso, kSEIso, kNEIso, kNWIso
	}

	internal struct TdCanvasImportSettings
	{
		internal bool importVectorGeometry, importSolidFills, importTrueTypeText, importRasterImages, importGradientFills,
			importAsBlock, joinLineAndArcSegments, convertSolidsToHatches, applyLineweight, importTrueTypeTextAsGeometry;
	}

	/// <summary>
	/// One entry of the layer list that TdCanvasGetLayerList makes and TdCanvasReleaseLayerList frees.
	/// </summary>
	internal struct TdLayerInfo
	{
		internal int id, colourIndex;
		internal char* name, linetype, material;
		internal byte r, g, b;
		internal bool frozen, off, locked, plottable;
	}

	internal delegate void IdsCall(std.NativeRecord57* ids);

	/// <summary>
	/// A view: its centre and height in drawing units, and the 3D direction it looks from.
	/// </summary>
	internal class View
	{
		internal double X, Y, Height = 297, LensLength = 50;
		internal double[] Direction = { 0, 0, 1 }, Up = { 0, 1, 0 };
		internal bool Perspective;

		internal View Copy()
		{
			return (View)MemberwiseClone();
		}

		/// <summary>
		/// The view that shows the rectangle in a window of the given size.
		/// </summary>
		internal View Fit(Control window, double left, double bottom, double right, double top)
		{
			View v = Copy();
			v.X = (left + right) / 2;
			v.Y = (bottom + top) / 2;
			double height = Math.Max(top - bottom, (right - left) * Math.Max(1, window.ClientSize.Height) / Math.Max(1, window.ClientSize.Width));
			v.Height = height > 0 ? height : Height;
			return v;
		}

		internal double Scale(Control window)
		{
			return Height / Math.Max(1, window.ClientSize.Height);
		}

		internal double[] World(Control window, Point p)
		{
			return new[] { X + (p.X - window.ClientSize.Width / 2.0) * Scale(window), Y - (p.Y - window.ClientSize.Height / 2.0) * Scale(window), 0 };
		}
	}

	internal class Canvas
	{
		internal TdCanvas* Native;
		internal Control Window;
		internal TdDatabase Db = new TdDatabase();
		internal View View = new View();
		internal Stack<View> Back = new Stack<View>(), Forward = new Stack<View>();
		internal Stack<string> Undo = new Stack<string>(), Redo = new Stack<string>();
		internal List<int> Selection = new List<int>(), Highlight = new List<int>();
		internal List<fd> Grips = new List<fd>();
		internal int Input;
		internal bool Continuous, HasFirst, SnapActive, LabelShown, TipShown;
		internal double[] First = new double[3], Second = new double[3], Cursor = new double[3];
		internal bool[] Shown = new bool[4];
		internal Point Mouse, Label;
		internal byte[] LabelData, TipData;
		internal Color Background = Color.Black;
		internal TdLayerInfo* LayerList;
		internal int LayerCount;
		internal Timer Pause = new Timer { Interval = 400 };

		internal T Cb<T>(Func<IntPtr> field) where T : class
		{
			return Native == null ? null : Call<T>(field());
		}

		internal void Message(string text)
		{
			fixed (char* p = text)
				Cb<ClSendMessage>(() => Native->sendMessage)?.Invoke((ushort*)p);
		}

		internal void Console(string text)
		{
			fixed (char* p = text)
				Cb<ClSendConsole>(() => Native->sendConsole)?.Invoke((ushort*)p);
		}

		internal void Draw()
		{
			if (Cb<ClHasParentAndIsVisible>(() => Native->hasParentAndIsVisible)?.Invoke() != false)
				Window.Invalidate();
		}

		internal void SetView(View view, bool history)
		{
			if (history)
			{
				Back.Push(View);
				Forward.Clear();
			}
			View = view;
			Draw();
			Cb<ClUpdateZoomFactor>(() => Native->updateZoomFactor)?.Invoke();
			Cb<ClSetupScrollBars>(() => Native->setupScrollBars)?.Invoke();
		}

		internal void ZoomTo(double[] ext)
		{
			if (ext != null)
				SetView(View.Fit(Window, ext[0], ext[1], ext[2], ext[3]), true);
		}

		/// <summary>
		/// The wait cursor and time for DoEvents around a long task.
		/// </summary>
		internal void Busy(Action task)
		{
			Cb<ClSetCursorWait>(() => Native->setCursorWait)?.Invoke();
			Cb<ClDoEvents>(() => Native->doEvents)?.Invoke();
			task();
			Cb<ClSetCursorDefault>(() => Native->setCursorDefault)?.Invoke();
		}

		internal void Reset(TdDatabase db)
		{
			Db = db;
			Selection.Clear();
			Grips.Clear();
			Highlight.Clear();
			Draw();
		}

		internal List<int> Near(double x, double y, double tolerance)
		{
			return Db.In(TdDatabase.ModelSpace).Where(e => e.Distance(x, y) <= tolerance).Select(e => e.Id).ToList();
		}

		/// <summary>
		/// Hands the ids to a callback as a native id list and gives back what the callback left in it.
		/// </summary>
		internal static List<int> WithIds(List<int> ids, IdsCall call)
		{
			std.NativeRecord57 v = default(std.NativeRecord57);
			foreach (int id in ids)
				NativeApi.IdListAdd(&v, id);
			call(&v);
			List<int> result = new List<int>();
			for (int i = 0; i < NativeApi.IdListCount(&v); i++)
				result.Add(NativeApi.IdListAt(&v, i));
			NativeApi.IdListClear(&v);
			return result;
		}

		internal void SelectionChanged()
		{
			Cb<ClSelectionChanged>(() => Native->selectionChanged)?.Invoke(1);
			Cb<ClAddOnTheFlyGrips>(() => Native->addOnTheFlyGrips)?.Invoke();
		}

		/// <summary>
		/// While point input runs, finds the snap at (x, y): the host's entities and node first,
		/// else the nearest end, middle or centre of the entities near it, else the host's near
		/// point. Gives null when there is none.
		/// </summary>
		internal fd* Snap(double x, double y, fd* node)
		{
			SnapActive = false;
			if (Input == 0)
				return null;
			double tolerance = 5 * View.Scale(Window);
			double* at = stackalloc double[3];
			OdString* caption = stackalloc OdString[1];
			TdDrawableNode.NodeTypeTD* type = stackalloc TdDrawableNode.NodeTypeTD[1];
			at[0] = x;
			at[1] = y;
			at[2] = 0;
			*caption = default(OdString);
			*type = TdDrawableNode.NodeTypeTD.kNone;
			bool handled = false, found = false;
			List<int> ids = WithIds(new List<int>(), v => handled = Cb<ClFindNearEntitiesForSnap>(() => Native->findNearEntitiesForSnap)?.Invoke(v, tolerance, x, y, 0) == true);
			if (!handled)
				ids = Near(x, y, tolerance);
			WithIds(ids, v => found = Cb<ClSnapCalc>(() => Native->snapCalc)?.Invoke(v, caption, type, at, at + 1, at + 2) == true);
			*node = new fd { entityId = ids.FirstOrDefault(), colour = 7 };
			if (!found)
			{
				var nodes = ids.SelectMany(id => Db.Entities[id].Nodes().Select((n, i) => new { id, i, n }))
					.Where(n => Math.Abs(n.n.Value[0] - x) <= tolerance && Math.Abs(n.n.Value[1] - y) <= tolerance)
					.OrderBy(n => Math.Abs(n.n.Value[0] - x) + Math.Abs(n.n.Value[1] - y)).ToList();
				if (nodes.Count > 0)
				{
					found = true;
					*type = nodes[0].n.Key;
					for (int i = 0; i < 3; i++)
						at[i] = nodes[0].n.Value[i];
					*node = new fd { entityId = nodes[0].id, nodeId = nodes[0].i, colour = TdDatabase.ToIndex(Db.Entities[nodes[0].id].Colour) };
					NativeApi.AssignString(caption, type->ToString().Substring(1));
				}
				else
					WithIds(ids, v => found = Cb<ClSnapCalcNear>(() => Native->snapCalcNear)?.Invoke(v, caption, type, at, at + 1, at + 2) == true);
			}
			string text = NativeApi.ReadString(caption);
			NativeApi.DestroyString(caption);
			if (!found)
				return null;
			node->x = at[0];
			node->y = at[1];
			node->z = at[2];
			node->nodeType = *type;
			for (int i = 0; i < text.Length && i < 31; i++)
				node->caption[i] = text[i];
			SnapActive = true;
			return node;
		}

		/// <summary>
		/// A left click at a drawing point: the next point of point input, else a point click that
		/// selects a grip under it, or picks the entity under it (shift unpicks it).
		/// </summary>
		internal void Click(bool shift, double x, double y)
		{
			fd node;
			fd* snap = Snap(x, y, &node);
			double z = snap == null ? 0 : node.z;
			if (snap != null)
			{
				x = node.x;
				y = node.y;
			}
			if (Input != 0)
			{
				if (!HasFirst)
				{
					Cb<ClFirstPointClicked>(() => Native->firstPointClicked)?.Invoke(&x, &y, &z, snap);
					First = new[] { x, y, z };
					HasFirst = true;
					Cb<ClPopulateOrigin>(() => Native->populateOrigin)?.Invoke();
					return;
				}
				Cb<ClSecondPointClicked>(() => Native->secondPointClicked)?.Invoke(First[0], First[1], First[2], &x, &y, &z, snap);
				Second = new[] { x, y, z };
				if (Continuous && Input == 1)
					First = Second;
				else
					Input = 0;
				return;
			}
			Cb<ClPointClicked>(() => Native->pointClicked)?.Invoke(x, y, z, snap);
			double tolerance = 3 * View.Scale(Window), px = x, py = y;
			fd[] grips = Grips.Where(g => Math.Abs(g.x - px) <= tolerance && Math.Abs(g.y - py) <= tolerance).ToArray();
			if (grips.Length > 0)
			{
				fixed (fd* p = grips)
				{
					std.NativeRecord53 v = default(std.NativeRecord53);
					*(fd**)&v = p;
					((int*)&v)[2] = grips.Length;
					Cb<ClGripSelected>(() => Native->gripSelected)?.Invoke(&v);
				}
				return;
			}
			List<int> hits = Near(px, py, tolerance);
			if (hits.Count == 0)
				return;
			if (hits.Count > 1)
				hits = WithIds(hits, v => Cb<ClChooseSingleEntityFromSelection>(() => Native->chooseSingleEntityFromSelection)?.Invoke(v)).Take(1).ToList();
			if (shift)
				Selection.RemoveAll(WithIds(hits, v => Cb<ClRemoveEntitiesFromSelection>(() => Native->removeEntitiesFromSelection)?.Invoke(v, TdSelectionReason.kUserPointSelection)).Contains);
			else
				Selection.AddRange(WithIds(hits, v => Cb<ClAddToUserSelection>(() => Native->addToUserSelection)?.Invoke(v)).Except(Selection).ToList());
			SelectionChanged();
		}

		internal void DrawDynamics(fd* snap)
		{
			if (Input == 0 && !Shown.Contains(true))
				return;
			double x = Cursor[0], y = Cursor[1], z = Cursor[2];
			Cb<ClFixDynamicPos>(() => Native->fixDynamicPos)?.Invoke(&x, &y, &z);
			Cb<ClDrawDynamics>(() => Native->drawDynamics)?.Invoke(x, y, z, snap);
		}

		internal void MouseMove(MouseEventArgs e)
		{
			if (Native == null)
				return;
			if (Cb<ClCaptureFocusOnMouseMove>(() => Native->captureFocusOnMouseMove)?.Invoke() == true)
				Window.Focus();
			if (e.Button == MouseButtons.Middle)
			{
				Cb<ClSetCursorPanHand>(() => Native->setCursorPanHand)?.Invoke();
				View v = View.Copy();
				v.X -= (e.X - Mouse.X) * View.Scale(Window);
				v.Y += (e.Y - Mouse.Y) * View.Scale(Window);
				SetView(v, false);
			}
			Cursor = View.World(Window, e.Location);
			Mouse = e.Location;
			fd node;
			fd* snap = Snap(Cursor[0], Cursor[1], &node);
			if (snap != null)
				Cursor = new[] { node.x, node.y, node.z };
			Cb<ClCanvasMouseMove>(() => Native->canvasMouseMove)?.Invoke((int)e.Button, (Control.ModifierKeys & Keys.Shift) != 0, (Control.ModifierKeys & Keys.Control) != 0, Cursor[0], Cursor[1], Cursor[2], snap);
			DrawDynamics(snap);
			if (LabelShown)
			{
				LabelShown = false;
				Cb<ClHideSnapLabel>(() => Native->hideSnapLabel)?.Invoke();
			}
			Pause.Stop();
			Pause.Start();
		}

		internal void MouseDown(MouseEventArgs e)
		{
			if (Native == null)
				return;
			if (e.Button == MouseButtons.Left)
			{
				double[] p = View.World(Window, e.Location);
				Click((Control.ModifierKeys & Keys.Shift) != 0, p[0], p[1]);
			}
			else if (e.Button == MouseButtons.Middle)
			{
				Mouse = e.Location;
				Cb<ClMiddleButtonClicked>(() => Native->middleButtonClicked)?.Invoke(e.X, e.Y);
			}
		}

		/// <summary>
		/// The mouse has rested: the snap under it and its label, and the tip of the entity under it.
		/// </summary>
		internal void Paused()
		{
			Pause.Stop();
			if (Native == null)
				return;
			Highlight = Near(Cursor[0], Cursor[1], 3 * View.Scale(Window)).Take(1).ToList();
			fd node;
			fd* snap = Snap(Cursor[0], Cursor[1], &node);
			if (snap != null)
			{
				Cb<ClSnapPausedOver>(() => Native->snapPausedOver)?.Invoke(snap);
				int x = Mouse.X, y = Mouse.Y;
				bool show = true;
				OdBinaryData data = default(OdBinaryData);
				Cb<ClShowSnapLabel>(() => Native->showSnapLabel)?.Invoke((ushort*)node.caption, Mouse.X, Mouse.Y, Highlight.Count > 0, &x, &y, &show, &data);
				LabelShown = show;
				Label = new Point(x, y);
				LabelData = NativeApi.TakeBinaryData(&data);
			}
			if (Highlight.Count > 0)
			{
				bool show = false;
				OdBinaryData data = default(OdBinaryData);
				Cb<ClGetTipInfoForEntity>(() => Native->getTipInfoForEntity)?.Invoke(Highlight[0], &show, &data);
				TipShown = show;
				TipData = NativeApi.TakeBinaryData(&data);
			}
		}
	}

	static readonly Dictionary<int, Canvas> canvases = new Dictionary<int, Canvas>();
	static int lastId;

	internal static Canvas S(TdCanvas* c)
	{
		return canvases[c->id];
	}

	internal static Canvas Of(int id)
	{
		return canvases[id];
	}

	internal static TdDatabase.Entity Entity(TdEntity* e)
	{
		return canvases[e->canvas].Db.Entities[e->id];
	}

	/// <summary>
	/// The delegate behind a callback pointer that the managed code handed over, or null.
	/// </summary>
	internal static T Call<T>(IntPtr callback) where T : class
	{
		return callback == IntPtr.Zero ? null : (T)(object)Marshal.GetDelegateForFunctionPointer(callback, typeof(T));
	}

	internal static TdCanvas* Create(IntPtr window)
	{
		TdCanvas* native = (TdCanvas*)Marshal.AllocHGlobal(sizeof(TdCanvas));
		*native = new TdCanvas { id = ++lastId };
		Canvas c = new Canvas { Native = native, Window = Control.FromHandle(window) };
		canvases[native->id] = c;
		c.Window.MouseMove += (s, e) => c.MouseMove(e);
		c.Window.MouseDown += (s, e) => c.MouseDown(e);
		c.Window.MouseEnter += (s, e) => c.Cb<ClSetCursorCrossHair>(() => c.Native->setCursorCrossHair)?.Invoke();
		c.Window.MouseLeave += (s, e) => c.Cb<ClSetCursorDefault>(() => c.Native->setCursorDefault)?.Invoke();
		c.Window.KeyPress += (s, e) => c.Cb<ClInfoTipKeyPress>(() => c.Native->infoTipKeyPress)?.Invoke(e.KeyChar);
		c.Window.Paint += (s, e) => c.Cb<ClHasParentAndIsVisible>(() => c.Native->hasParentAndIsVisible)?.Invoke();
		c.Pause.Tick += (s, e) => c.Paused();
		return native;
	}

	internal static void Delete(TdCanvas* native)
	{
		Canvas c = S(native);
		TdCanvasReleaseLayerList(native);
		c.Pause.Dispose();
		c.Native = null;
		canvases.Remove(native->id);
		Marshal.FreeHGlobal((IntPtr)native);
	}

	internal static string Str(ushort* chars)
	{
		return chars == null ? "" : new string((char*)chars);
	}

	internal static TdEntity* NewEntity(int canvas, int id)
	{
		TdEntity* e = (TdEntity*)Marshal.AllocHGlobal(sizeof(TdEntity));
		e->canvas = canvas;
		e->id = id;
		string handle = id.ToString("X") + "\0";
		for (int i = 0; i < handle.Length; i++)
			e->handle[i] = handle[i];
		return e;
	}

	#region System variables and current properties
	static string Var(TdCanvas* c, string name)
	{
		return S(c).Db.Vars[name];
	}

	static void Var(TdCanvas* c, string name, object value)
	{
		S(c).Db.Vars[name] = Convert.ToString(value, TdDatabase.Inv);
	}

	internal static double TdCanvasGetLTSCALE(TdCanvas* c) { return double.Parse(Var(c, "LTSCALE"), TdDatabase.Inv); }
	internal static void TdCanvasSetLTSCALE(TdCanvas* c, double value) { Var(c, "LTSCALE", value); }
	internal static int TdCanvasGetPDMODE(TdCanvas* c) { return int.Parse(Var(c, "PDMODE")); }
	internal static void TdCanvasSetPDMODE(TdCanvas* c, int value) { Var(c, "PDMODE", value); }
	internal static int TdCanvasGetIMAGEFRAME(TdCanvas* c) { return int.Parse(Var(c, "IMAGEFRAME")); }
	internal static void TdCanvasSetIMAGEFRAME(TdCanvas* c, int value) { Var(c, "IMAGEFRAME", value); }
	internal static double TdCanvasGetPDSIZE(TdCanvas* c) { return double.Parse(Var(c, "PDSIZE"), TdDatabase.Inv); }
	internal static void TdCanvasSetPDSIZE(TdCanvas* c, double value) { Var(c, "PDSIZE", value); }
	internal static bool TdCanvasGetLWDISPLAY(TdCanvas* c) { return Var(c, "LWDISPLAY") == "1"; }
	internal static void TdCanvasSetLWDISPLAY(TdCanvas* c, bool value) { Var(c, "LWDISPLAY", value ? 1 : 0); }
	internal static Teigha.DatabaseServices.UnitsValue TdCanvasGetINSUNITS(TdCanvas* c) { return (Teigha.DatabaseServices.UnitsValue)int.Parse(Var(c, "INSUNITS")); }
	internal static void TdCanvasSetINSUNITS(TdCanvas* c, Teigha.DatabaseServices.UnitsValue value) { Var(c, "INSUNITS", (int)value); }
	internal static void TdCanvasSetCircleSides(TdCanvas* c, int value) { Var(c, "CIRCLESIDES", value); }
	internal static void TdCanvasSetDimScale(TdCanvas* c, double value) { Var(c, "DIMSCALE", value); }
	internal static void TdCanvasSetDIMGAP(TdCanvas* c, double value) { Var(c, "DIMGAP", value); }
	internal static void TdCanvasSetDimDec(TdCanvas* c, int value) { Var(c, "DIMDEC", value); }
	internal static void TdCanvasSetDIMTMOVE(TdCanvas* c, int value) { Var(c, "DIMTMOVE", value); }
	internal static void TdCanvasSetDIMBLK(TdCanvas* c, ushort* name) { Var(c, "DIMBLK", Str(name)); }

	internal static void TdCanvasSetDIMTXSTY(TdCanvas* c, ushort* font, bool bold, bool italic)
	{
		TdCanvasAddTextStyle(c, font, bold, italic);
		Var(c, "DIMTXSTY", Str(font));
	}

	internal static void TdCanvasSetCurrentLayer(TdCanvas* c, ushort* layer) { Var(c, "CLAYER", Str(layer)); }
	internal static void TdCanvasSetCurrentColour(TdCanvas* c, byte r, byte g, byte b) { Var(c, "CECOLOR", Rgb(r, g, b)); }
	internal static void TdCanvasSetCurrentColour(TdCanvas* c, int pen) { Var(c, "CECOLOR", pen); }
	internal static void TdCanvasSetCurrentLineweight(TdCanvas* c, OdDb.LineWeight lineweight) { Var(c, "CELWEIGHT", (int)lineweight); }
	internal static void TdCanvasSetCurrentLinetype(TdCanvas* c, ushort* linetype) { Var(c, "CELTYPE", Str(linetype)); }
	internal static void TdCanvasUnsetCurrentMaterial(TdCanvas* c) { Var(c, "CMATERIAL", "BYLAYER"); }

	internal static void TdCanvasSetCurrentProperties(TdCanvas* c, ushort* layer, byte r, byte g, byte b, OdDb.LineWeight lineweight, ushort* linetype)
	{
		TdCanvasSetCurrentProperties(c, layer, Rgb(r, g, b), lineweight, linetype);
	}

	internal static void TdCanvasSetCurrentProperties(TdCanvas* c, ushort* layer, int pen, OdDb.LineWeight lineweight, ushort* linetype)
	{
		TdCanvasSetCurrentProperties(c, layer, pen.ToString(TdDatabase.Inv), lineweight, linetype);
	}

	static void TdCanvasSetCurrentProperties(TdCanvas* c, ushort* layer, string colour, OdDb.LineWeight lineweight, ushort* linetype)
	{
		TdCanvasSetCurrentLayer(c, layer);
		Var(c, "CECOLOR", colour);
		TdCanvasSetCurrentLineweight(c, lineweight);
		TdCanvasSetCurrentLinetype(c, linetype);
	}

	internal static void TdCanvasAddTextStyle(TdCanvas* c, ushort* font, bool bold, bool italic, double height)
	{
		List<string[]> styles = S(c).Db.Styles;
		string[] style = { Str(font), bold ? "1" : "0", italic ? "1" : "0", height.ToString(TdDatabase.Inv) };
		styles.RemoveAll(s => s.Take(3).SequenceEqual(style.Take(3)));
		styles.Add(style);
	}

	internal static void TdCanvasAddTextStyle(TdCanvas* c, ushort* font, bool bold, bool italic)
	{
		TdCanvasAddTextStyle(c, font, bold, italic, 0);
	}

	internal static void TdCanvasAddPatternDefinition(TdCanvas* c, ushort* name)
	{
		if (!S(c).Db.Patterns.Contains(Str(name)))
			S(c).Db.Patterns.Add(Str(name));
	}

	/// <summary>
	/// Reads the named linetype from a linetype definition file: a "*NAME,description" line and
	/// the pattern line after it.
	/// </summary>
	internal static void TdCanvasLoadLinetype(TdCanvas* c, ushort* name, ushort* filename)
	{
		string[] lines = File.Exists(Str(filename)) ? File.ReadAllLines(Str(filename)) : new string[0];
		int at = Array.FindIndex(lines, l => l.StartsWith("*" + Str(name) + ",", StringComparison.OrdinalIgnoreCase));
		if (at < 0 || at + 1 >= lines.Length)
			S(c).Message("Cannot load linetype " + Str(name) + " from " + Str(filename));
		else
			S(c).Db.Linetypes[Str(name)] = new[] { lines[at].Substring(lines[at].IndexOf(',') + 1), lines[at + 1] };
	}
	#endregion

	#region Layers
	static void AddLayer(TdCanvas* c, ushort* name, string colour, OdDb.LineWeight lineweight, string linetype, bool visible, bool plot, bool locked)
	{
		TdDatabase.Layer layer = S(c).Db.AddLayer(Str(name));
		layer.Colour = colour;
		layer.Lineweight = (int)lineweight;
		layer.Linetype = linetype;
		layer.Off = !visible;
		layer.Plot = plot;
		layer.Locked = locked;
	}

	internal static string Rgb(int r, int g, int b)
	{
		return r + "," + g + "," + b;
	}

	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, byte r, byte g, byte b, OdDb.LineWeight lw, ushort* linetype, bool visible, bool plot, bool locked) { AddLayer(c, name, Rgb(r, g, b), lw, Str(linetype), visible, plot, locked); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, int pen, OdDb.LineWeight lw, ushort* linetype, bool visible, bool plot, bool locked) { AddLayer(c, name, pen.ToString(TdDatabase.Inv), lw, Str(linetype), visible, plot, locked); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, byte r, byte g, byte b, OdDb.LineWeight lw, bool visible, bool plot, bool locked) { AddLayer(c, name, Rgb(r, g, b), lw, "CONTINUOUS", visible, plot, locked); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, int pen, OdDb.LineWeight lw, bool visible, bool plot, bool locked) { AddLayer(c, name, pen.ToString(TdDatabase.Inv), lw, "CONTINUOUS", visible, plot, locked); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, byte r, byte g, byte b, OdDb.LineWeight lw, ushort* linetype) { TdCanvasAddLayer(c, name, r, g, b, lw, linetype, true, true, false); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, int pen, OdDb.LineWeight lw, ushort* linetype) { TdCanvasAddLayer(c, name, pen, lw, linetype, true, true, false); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, byte r, byte g, byte b, OdDb.LineWeight lw) { TdCanvasAddLayer(c, name, r, g, b, lw, true, true, false); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name, int pen, OdDb.LineWeight lw) { TdCanvasAddLayer(c, name, pen, lw, true, true, false); }
	internal static void TdCanvasAddLayer(TdCanvas* c, ushort* name) { TdCanvasAddLayer(c, name, 7, OdDb.LineWeight.kLnWtByLwDefault); }

	internal static bool TdCanvasDoesLayerExist(TdCanvas* c, ushort* name)
	{
		return S(c).Db.FindLayer(Str(name)) != null;
	}

	static void SetLayer(TdCanvas* c, ushort* name, Action<TdDatabase.Layer> change)
	{
		TdDatabase.Layer layer = S(c).Db.FindLayer(Str(name));
		if (layer != null)
			change(layer);
	}

	internal static void TdCanvasSetLayerColour(TdCanvas* c, ushort* name, byte r, byte g, byte b) { SetLayer(c, name, l => l.Colour = Rgb(r, g, b)); }
	internal static void TdCanvasSetLayerColour(TdCanvas* c, ushort* name, int pen) { SetLayer(c, name, l => l.Colour = pen.ToString(TdDatabase.Inv)); }
	internal static void TdCanvasSetLayerLW(TdCanvas* c, ushort* name, OdDb.LineWeight lw) { SetLayer(c, name, l => l.Lineweight = (int)lw); }
	internal static void TdCanvasSetLayerLinetype(TdCanvas* c, ushort* name, ushort* linetype) { string lt = Str(linetype); SetLayer(c, name, l => l.Linetype = lt); }

	internal static void TdCanvasSetLayerVisible(TdCanvas* c, ushort* name, bool visible, bool plot)
	{
		SetLayer(c, name, l =>
		{
			l.Off = !visible;
			l.Plot = plot;
		});
	}

	internal static void TdCanvasPurgeLayers(TdCanvas* c)
	{
		TdDatabase db = S(c).Db;
		int purged = db.Layers.RemoveAll(l => Unused(db, l));
		S(c).Console(purged + " layers purged");
	}

	/// <summary>
	/// A layer that may go: not layer 0, not the current layer and with no entity on it.
	/// </summary>
	static bool Unused(TdDatabase db, TdDatabase.Layer l)
	{
		return l.Name != "0" && !string.Equals(l.Name, db.Vars["CLAYER"], StringComparison.OrdinalIgnoreCase)
			&& !db.Entities.Values.Any(e => string.Equals(e.Layer, l.Name, StringComparison.OrdinalIgnoreCase));
	}

	internal static void TdCanvasUnlockAndFreezeAllOffLayers(TdCanvas* c)
	{
		foreach (TdDatabase.Layer l in S(c).Db.Layers.Where(l => l.Off))
		{
			l.Locked = false;
			l.Frozen = true;
		}
	}

	internal static void TdCanvasHideSelectedLayers(TdCanvas* c)
	{
		Canvas s = S(c);
		foreach (int id in s.Selection)
			s.Db.FindLayer(s.Db.Entities[id].Layer).Off = true;
		s.Draw();
	}

	internal static TdLayerInfo* TdCanvasGetLayerList(TdCanvas* c, int* count)
	{
		Canvas s = S(c);
		TdCanvasReleaseLayerList(c);
		s.LayerCount = *count = s.Db.Layers.Count;
		s.LayerList = (TdLayerInfo*)Marshal.AllocHGlobal(sizeof(TdLayerInfo) * Math.Max(1, s.LayerCount));
		for (int i = 0; i < s.LayerCount; i++)
		{
			TdDatabase.Layer l = s.Db.Layers[i];
			Color rgb = TdDatabase.ToColor(l.Colour);
			s.LayerList[i] = new TdLayerInfo
			{
				id = l.Id, name = (char*)Marshal.StringToHGlobalUni(l.Name), colourIndex = TdDatabase.ToIndex(l.Colour), r = rgb.R, g = rgb.G, b = rgb.B,
				linetype = (char*)Marshal.StringToHGlobalUni(l.Linetype), material = (char*)Marshal.StringToHGlobalUni(l.Material),
				frozen = l.Frozen, off = l.Off, locked = l.Locked, plottable = l.Plot
			};
		}
		return s.LayerList;
	}

	internal static void TdCanvasReleaseLayerList(TdCanvas* c)
	{
		Canvas s = S(c);
		for (int i = 0; i < s.LayerCount; i++)
		{
			Marshal.FreeHGlobal((IntPtr)s.LayerList[i].name);
			Marshal.FreeHGlobal((IntPtr)s.LayerList[i].linetype);
			Marshal.FreeHGlobal((IntPtr)s.LayerList[i].material);
		}
		if (s.LayerList != null)
			Marshal.FreeHGlobal((IntPtr)s.LayerList);
		s.LayerList = null;
		s.LayerCount = 0;
	}

	/// <summary>
	/// Writes back to the layer with the given id the values whose flags are set.
	/// </summary>
	internal static void TdCanvasUpdateLayer(TdCanvas* c, int id, ushort* name, bool nameSet, int colourIndex, bool colourSet, byte r, byte g, byte b, bool rgbSet,
		bool frozen, bool off, bool locked, bool plottable, bool set, bool deleted)
	{
		TdDatabase db = S(c).Db;
		TdDatabase.Layer layer = db.Layers.FirstOrDefault(l => l.Id == id);
		if (layer == null)
			return;
		if (nameSet)
		{
			string old = layer.Name;
			layer.Name = Str(name);
			foreach (TdDatabase.Entity e in db.Entities.Values.Where(e => string.Equals(e.Layer, old, StringComparison.OrdinalIgnoreCase)))
				e.Layer = layer.Name;
			if (string.Equals(db.Vars["CLAYER"], old, StringComparison.OrdinalIgnoreCase))
				db.Vars["CLAYER"] = layer.Name;
		}
		if (colourSet)
			layer.Colour = colourIndex.ToString(TdDatabase.Inv);
		if (rgbSet)
			layer.Colour = Rgb(r, g, b);
		if (set)
		{
			layer.Frozen = frozen;
			layer.Off = off;
			layer.Locked = locked;
			layer.Plot = plottable;
			if (deleted && Unused(db, layer))
				db.Layers.Remove(layer);
		}
		S(c).Draw();
	}
	#endregion

	#region Views
	internal static void TdCanvasZoomExtents(TdCanvas* c) { S(c).ZoomTo(S(c).Db.Extents(TdDatabase.ModelSpace)); }
	internal static void TdCanvasZoomWindow(TdCanvas* c, double bottom, double left, double right, double top) { S(c).ZoomTo(new[] { left, bottom, right, top }); }

	/// <summary>
	/// Zooms to the box between the first and second dynamic points.
	/// </summary>
	internal static void TdCanvasZoomWindow(TdCanvas* c)
	{
		Canvas s = S(c);
		s.ZoomTo(new[] { Math.Min(s.First[0], s.Second[0]), Math.Min(s.First[1], s.Second[1]), Math.Max(s.First[0], s.Second[0]), Math.Max(s.First[1], s.Second[1]) });
	}

	internal static void TdCanvasZoomFullSheet(TdCanvas* c)
	{
		double[] min = Var(c, "LIMMIN").Split(',').Select(v => double.Parse(v, TdDatabase.Inv)).ToArray();
		double[] max = Var(c, "LIMMAX").Split(',').Select(v => double.Parse(v, TdDatabase.Inv)).ToArray();
		S(c).ZoomTo(new[] { min[0], min[1], max[0], max[1] });
	}

	static void Zoom(TdCanvas* c, double factor)
	{
		View v = S(c).View.Copy();
		v.Height *= factor;
		S(c).SetView(v, true);
	}

	internal static void TdCanvasZoomIn(TdCanvas* c) { Zoom(c, 0.5); }
	internal static void TdCanvasZoomOut(TdCanvas* c) { Zoom(c, 2); }

	static void Step(TdCanvas* c, Stack<View> from, Stack<View> to)
	{
		if (from.Count > 0)
		{
			to.Push(S(c).View);
			S(c).SetView(from.Pop(), false);
		}
	}

	internal static void TdCanvasZoomPrevious(TdCanvas* c) { Step(c, S(c).Back, S(c).Forward); }
	internal static void TdCanvasZoomNext(TdCanvas* c) { Step(c, S(c).Forward, S(c).Back); }

	internal static void TdCanvasClearViews(TdCanvas* c)
	{
		S(c).Back.Clear();
		S(c).Forward.Clear();
	}

	internal static void TdCanvasSizeWindow(TdCanvas* c, double bottom, double left, double right, double top, bool fireEvents)
	{
		Canvas s = S(c);
		if (fireEvents)
			s.SetView(s.View.Fit(s.Window, left, bottom, right, top), false);
		else
			s.View = s.View.Fit(s.Window, left, bottom, right, top);
	}

	internal static void TdCanvasSizeWindow(TdCanvas* c) { S(c).SetView(S(c).View, false); }
	internal static void TdCanvasRegen(TdCanvas* c) { S(c).Draw(); }
	internal static void TdCanvasInvalidateFull(TdCanvas* c) { S(c).Draw(); }

	internal static void TdCanvasSet3DView(TdCanvas* c, double eyeX, double eyeY, double eyeZ, double focusX, double focusY, double focusZ, double upX, double upY, double upZ, bool zoomExtents)
	{
		View v = S(c).View.Copy();
		v.Direction = new[] { eyeX - focusX, eyeY - focusY, eyeZ - focusZ };
		v.Up = new[] { upX, upY, upZ };
		v.X = focusX;
		v.Y = focusY;
		S(c).SetView(v, true);
		if (zoomExtents)
			TdCanvasZoomExtents(c);
	}

	internal static void TdCanvasSet3DView(TdCanvas* c, Td3DViewType type)
	{
		double[][] eye = { new double[] { 0, 0, 1 }, new double[] { 0, 0, -1 }, new double[] { -1, 0, 0 }, new double[] { 1, 0, 0 }, new double[] { 0, -1, 0 },
			new double[] { 0, 1, 0 }, new double[] { -1, -1, 1 }, new double[] { 1, -1, 1 }, new double[] { 1, 1, 1 }, new double[] { -1, 1, 1 } };
		double[] e = eye[(int)type], up = e[2] == 0 || type >= Td3DViewType.kSWIso ? new double[] { 0, 0, 1 } : new double[] { 0, 1, 0 };
		TdCanvasSet3DView(c, e[0], e[1], e[2], 0, 0, 0, up[0], up[1], up[2], true);
	}

	internal static double TdCanvasGetViewLensLength(TdCanvas* c) { return S(c).View.LensLength; }
	internal static void TdCanvasSetPerspectiveViewOn(TdCanvas* c) { S(c).View.Perspective = true; S(c).Draw(); }
	internal static void TdCanvasSetPerspectiveViewOff(TdCanvas* c) { S(c).View.Perspective = false; S(c).Draw(); }
	#endregion

	#region Undo
	internal static void TdCanvasStartUndoRecord(TdCanvas* c)
	{
		S(c).Undo.Push(S(c).Db.Write());
		S(c).Redo.Clear();
	}

	static void Restore(TdCanvas* c, Stack<string> from, Stack<string> to)
	{
		Canvas s = S(c);
		if (from.Count == 0)
			return;
		to.Push(s.Db.Write());
		s.Reset(TdDatabase.Read(from.Pop()));
	}

	internal static void TdCanvasUndo(TdCanvas* c) { Restore(c, S(c).Undo, S(c).Redo); }
	internal static void TdCanvasRedo(TdCanvas* c) { Restore(c, S(c).Redo, S(c).Undo); }
	internal static bool TdCanvasHasUndo(TdCanvas* c) { return S(c).Undo.Count > 0; }
	internal static bool TdCanvasHasRedo(TdCanvas* c) { return S(c).Redo.Count > 0; }
	#endregion

	#region Dynamics, grips and the mouse
	static void StartInput(TdCanvas* c, int input, bool continuous, double[] first)
	{
		Canvas s = S(c);
		s.Input = input;
		s.Continuous = continuous;
		s.HasFirst = first != null;
		if (first != null)
			s.First = first;
	}

	internal static void TdCanvasVisAdjLine(TdCanvas* c, bool continuous, double x, double y) { StartInput(c, 1, continuous, new[] { x, y, 0 }); }
	internal static void TdCanvasVisAdjLine(TdCanvas* c, bool continuous) { StartInput(c, 1, continuous, null); }
	internal static void TdCanvasBox(TdCanvas* c, double x, double y) { StartInput(c, 2, false, new[] { x, y, 0 }); }
	internal static void TdCanvasBox(TdCanvas* c) { StartInput(c, 2, false, null); }
	internal static void TdCanvasResetFirstDynPoint(TdCanvas* c, double x, double y, double z) { S(c).First = new[] { x, y, z }; S(c).HasFirst = true; }
	internal static void TdCanvasResetSecondDynPoint(TdCanvas* c, double x, double y, double z) { S(c).Second = new[] { x, y, z }; }
	internal static void TdCanvasSetActCursorToRelPoint(TdCanvas* c, double x, double y, double z) { S(c).Cursor = new[] { x, y, z }; }
	internal static void TdCanvasUpdateDynamics(TdCanvas* c) { S(c).DrawDynamics(null); }

	internal static void TdCanvasCancel(TdCanvas* c)
	{
		S(c).Input = 0;
		S(c).HasFirst = false;
	}

	internal static void TdCanvasActivateLeftButtonClick(TdCanvas* c, bool shift, bool control, double x, double y) { S(c).Click(shift, x, y); }
	internal static void TdCanvasClearHighlightEntities(TdCanvas* c) { S(c).Highlight.Clear(); }

	internal static void TdCanvasCloseMousePauseInfo(TdCanvas* c)
	{
		Canvas s = S(c);
		s.Pause.Stop();
		s.TipShown = false;
		if (s.LabelShown)
		{
			s.LabelShown = false;
			s.Cb<ClHideSnapLabel>(() => c->hideSnapLabel)?.Invoke();
		}
	}

	internal static void TdCanvasAddGrip(TdCanvas* c, int entityId, int gripId, double x, double y, double z, TdDrawableNode.NodeTypeTD type, int pen, double angle)
	{
		S(c).Grips.Add(new fd { entityId = entityId, nodeId = gripId, x = x, y = y, z = z, nodeType = type, colour = pen, angle = angle });
	}

	internal static void TdCanvasRuboutGrips(TdCanvas* c) { S(c).Grips.Clear(); }
	internal static bool TdCanvasIsSnapActive(TdCanvas* c) { return S(c).SnapActive; }

	internal static bool TdCanvasRuboutSnap(TdCanvas* c)
	{
		bool shown = S(c).SnapActive;
		S(c).SnapActive = false;
		return shown;
	}
	#endregion

	#region Selection and entities
	internal static int TdCanvasSelectionCount(TdCanvas* c) { return S(c).Selection.Count; }

	/// <summary>
	/// A new native entity for the selection's entity at the index; its taker frees it.
	/// </summary>
	internal static TdEntity* TdCanvasGetSelectedEntity(TdCanvas* c, int index) { return NewEntity(c->id, S(c).Selection[index]); }

	internal static void TdCanvasClearSelection(TdCanvas* c)
	{
		S(c).Selection.Clear();
		S(c).SelectionChanged();
	}

	internal static void TdCanvasDeleteEntities(TdCanvas* c, int* ids, int count, bool updateDisplay)
	{
		Canvas s = S(c);
		for (int i = 0; i < count; i++)
		{
			s.Db.Entities.Remove(ids[i]);
			s.Selection.Remove(ids[i]);
		}
		if (updateDisplay)
			s.Draw();
	}

	internal static void TdCanvasDeleteSelection(TdCanvas* c)
	{
		int[] ids = S(c).Selection.ToArray();
		fixed (int* p = ids)
			TdCanvasDeleteEntities(c, p, ids.Length, true);
		S(c).SelectionChanged();
	}

	static List<TdDatabase.Entity> Segments(TdDatabase.Entity e)
	{
		return e.Pts.Skip(1).Select((p, i) =>
		{
			TdDatabase.Entity line = e.Copy(0);
			line.Type = "LINE";
			line.Props.Clear();
			line.Pts = new List<double[]> { e.Pts[i], p };
			return line;
		}).ToList();
	}

	/// <summary>
	/// Replaces each entity by its parts: an insert by its block's entities, scaled, rotated and
	/// moved to its point, a polyline or proxy by its segments as lines. Gives how many were exploded.
	/// </summary>
	static int Explode(TdDatabase db, IEnumerable<TdDatabase.Entity> entities)
	{
		int count = 0;
		foreach (TdDatabase.Entity e in entities.ToList())
		{
			List<TdDatabase.Entity> parts;
			if (e.Type == "INSERT")
			{
				double scale = e.Props.ContainsKey("scale") ? e.D("scale") : 1, cos = Math.Cos(e.D("rotation")), sin = Math.Sin(e.D("rotation"));
				parts = db.In(e.Props["block"]).Select(b => b.Copy(0)).ToList();
				foreach (TdDatabase.Entity part in parts)
				{
					part.Pts = part.Pts.Select(p => new[] { e.Pts[0][0] + scale * (p[0] * cos - p[1] * sin), e.Pts[0][1] + scale * (p[0] * sin + p[1] * cos), e.Pts[0][2] + p[2] * scale }).ToList();
					if (part.Props.ContainsKey("radius"))
						part.Set("radius", part.D("radius") * scale);
				}
			}
			else if (e.Type == "LWPOLYLINE" || e.Type == "POLYLINE2D" || e.Type == "POLYLINE3D" || e.Type == "PROXY")
				parts = Segments(e);
			else
				continue;
			db.Entities.Remove(e.Id);
			foreach (TdDatabase.Entity part in parts)
			{
				part.Block = e.Block;
				db.Add(part);
			}
			count++;
		}
		return count;
	}

	internal static void TdCanvasExplodeSelection(TdCanvas* c)
	{
		Canvas s = S(c);
		Explode(s.Db, s.Selection.Select(id => s.Db.Entities[id]));
		s.Selection.Clear();
		s.SelectionChanged();
	}

	internal static void TdCanvasExplodeProxyEntities(TdCanvas* c)
	{
		S(c).Console(Explode(S(c).Db, S(c).Db.Entities.Values.Where(e => e.Type == "PROXY")) + " proxy entities exploded");
	}

	/// <summary>
	/// Scales the selection about the origin.
	/// </summary>
	internal static void TdCanvasScaleEntities(TdCanvas* c, double factor)
	{
		Canvas s = S(c);
		foreach (TdDatabase.Entity e in s.Selection.Select(id => s.Db.Entities[id]))
		{
			e.Pts = e.Pts.Select(p => p.Select(v => v * factor).ToArray()).ToList();
			foreach (string key in new[] { "radius", "height" }.Where(e.Props.ContainsKey))
				e.Set(key, e.D(key) * factor);
		}
		s.Draw();
	}

	internal static void TdCanvasFlatten(TdCanvas* c)
	{
		foreach (double[] p in S(c).Db.Entities.Values.SelectMany(e => e.Pts))
			p[2] = 0;
		S(c).Draw();
	}

	internal static void TdCanvasMakeSingleColour(TdCanvas* c, byte r, byte g, byte b)
	{
		foreach (TdDatabase.Entity e in S(c).Db.Entities.Values)
			e.Colour = Rgb(r, g, b);
		S(c).Draw();
	}

	internal static void TdCanvasMakeSingleColourBackground(TdCanvas* c, byte r, byte g, byte b)
	{
		S(c).Background = Color.FromArgb(r, g, b);
		S(c).Draw();
	}

	/// <summary>
	/// Moves entities on missing layers to layer 0 and entities of missing blocks, or inserts of
	/// them, out of the drawing; reports what it found on the console.
	/// </summary>
	internal static void TdCanvasAuditDatabase(TdCanvas* c)
	{
		TdDatabase db = S(c).Db;
		int errors = 0;
		foreach (TdDatabase.Entity e in db.Entities.Values.ToList())
		{
			if (db.FindBlock(e.Block) == null || (e.Type == "INSERT" && db.FindBlock(e.Props["block"]) == null))
				db.Entities.Remove(e.Id);
			else if (db.FindLayer(e.Layer) == null)
				e.Layer = "0";
			else
				continue;
			errors++;
		}
		S(c).Console("Audit: " + errors + " errors found and fixed");
	}

	internal static void TdCanvasPurgeBlocks(TdCanvas* c)
	{
		TdDatabase db = S(c).Db;
		List<TdDatabase.Block> unused = db.Blocks.Where(b => b.Kind == "block" && !db.Entities.Values.Any(e => e.Type == "INSERT" && string.Equals(e.Props["block"], b.Name, StringComparison.OrdinalIgnoreCase))).ToList();
		foreach (TdDatabase.Block b in unused)
		{
			foreach (TdDatabase.Entity e in db.In(b.Name))
				db.Entities.Remove(e.Id);
			db.Blocks.Remove(b);
		}
		S(c).Console(unused.Count + " blocks purged");
	}

	internal static int TdCanvasBlockCount(TdCanvas* c)
	{
		return S(c).Db.Blocks.Count(b => b.Kind == "block" || b.Kind == "xref");
	}

	/// <summary>
	/// Asks the host for the printer and its media, and gives them to every layout.
	/// </summary>
	internal static void TdCanvasSetLayoutPlotSettings(TdCanvas* c)
	{
		Canvas s = S(c);
		TdDatabase.Block first = s.Db.Blocks.First(b => b.Kind == "layout");
		OdString device = default(OdString), media = default(OdString);
		NativeApi.AssignString(&device, first.Device);
		NativeApi.AssignString(&media, first.Media);
		s.Cb<ClPrinterSettings>(() => c->printerSettings)?.Invoke(&device, &media);
		foreach (TdDatabase.Block b in s.Db.Blocks.Where(b => b.Kind == "layout"))
		{
			b.Device = NativeApi.ReadString(&device);
			b.Media = NativeApi.ReadString(&media);
		}
		NativeApi.DestroyString(&device);
		NativeApi.DestroyString(&media);
	}
	#endregion
}
