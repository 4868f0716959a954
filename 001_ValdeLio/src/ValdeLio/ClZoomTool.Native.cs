/*
 * Connects a native zoom tool to a WinForms control. The internal constructor creates the tool on
 * a canvas's native object and this control's window, then installs managed callbacks for focus,
 * visibility, cursors, event pumping and text output. The message and console callbacks copy
 * native UTF-16 text into ClMessageArgs and raise Message or Console. caa deletes the native tool,
 * after which m_pZoom is null.
 */
using System.Runtime.InteropServices;

namespace ValdeLio
{
	public partial class ClZoomTool
	{
		/// <summary>
		/// Creates the canvas's native zoom tool for this control's window and hands it the
		/// callbacks, keeping each delegate referenced in its field while the native side may call it.
		/// </summary>
		internal unsafe ClZoomTool(TdCanvas* ctrl)
		{
			this.InitializeComponent();
			// Reading this.Handle creates the control's window if needed, so the native tool is
			// given a real window. ctrl is the canvas's native object, which the tool is created
			// against.
			this.m_pZoom = NativeApi.CreateZoomTool(ctrl, this.Handle);
			this.m_pZoom->captureFocusOnMouseMove = Marshal.GetFunctionPointerForDelegate(this.captureFocusOnMouseMoveDelegate = new ClZoomCaptureFocusOnMouseMove(this.captureFocusOnMouseMove));
			this.m_pZoom->hasParentAndIsVisible = Marshal.GetFunctionPointerForDelegate(this.hasParentAndIsVisibleDelegate = new ClZoomHasParentAndIsVisible(this.hasParentAndIsVisible));
			this.m_pZoom->setCursorPanHand = Marshal.GetFunctionPointerForDelegate(this.setCursorPanHandDelegate = new ClZoomSetCursorPanHand(this.setCursorPanHand));
			this.m_pZoom->setCursorCrossHair = Marshal.GetFunctionPointerForDelegate(this.setCursorCrossHairDelegate = new ClZoomSetCursorCrossHair(this.setCursorCrossHair));
			this.m_pZoom->setCursorWait = Marshal.GetFunctionPointerForDelegate(this.setCursorWaitDelegate = new ClZoomSetCursorWait(this.setCursorWait));
			this.m_pZoom->setCursorDefault = Marshal.GetFunctionPointerForDelegate(this.setCursorDefaultDelegate = new ClZoomSetCursorDefault(this.setCursorDefault));
			this.m_pZoom->sendMessage = Marshal.GetFunctionPointerForDelegate(this.sendMessageDelegate = new ClZoomSendMessage(this.sendMessage));
			this.m_pZoom->doEvents = Marshal.GetFunctionPointerForDelegate(this.doEventsDelegate = new ClZoomDoEvents(this.doEvents));
			this.m_pZoom->sendConsole = Marshal.GetFunctionPointerForDelegate(this.sendConsoleDelegate = new ClZoomSendConsole(this.sendConsole));
		}

		/// <summary>
		/// The zero-terminated native text is copied into a managed string before Message is
		/// raised, so handlers can keep it.
		/// </summary>
		protected unsafe void sendMessage(ushort* message)
		{
			ClMessageArgs clMessageArg = new ClMessageArgs();
			clMessageArg.message = new string((char*)message);
			this.raise_Message(this, clMessageArg);
		}

		protected unsafe void sendConsole(ushort* message)
		{
			ClMessageArgs clMessageArg = new ClMessageArgs();
			clMessageArg.message = new string((char*)message);
			this.raise_Console(this, clMessageArg);
		}

		/// <summary>
		/// Releases the native zoom tool once.
		/// </summary>
		private unsafe void caa()
		{
			// Setting m_pZoom to null after the delete is what makes any later call skip it.
			if (this.m_pZoom != null)
			{
				NativeApi.DeleteZoomTool(this.m_pZoom);
				this.m_pZoom = null;
			}
		}
	}
}
