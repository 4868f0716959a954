// Stand-in for the native CAD layer: the native zoom tool, an overview of a canvas's drawing in a
// window of its own, with the rectangle of the canvas's view on it. It draws nothing.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ValdeLio;

public static unsafe partial class TdCanvasHelper
{
	internal class ZoomTool
	{
		internal TdZoomTool* Native;
		internal Control Window;
		internal Canvas Canvas;
		internal View View = new View();
		internal double[] Rect;

		internal void Draw()
		{
			if (Call<ClZoomHasParentAndIsVisible>(Native->hasParentAndIsVisible)?.Invoke() != false)
				Window.Invalidate();
		}

		internal void Message(string text, bool console)
		{
			fixed (char* p = text)
			{
				if (console)
					Call<ClZoomSendConsole>(Native->sendConsole)?.Invoke((ushort*)p);
				else
					Call<ClZoomSendMessage>(Native->sendMessage)?.Invoke((ushort*)p);
			}
		}

		/// <summary>
		/// A click or a drag with the left button centres the canvas's view on the point.
		/// </summary>
		internal void Mouse(MouseEventArgs e, bool down)
		{
			if (Native == null)
				return;
			if (!down && Call<ClZoomCaptureFocusOnMouseMove>(Native->captureFocusOnMouseMove)?.Invoke() == true)
				Window.Focus();
			if (e.Button != MouseButtons.Left)
			{
				Call<ClZoomSetCursorCrossHair>(Native->setCursorCrossHair)?.Invoke();
				return;
			}
			Call<ClZoomSetCursorPanHand>(Native->setCursorPanHand)?.Invoke();
			double[] p = View.World(Window, e.Location);
			View v = Canvas.View.Copy();
			v.X = p[0];
			v.Y = p[1];
			Canvas.SetView(v, true);
			Module1.bpf(Native, true);
		}
	}

	static readonly Dictionary<int, ZoomTool> zoomTools = new Dictionary<int, ZoomTool>();

	internal static ZoomTool Z(TdZoomTool* z)
	{
		return zoomTools[z->id];
	}

	internal static TdZoomTool* CreateZoomTool(TdCanvas* c, IntPtr window)
	{
		TdZoomTool* native = (TdZoomTool*)Marshal.AllocHGlobal(sizeof(TdZoomTool));
		*native = new TdZoomTool { id = ++lastId };
		ZoomTool z = new ZoomTool { Native = native, Window = Control.FromHandle(window), Canvas = S(c) };
		zoomTools[native->id] = z;
		z.Window.MouseMove += (s, e) => z.Mouse(e, false);
		z.Window.MouseDown += (s, e) => z.Mouse(e, true);
		z.Window.MouseLeave += (s, e) => Call<ClZoomSetCursorDefault>(z.Native == null ? IntPtr.Zero : z.Native->setCursorDefault)?.Invoke();
		return native;
	}

	internal static void DeleteZoomTool(TdZoomTool* native)
	{
		Z(native).Native = null;
		zoomTools.Remove(native->id);
		Marshal.FreeHGlobal((IntPtr)native);
	}
}
