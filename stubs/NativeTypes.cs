// Stand-in for the native CAD layer that 001_ValdeLio links in: the native types that the managed
// code points to. Each holds the id of its state, which the stand-in keeps in managed memory
// (TdCanvasHelper.cs, TdDatabase.cs), and the callback pointers that the managed code hands it.
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct TdCanvas
{
	internal int id;
	internal IntPtr hasParentAndIsVisible, selectionChanged, setCursorPanHand, setCursorCrossHair, setCursorWait, setCursorDefault,
		setupScrollBars, infoTipKeyPress, snapPausedOver, firstPointClicked, secondPointClicked, pointClicked, sendMessage,
		doEvents, sendConsole, populateOrigin, updateZoomFactor, hideSnapLabel, showSnapLabel, getTipInfoForEntity,
		addOnTheFlyGrips, snapCalc, snapCalcNear, findNearEntitiesForSnap, drawDynamics, gripSelected, middleButtonClicked,
		removeEntitiesFromSelection, addToUserSelection, chooseSingleEntityFromSelection, fixDynamicPos, canvasMouseMove,
		printerSettings, captureFocusOnMouseMove, viewportDisplayChanged;
}

[StructLayout(LayoutKind.Sequential)]
internal struct TdZoomTool
{
	internal int id;
	internal IntPtr captureFocusOnMouseMove, hasParentAndIsVisible, setCursorPanHand, setCursorCrossHair, setCursorWait,
		setCursorDefault, sendMessage, doEvents, sendConsole;
}

[StructLayout(LayoutKind.Sequential)]
internal struct TdDrawingServices
{
	internal int id;
}

/// <summary>
/// 48 bytes, the size that ClDrawing hands to Module1.delete.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct TdDrawing
{
	internal int canvas;
	internal IntPtr name;
	internal bool isLayout, recordIdsAndCalcExtents, returnNewEntityObjects, hatchBoundary, regionBoundary;
}

/// <summary>
/// An entity of a canvas's drawing; the typed entity pointers share its layout.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct TdEntity
{
	internal int canvas;
	internal int id;
	internal fixed char handle[17];
}

internal struct TdLine { internal TdEntity entity; }
internal struct TdCircle { internal TdEntity entity; }
internal struct TdArc { internal TdEntity entity; }
internal struct TdAttributeDefinition { internal TdEntity entity; }
internal struct TdViewport { internal TdEntity entity; }
internal struct TdWipeout { internal TdEntity entity; }

/// <summary>
/// A snap node or a grip.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct fd
{
	internal int entityId;
	internal int nodeId;
	internal double x, y, z;
	internal TdDrawableNode.NodeTypeTD nodeType;
	internal int colour;
	internal double angle;
	internal fixed char caption[32];
}

[StructLayout(LayoutKind.Sequential)]
public struct OdBinaryData
{
	internal IntPtr data;
	internal int length;
}

public static class TdDrawableNode
{
	public enum NodeTypeTD
	{
		kNone = 0,
		kEndPoint = 1,
		kMidPoint = 2,
		kCenter = 3,
		kNear = 4
	}
}

internal static class OdDb
{
	internal enum SaveType
	{
		kDwg,
		kDxf,
		kDxb
	}

	internal enum DwgVersion
	{
		vAC025, vAC026, vAC09, vAC10, vAC12, vAC13, vAC14, vAC15, vAC18, vAC21, vAC24, vAC27, vAC32
	}

	internal enum LineWeight
	{
		kLnWtByLayer = -1,
		kLnWtByLwDefault = -3
	}
}

internal static class OdRxRasterServices
{
	internal enum ImageType
	{
		kBMP,
		kPNG
	}
}
