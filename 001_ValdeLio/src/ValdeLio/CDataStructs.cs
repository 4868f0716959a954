/*
 * Declares the delegate signatures for callbacks that pass canvas input, snapping, selection,
 * grips, cursor changes, console text and viewport or zoom updates. Pointer parameters mean the
 * callee works on the caller's memory rather than on copies: double* coordinates can be
 * overwritten in place, while by-value doubles are read-only copies. Native record pointers refer
 * to the opaque fixed-size structs declared in the std namespace. Each delegate that takes a
 * pointer must be declared unsafe.
 */
using System.Runtime.InteropServices;

namespace ValdeLio
{
    internal delegate void ClAddOnTheFlyGrips();

    /// <summary>
    /// entities is the address of a 16-byte NativeRecord57, so the handler sees the caller's record
    /// itself.
    /// </summary>
    internal unsafe delegate void ClAddToUserSelection(std.NativeRecord57* entities);

    /// <summary>
    /// button holds the MouseButtons value; the position is in drawing coordinates and snap is
    /// null when nothing was snapped.
    /// </summary>
    internal unsafe delegate void ClCanvasMouseMove(int button, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool control, double x, double y, double z, fd* snap);

    /// <summary>
    /// U1 makes the returned bool cross the native boundary as one byte instead of the four-byte
    /// value used by default bool marshalling.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal delegate bool ClCaptureFocusOnMouseMove();

    internal unsafe delegate void ClChooseSingleEntityFromSelection(std.NativeRecord57* entities);

    internal delegate void ClDoEvents();

    internal unsafe delegate void ClDrawDynamics(double x, double y, double z, fd* snap);

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe delegate bool ClFindNearEntitiesForSnap(std.NativeRecord57* entities, double tolerance, double cursorX, double cursorY, double cursorZ);

    /// <summary>
    /// Unlike ClPointClicked, the coordinates come in as pointers, so the handler can read the
    /// clicked point and replace it in place.
    /// </summary>
    internal unsafe delegate void ClFirstPointClicked(double* x, double* y, double* z, fd* snap);

    internal unsafe delegate void ClFixDynamicPos(double* positionX, double* positionY, double* positionZ);

    /// <summary>
    /// bool* points straight at a one-byte C# bool and is not marshalled, unlike the parameters
    /// annotated with U1 elsewhere.
    /// </summary>
    internal unsafe delegate void ClGetTipInfoForEntity(int entityId, bool* showTip, OdBinaryData* tipData);

    internal unsafe delegate void ClGripSelected(std.NativeRecord53* selectedGrips);

    [return: MarshalAs(UnmanagedType.U1)]
    internal delegate bool ClHasParentAndIsVisible();

    internal delegate void ClHideSnapLabel();

    internal delegate void ClInfoTipKeyPress(int character);

    internal delegate void ClMiddleButtonClicked(int x, int y);

    internal unsafe delegate void ClPointClicked(double x, double y, double z, fd* snap);

    internal delegate void ClPopulateOrigin();

    internal unsafe delegate void ClPrinterSettings(OdString* deviceName, OdString* mediaName);

    internal unsafe delegate void ClRemoveEntitiesFromSelection(std.NativeRecord57* entities, TdCanvasHelper.TdSelectionReason reason);

    /// <summary>
    /// The first point comes by value and the second through pointers, so only the second point can
    /// be changed by the handler.
    /// </summary>
    internal unsafe delegate void ClSecondPointClicked(double x1, double y1, double z1, double* x2, double* y2, double* z2, fd* snap);

    internal delegate void ClSelectionChanged(int useWorkingSet);

    /// <summary>
    /// message points at 16-bit character units and no length is passed, so the handler has to find
    /// the end of the text from the buffer itself.
    /// </summary>
    internal unsafe delegate void ClSendConsole(ushort* message);

    internal unsafe delegate void ClSendMessage(ushort* message);

    internal delegate void ClSetCursorCrossHair();

    internal delegate void ClSetCursorDefault();

    internal delegate void ClSetCursorPanHand();

    internal delegate void ClSetCursorWait();

    internal delegate void ClSetupScrollBars();

    /// <summary>
    /// caption, x, y and hilightLabel are inputs, and labelX, labelY, showLabel and labelData are
    /// pointers the handler can write through.
    /// </summary>
    internal unsafe delegate void ClShowSnapLabel(ushort* caption, int x, int y, [MarshalAs(UnmanagedType.U1)] bool hilightLabel, int* labelX, int* labelY, bool* showLabel, OdBinaryData* labelData);

    /// <summary>
    /// ClSnapCalcNear below has an identical signature, and both let the handler write a position
    /// back through the three double pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe delegate bool ClSnapCalc(std.NativeRecord57* entities, OdString* caption, TdDrawableNode.NodeTypeTD* nodeType, double* positionX, double* positionY, double* positionZ);

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe delegate bool ClSnapCalcNear(std.NativeRecord57* entities, OdString* caption, TdDrawableNode.NodeTypeTD* nodeType, double* positionX, double* positionY, double* positionZ);

    internal unsafe delegate void ClSnapPausedOver(fd* snap);

    internal delegate void ClUpdateZoomFactor();

    internal delegate void ClViewportDisplayChanged(int viewportID, [MarshalAs(UnmanagedType.U1)] bool zoomToExtents, double viewX, double viewY, double scale);

    [return: MarshalAs(UnmanagedType.U1)]
    internal delegate bool ClZoomCaptureFocusOnMouseMove();

    internal delegate void ClZoomDoEvents();

    [return: MarshalAs(UnmanagedType.U1)]
    internal delegate bool ClZoomHasParentAndIsVisible();

    internal unsafe delegate void ClZoomSendConsole(ushort* message);

    internal unsafe delegate void ClZoomSendMessage(ushort* message);

    internal delegate void ClZoomSetCursorCrossHair();

    internal delegate void ClZoomSetCursorDefault();

    internal delegate void ClZoomSetCursorPanHand();

    internal delegate void ClZoomSetCursorWait();
}
