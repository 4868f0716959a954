/*
 * A Windows Forms control that sends zoom commands to a native zoom object through Module1 calls.
 * Through its protected request methods it also turns cursor, message, console, focus and
 * visibility requests into .NET events. Each request method builds its event args and raises the
 * matching event; for the two boolean queries it then reads back the answer, which a handler may
 * have changed. Handlers are added and removed under a lock on the instance, and raising an event
 * does nothing when no handler is attached. Disposal calls caa() on both the managed and the
 * finalizer path before the base Control disposal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValdeLio
{
	public partial class ClZoomTool : System.Windows.Forms.Control
	{
		private ClZoomCaptureFocusOnMouseMove captureFocusOnMouseMoveDelegate;

		private ClZoomHasParentAndIsVisible hasParentAndIsVisibleDelegate;

		private ClZoomSetCursorPanHand setCursorPanHandDelegate;

		private ClZoomSetCursorCrossHair setCursorCrossHairDelegate;

		private ClZoomSetCursorWait setCursorWaitDelegate;

		private ClZoomSetCursorDefault setCursorDefaultDelegate;

		private ClZoomSendMessage sendMessageDelegate;

		private ClZoomDoEvents doEventsDelegate;

		private ClZoomSendConsole sendConsoleDelegate;

		private EventHandler<ClMessageArgs> messageHandler;

		private EventHandler doEventsHandler;

		private EventHandler<ClMessageArgs> consoleHandler;

		private EventHandler<ClCursorArgs> setCursorHandler;

		private EventHandler<ClBooleanArgs> captureFocusOnMouseMoveHandler;

		private EventHandler<ClBooleanArgs> hasParentAndIsVisibleHandler;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Native zoom object that every zoom command passes to Module1.
		/// </summary>
		private unsafe TdZoomTool* m_pZoom;

		public event EventHandler<ClMessageArgs> Message
		{
			// The synchronized add and remove lock the instance. Delegate.Combine builds a new
			// delegate and replaces the field, so without the lock two concurrent subscriptions
			// could lose one of the handlers; the same holds for every event below.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				messageHandler = (EventHandler<ClMessageArgs>)Delegate.Combine(messageHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				messageHandler = (EventHandler<ClMessageArgs>)Delegate.Remove(messageHandler, value);
			}
		}

		protected void raise_Message(object value0, ClMessageArgs value1)
		{
			// The null-conditional call does nothing when no one has subscribed; every raise_
			// method below behaves the same way.
			messageHandler?.Invoke(value0, value1);
		}

		public event EventHandler DoEvents
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				doEventsHandler = (EventHandler)Delegate.Combine(doEventsHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				doEventsHandler = (EventHandler)Delegate.Remove(doEventsHandler, value);
			}
		}

		protected void raise_DoEvents(object value0, EventArgs value1)
		{
			doEventsHandler?.Invoke(value0, value1);
		}

		public event EventHandler<ClMessageArgs> Console
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				consoleHandler = (EventHandler<ClMessageArgs>)Delegate.Combine(consoleHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				consoleHandler = (EventHandler<ClMessageArgs>)Delegate.Remove(consoleHandler, value);
			}
		}

		protected void raise_Console(object value0, ClMessageArgs value1)
		{
			consoleHandler?.Invoke(value0, value1);
		}

		public event EventHandler<ClCursorArgs> SetCursor
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				setCursorHandler = (EventHandler<ClCursorArgs>)Delegate.Combine(setCursorHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				setCursorHandler = (EventHandler<ClCursorArgs>)Delegate.Remove(setCursorHandler, value);
			}
		}

		protected void raise_SetCursor(object value0, ClCursorArgs value1)
		{
			setCursorHandler?.Invoke(value0, value1);
		}

		public event EventHandler<ClBooleanArgs> CaptureFocusOnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				captureFocusOnMouseMoveHandler = (EventHandler<ClBooleanArgs>)Delegate.Combine(captureFocusOnMouseMoveHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				captureFocusOnMouseMoveHandler = (EventHandler<ClBooleanArgs>)Delegate.Remove(captureFocusOnMouseMoveHandler, value);
			}
		}

		protected void raise_CaptureFocusOnMouseMove(object value0, ClBooleanArgs value1)
		{
			captureFocusOnMouseMoveHandler?.Invoke(value0, value1);
		}

		public event EventHandler<ClBooleanArgs> HasParentAndIsVisible
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				hasParentAndIsVisibleHandler = (EventHandler<ClBooleanArgs>)Delegate.Combine(hasParentAndIsVisibleHandler, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				hasParentAndIsVisibleHandler = (EventHandler<ClBooleanArgs>)Delegate.Remove(hasParentAndIsVisibleHandler, value);
			}
		}

		protected void raise_HasParentAndIsVisible(object value0, ClBooleanArgs value1)
		{
			hasParentAndIsVisibleHandler?.Invoke(value0, value1);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected bool captureFocusOnMouseMove()
		{
			// The answer starts as true, so with no handler the method reports true; a handler can
			// change it to false.
			ClBooleanArgs cLBooleanArg = new ClBooleanArgs();
			cLBooleanArg.answer = true;
			this.raise_CaptureFocusOnMouseMove(this, cLBooleanArg);
			return cLBooleanArg.answer;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		protected bool hasParentAndIsVisible()
		{
			// Handlers can only veto: the result stays false when the control has no parent or is
			// hidden, whatever a handler answers. For example, with Parent set and Visible true, a
			// handler answering false makes the result false.
			bool flag = Parent != null && Visible;
			ClBooleanArgs cLBooleanArg = new ClBooleanArgs();
			cLBooleanArg.answer = flag;
			this.raise_HasParentAndIsVisible(this, cLBooleanArg);
			flag = (!cLBooleanArg.answer ? false : flag);
			return flag;
		}

		protected void doEvents()
		{
			// Raises DoEvents with empty args; any work it causes is up to the subscribed handler.
			EventArgs eventArg = new EventArgs();
			this.raise_DoEvents(this, eventArg);
		}

		protected void setCursorPanHand()
		{
			// The four cursor methods differ only in the CCurType they send through the single
			// SetCursor event.
			ClCursorArgs clCursorArg = new ClCursorArgs();
			clCursorArg.cursor = CCurType.cPanHand;
			this.raise_SetCursor(this, clCursorArg);
		}

		protected void setCursorCrossHair()
		{
			ClCursorArgs clCursorArg = new ClCursorArgs();
			clCursorArg.cursor = CCurType.cCrossHair;
			this.raise_SetCursor(this, clCursorArg);
		}

		protected void setCursorWait()
		{
			ClCursorArgs clCursorArg = new ClCursorArgs();
			clCursorArg.cursor = CCurType.cWait;
			this.raise_SetCursor(this, clCursorArg);
		}

		protected void setCursorDefault()
		{
			ClCursorArgs clCursorArg = new ClCursorArgs();
			clCursorArg.cursor = CCurType.cDefault;
			this.raise_SetCursor(this, clCursorArg);
		}

		public unsafe void ZoomExtents()
		{
			// Runs three native steps in this order: bpg, then bpf with true, then bpe.
			// UpdateToExtents runs only the last of these.
			Module1.bpg(this.m_pZoom);
			Module1.bpf(this.m_pZoom, true);
			Module1.bpe(this.m_pZoom);
		}

		public unsafe void UpdateToExtents()
		{
			Module1.bpe(this.m_pZoom);
		}

		public unsafe void ZoomWindow()
		{
			Module1.bpd(this.m_pZoom);
		}

		public unsafe void Regen()
		{
			Module1.bpc(this.m_pZoom);
		}

		public unsafe void SizeWindow()
		{
			Module1.bpb(this.m_pZoom);
		}

		/// <summary>
		/// Disposes the container when there is one, then calls caa(); this is the managed half of
		/// disposal.
		/// </summary>
		private void ReleaseManagedResources()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
			this.caa();
		}

		private void InitializeComponent()
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The return inside try skips the finalizer path below, while finally still runs
			// base.Dispose(true). As a result, caa() is reached only once, through
			// ReleaseManagedResources.
			if (disposing)
			{
				try
				{
					this.ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			// Finalizer path: components is not touched; only caa() runs, then
			// base.Dispose(false).
			try
			{
				this.caa();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
}
