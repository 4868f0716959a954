/*
 * Connects a native canvas to WinForms events. The constructor creates the native canvas on the
 * control's window and gives it a managed function pointer for each callback it can make. Each
 * callback copies the native arguments into an args object, raises the matching event, and then
 * writes back the fields that handlers may change: points, snap results, id lists, label and tip
 * settings, and printer names. Calls such as DeleteEntities and GetLayerList go the other way,
 * handing m_pCtrl to TdCanvasHelper functions. m_pCtrl is the state every method shares; it is set
 * in the constructor and set to null by ReleaseCanvas.
 */
namespace ValdeLio
{
  using System;
  using System.Collections.Generic;
  using System.Runtime.InteropServices;
  using System.Windows.Forms;
  using ValdeLio.Entities;

  public partial class ClCanvas
  {
    /// <summary>
    /// Creates the native canvas for the control's window and hands it every callback, keeping
    /// each delegate referenced in its field for as long as the native canvas may call it.
    /// </summary>
    public unsafe ClCanvas()
    {
      this.InitializeComponent();
      // The drawing services are shared by every canvas. Only the first canvas constructed creates
      // them, because the null check skips creation once they are set.
      if (ClDrawingServices.drawingServices == null)
        ClDrawingServices.drawingServices = NativeApi.CreateDrawingServices();
      // Reading this.Handle creates the control's window if it does not exist yet, so the native
      // canvas is bound to a real window from the start. The callback slots are filled only after
      // CreateCanvas returns.
      this.m_pCtrl = NativeApi.CreateCanvas(this.Handle);
      // Each line creates a delegate, stores it in its field and passes it to
      // GetFunctionPointerForDelegate, all in one expression. The function pointer alone does not
      // keep a delegate alive. Without the field, the collector could free a callback that the
      // native side still calls.
      this.m_pCtrl->hasParentAndIsVisible = Marshal.GetFunctionPointerForDelegate(this.hasParentAndIsVisibleDelegate = new ClHasParentAndIsVisible(this.hasParentAndIsVisible));
      this.m_pCtrl->selectionChanged = Marshal.GetFunctionPointerForDelegate(this.selectionChangedDelegate = new ClSelectionChanged(this.selectionChanged));
      this.m_pCtrl->setCursorPanHand = Marshal.GetFunctionPointerForDelegate(this.setCursorPanHandDelegate = new ClSetCursorPanHand(this.setCursorPanHand));
      this.m_pCtrl->setCursorCrossHair = Marshal.GetFunctionPointerForDelegate(this.setCursorCrossHairDelegate = new ClSetCursorCrossHair(this.setCursorCrossHair));
      this.m_pCtrl->setCursorWait = Marshal.GetFunctionPointerForDelegate(this.setCursorWaitDelegate = new ClSetCursorWait(this.setCursorWait));
      this.m_pCtrl->setCursorDefault = Marshal.GetFunctionPointerForDelegate(this.setCursorDefaultDelegate = new ClSetCursorDefault(this.setCursorDefault));
      this.m_pCtrl->setupScrollBars = Marshal.GetFunctionPointerForDelegate(this.setupScrollBarsDelegate = new ClSetupScrollBars(this.setupScrollBars));
      this.m_pCtrl->infoTipKeyPress = Marshal.GetFunctionPointerForDelegate(this.infoTipKeyPressDelegate = new ClInfoTipKeyPress(this.infoTipKeyPress));
      this.m_pCtrl->snapPausedOver = Marshal.GetFunctionPointerForDelegate(this.snapPausedOverDelegate = new ClSnapPausedOver(this.snapPausedOver));
      this.m_pCtrl->firstPointClicked = Marshal.GetFunctionPointerForDelegate(this.firstPointClickedDelegate = new ClFirstPointClicked(this.firstPointClicked));
      this.m_pCtrl->secondPointClicked = Marshal.GetFunctionPointerForDelegate(this.secondPointClickedDelegate = new ClSecondPointClicked(this.secondPointClicked));
      this.m_pCtrl->pointClicked = Marshal.GetFunctionPointerForDelegate(this.pointClickedDelegate = new ClPointClicked(this.pointClicked));
      this.m_pCtrl->sendMessage = Marshal.GetFunctionPointerForDelegate(this.sendMessageDelegate = new ClSendMessage(this.sendMessage));
      this.m_pCtrl->doEvents = Marshal.GetFunctionPointerForDelegate(this.doEventsDelegate = new ClDoEvents(this.doEvents));
      this.m_pCtrl->sendConsole = Marshal.GetFunctionPointerForDelegate(this.sendConsoleDelegate = new ClSendConsole(this.sendConsole));
      this.m_pCtrl->populateOrigin = Marshal.GetFunctionPointerForDelegate(this.populateOriginDelegate = new ClPopulateOrigin(this.populateOrigin));
      this.m_pCtrl->updateZoomFactor = Marshal.GetFunctionPointerForDelegate(this.updateZoomFactorDelegate = new ClUpdateZoomFactor(this.updateZoomFactor));
      this.m_pCtrl->hideSnapLabel = Marshal.GetFunctionPointerForDelegate(this.hideSnapLabelDelegate = new ClHideSnapLabel(this.hideSnapLabel));
      this.m_pCtrl->showSnapLabel = Marshal.GetFunctionPointerForDelegate(this.showSnapLabelDelegate = new ClShowSnapLabel(this.showSnapLabel));
      this.m_pCtrl->getTipInfoForEntity = Marshal.GetFunctionPointerForDelegate(this.getTipInfoForEntityDelegate = new ClGetTipInfoForEntity(this.getTipInfoForEntity));
      this.m_pCtrl->addOnTheFlyGrips = Marshal.GetFunctionPointerForDelegate(this.addOnTheFlyGripsDelegate = new ClAddOnTheFlyGrips(this.addOnTheFlyGrips));
      this.m_pCtrl->snapCalc = Marshal.GetFunctionPointerForDelegate(this.snapCalcDelegate = new ClSnapCalc(this.snapCalc));
      this.m_pCtrl->snapCalcNear = Marshal.GetFunctionPointerForDelegate(this.snapCalcNearDelegate = new ClSnapCalcNear(this.snapCalcNear));
      this.m_pCtrl->findNearEntitiesForSnap = Marshal.GetFunctionPointerForDelegate(this.findNearEntitiesForSnapDelegate = new ClFindNearEntitiesForSnap(this.findNearEntitiesForSnap));
      this.m_pCtrl->drawDynamics = Marshal.GetFunctionPointerForDelegate(this.drawDynamicsDelegate = new ClDrawDynamics(this.drawDynamics));
      this.m_pCtrl->gripSelected = Marshal.GetFunctionPointerForDelegate(this.gripSelectedDelegate = new ClGripSelected(this.gripSelected));
      this.m_pCtrl->middleButtonClicked = Marshal.GetFunctionPointerForDelegate(this.middleButtonClickedDelegate = new ClMiddleButtonClicked(this.middleButtonClicked));
      this.m_pCtrl->removeEntitiesFromSelection = Marshal.GetFunctionPointerForDelegate(this.removeEntitiesFromSelectionDelegate = new ClRemoveEntitiesFromSelection(this.removeEntitiesFromSelection));
      this.m_pCtrl->addToUserSelection = Marshal.GetFunctionPointerForDelegate(this.addToUserSelectionDelegate = new ClAddToUserSelection(this.addToUserSelection));
      this.m_pCtrl->chooseSingleEntityFromSelection = Marshal.GetFunctionPointerForDelegate(this.chooseSingleEntityFromSelectionDelegate = new ClChooseSingleEntityFromSelection(this.chooseSingleEntityFromSelection));
      this.m_pCtrl->fixDynamicPos = Marshal.GetFunctionPointerForDelegate(this.fixDynamicPosDelegate = new ClFixDynamicPos(this.fixDynamicPos));
      this.m_pCtrl->canvasMouseMove = Marshal.GetFunctionPointerForDelegate(this.canvasMouseMoveDelegate = new ClCanvasMouseMove(this.canvasMouseMove));
      this.m_pCtrl->printerSettings = Marshal.GetFunctionPointerForDelegate(this.printerSettingsDelegate = new ClPrinterSettings(this.printerSettings));
      this.m_pCtrl->captureFocusOnMouseMove = Marshal.GetFunctionPointerForDelegate(this.captureFocusOnMouseMoveDelegate = new ClCaptureFocusOnMouseMove(this.captureFocusOnMouseMove));
      this.m_pCtrl->viewportDisplayChanged = Marshal.GetFunctionPointerForDelegate(this.viewportDisplayChangedDelegate = new ClViewportDisplayChanged(this.viewportDisplayChanged));
    }

    /// <summary>
    /// m_pCtrl is set to null after the delete, so a second call finds null and does nothing.
    /// </summary>
    private unsafe void ReleaseCanvas()
    {
      if (this.m_pCtrl != null)
      {
        NativeApi.DeleteCanvas(this.m_pCtrl);
        this.m_pCtrl = null;
      }
    }

    /// <summary>
    /// The ids are copied into an array and pinned with fixed, so the collector cannot move the
    /// array while the native call reads it; the pointer is valid only inside the fixed statement.
    /// An empty list gives a zero-length array, for which fixed yields a null pointer, passed with
    /// a length of 0.
    /// </summary>
    public unsafe void DeleteEntities(List<int> ids, [MarshalAs(UnmanagedType.U1)] bool updateDisplay)
    {
      int[] array = ids.ToArray();
      fixed (int* pIds = array)
        TdCanvasHelper.TdCanvasDeleteEntities(this.m_pCtrl, pIds, array.Length, updateDisplay);
    }

    /// <summary>
    /// Hands out the drawing's layers; ReleaseLayerList frees the native list behind them.
    /// </summary>
    public unsafe List<ClLayer> GetLayerList()
    {
      List<ClLayer> layers = new List<ClLayer>();
      int count;
      // The native call writes count. info points at a run of count TdLayerInfo records in a row,
      // and the loop walks them by advancing the pointer.
      TdCanvasHelper.TdLayerInfo* info = TdCanvasHelper.TdCanvasGetLayerList(this.m_pCtrl, &count);
      // Each record's name, linetype and material are copied into managed strings, reading up to
      // the terminating zero. The r, g and b bytes become an opaque Color, and every ClLayer also
      // keeps m_pCtrl and the layer id.
      for (int i = 0; i < count; i++, info++)
        layers.Add(new ClLayer(this.m_pCtrl, info->id, new string(info->name), info->colourIndex, System.Drawing.Color.FromArgb(info->r, info->g, info->b), new string(info->linetype), info->frozen, info->off, info->locked, info->plottable, new string(info->material)));
      return layers;
    }

    #region Callbacks
    /// <summary>
    /// Copies a native snap record into a ClNode, including its caption as a managed string. A null
    /// pointer gives a null node, so handlers of the point, dynamics and mouse events must allow
    /// for a null snap.
    /// </summary>
    private static unsafe ClNode ToNode(fd* snap)
    {
      if (snap == null)
        return null;
      return new ClNode(snap->entityId, snap->nodeId, new ClPoint(snap->x, snap->y, snap->z), (int)snap->nodeType, new string(snap->caption), snap->colour, snap->angle);
    }

    /// <summary>
    /// Copies the native id list into a new managed list in the same order. The count is asked of
    /// the native list again on each pass.
    /// </summary>
    private static unsafe List<int> ReadIds(std.NativeRecord57* entities)
    {
      List<int> ids = new List<int>();
      for (int i = 0; i < NativeApi.IdListCount(entities); i++)
        ids.Add(NativeApi.IdListAt(entities, i));
      return ids;
    }

    /// <summary>
    /// Clearing first makes the native list end up exactly equal to ids. Ids a handler removed
    /// disappear, and an empty list leaves the native list empty.
    /// </summary>
    private static unsafe void WriteIds(std.NativeRecord57* entities, List<int> ids)
    {
      NativeApi.IdListClear(entities);
      foreach (int id in ids)
        NativeApi.IdListAdd(entities, id);
    }

    /// <summary>
    /// Wraps each selected entity, by index, through ClEntity.Create, which marks every wrapper as
    /// owned by its holder. Handlers therefore dispose of them, as the example does after reading
    /// Name and Handle. The selection count is read again on every pass.
    /// </summary>
    protected unsafe void selectionChanged(int useWorkingSet)
    {
      ClEntitiesArgs args = new ClEntitiesArgs();
      args.entities = new List<ClEntity>();
      for (int i = 0; i < TdCanvasHelper.TdCanvasSelectionCount(this.m_pCtrl); i++)
        args.entities.Add(ClEntity.Create(this.m_pCtrl, TdCanvasHelper.TdCanvasGetSelectedEntity(this.m_pCtrl, i)));
      raise_SelectionChanged(this, args);
    }

    /// <summary>
    /// The args carry one entity id and found is set to true. Nothing is written back, so the
    /// handlers' changes to args have no effect on the native side.
    /// </summary>
    protected unsafe void snapPausedOver(fd* snap)
    {
      ClSnapArgs args = new ClSnapArgs();
      args.caption = new string(snap->caption);
      args.entities.Add(snap->entityId);
      args.found = true;
      args.nodeType = (CNodeType)snap->nodeType;
      args.positionX = snap->x;
      args.positionY = snap->y;
      args.positionZ = snap->z;
      raise_SnapPausedOver(this, args);
    }

    /// <summary>
    /// x, y and z are in-out. Whatever args.point holds after the handlers run is written back
    /// through the pointers. A handler that sets the point to (10, 20, 0) therefore moves the first
    /// point the native side continues with.
    /// </summary>
    protected unsafe void firstPointClicked(double* x, double* y, double* z, fd* snap)
    {
      ClPointArgs args = new ClPointArgs(new ClPoint(*x, *y, *z), ToNode(snap));
      raise_FirstPointClicked(this, args);
      *x = args.point.X;
      *y = args.point.Y;
      *z = args.point.Z;
    }

    /// <summary>
    /// Only the end point is in-out. The start point arrives by value, so a handler can adjust
    /// where the second point lands but not the first.
    /// </summary>
    protected unsafe void secondPointClicked(double x1, double y1, double z1, double* x2, double* y2, double* z2, fd* snap)
    {
      Cl2PointArgs args = new Cl2PointArgs(new ClPoint(x1, y1, z1), new ClPoint(*x2, *y2, *z2), ToNode(snap));
      raise_SecondPointClicked(this, args);
      *x2 = args.endPoint.X;
      *y2 = args.endPoint.Y;
      *z2 = args.endPoint.Z;
    }

    /// <summary>
    /// The point and snap go out by value, and nothing comes back to the native side.
    /// </summary>
    protected unsafe void pointClicked(double x, double y, double z, fd* snap)
    {
      ClPointArgs args = new ClPointArgs(new ClPoint(x, y, z), ToNode(snap));
      raise_PointClicked(this, args);
    }

    /// <summary>
    /// message is a zero-terminated UTF-16 string. It is copied into a managed string before the
    /// event, so handlers may keep the text after the callback returns.
    /// </summary>
    protected unsafe void sendMessage(ushort* message)
    {
      ClMessageArgs args = new ClMessageArgs();
      args.message = new string((char*)message);
      raise_Message(this, args);
    }

    protected unsafe void sendConsole(ushort* message)
    {
      ClMessageArgs args = new ClMessageArgs();
      args.message = new string((char*)message);
      raise_Console(this, args);
    }

    /// <summary>
    /// The label position and visibility are read in and always written back, unchanged if no
    /// handler touched them. The native label data is replaced only when a handler sets
    /// args.labelData.
    /// </summary>
    protected unsafe void showSnapLabel(ushort* caption, int x, int y, [MarshalAs(UnmanagedType.U1)] bool hilightLabel, int* labelX, int* labelY, bool* showLabel, OdBinaryData* labelData)
    {
      ClSnapLabelArgs args = new ClSnapLabelArgs();
      args.caption = new string((char*)caption);
      args.mouseLocationX = x;
      args.mouseLocationY = y;
      args.hilightLabel = hilightLabel;
      args.labelPosX = *labelX;
      args.labelPosY = *labelY;
      args.showLabel = *showLabel;
      raise_ShowSnapLabel(this, args);
      *labelX = args.labelPosX;
      *labelY = args.labelPosY;
      *showLabel = args.showLabel;
      if (args.labelData != null)
        NativeApi.AssignBinaryData(labelData, args.labelData.ToArray());
    }

    /// <summary>
    /// Follows the same pattern as showSnapLabel. showTip is always written back, and tipData is
    /// written only when a handler supplied bytes.
    /// </summary>
    protected unsafe void getTipInfoForEntity(int entityId, bool* showTip, OdBinaryData* tipData)
    {
      ClInfoTipArgs args = new ClInfoTipArgs();
      args.entityId = entityId;
      args.showTip = *showTip;
      raise_GetTipInfoForEntity(this, args);
      *showTip = args.showTip;
      if (args.tipData != null)
        NativeApi.AssignBinaryData(tipData, args.tipData.ToArray());
    }

    /// <summary>
    /// Raises a snap event for the native entities and writes the snap that a handler found back.
    /// </summary>
    private unsafe bool RaiseSnap(Action<object, ClSnapArgs> raise, std.NativeRecord57* entities, OdString* caption, TdDrawableNode.NodeTypeTD* nodeType, double* positionX, double* positionY, double* positionZ)
    {
      ClSnapArgs args = new ClSnapArgs();
      args.entities = ReadIds(entities);
      args.positionX = *positionX;
      args.positionY = *positionY;
      args.positionZ = *positionZ;
      // A handler reports a snap by setting found and filling in caption, nodeType and the
      // position.
      raise(this, args);
      // When found is false, the native caption, node type and position keep their values, so
      // handlers that only read args leave the snap unchanged.
      if (args.found)
      {
        NativeApi.AssignString(caption, args.caption);
        *nodeType = (TdDrawableNode.NodeTypeTD)args.nodeType;
        *positionX = args.positionX;
        *positionY = args.positionY;
        *positionZ = args.positionZ;
      }
      // The return value tells the native caller whether any handler found a snap.
      return args.found;
    }

    /// <summary>
    /// Offers the entities to SnapCalc handlers. RaiseSnap reads their result back.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool snapCalc(std.NativeRecord57* entities, OdString* caption, TdDrawableNode.NodeTypeTD* nodeType, double* positionX, double* positionY, double* positionZ)
    {
      return RaiseSnap(raise_SnapCalc, entities, caption, nodeType, positionX, positionY, positionZ);
    }

    /// <summary>
    /// Works the same as snapCalc but raises SnapCalcNear.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool snapCalcNear(std.NativeRecord57* entities, OdString* caption, TdDrawableNode.NodeTypeTD* nodeType, double* positionX, double* positionY, double* positionZ)
    {
      return RaiseSnap(raise_SnapCalcNear, entities, caption, nodeType, positionX, positionY, positionZ);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    protected unsafe bool findNearEntitiesForSnap(std.NativeRecord57* entities, double tolerance, double cursorX, double cursorY, double cursorZ)
    {
      ClFindNearEntitiesArgs args = new ClFindNearEntitiesArgs();
      args.tolerance = tolerance;
      args.cursorX = cursorX;
      args.cursorY = cursorY;
      args.cursorZ = cursorZ;
      raise_FindNearEntitiesForSnap(this, args);
      // The native list is replaced only when a handler sets handled. Otherwise the list is left
      // as it was and false is returned.
      if (args.handled)
        WriteIds(entities, args.entities);
      return args.handled;
    }

    /// <summary>
    /// The cursor point and snap go out by value, and nothing is written back.
    /// </summary>
    protected unsafe void drawDynamics(double x, double y, double z, fd* snap)
    {
      ClDrawDynamicsArgs args = new ClDrawDynamicsArgs(new ClPoint(x, y, z), ToNode(snap));
      raise_DrawDynamics(this, args);
    }

    protected unsafe void gripSelected(std.NativeRecord53* selectedGrips)
    {
      ClGripSelectedArgs args = new ClGripSelectedArgs();
      args.grips = new List<ClNode>();
      // Each selected grip becomes a ClNode, in the order of the native list.
      for (int i = 0; i < NativeApi.GripListCount(selectedGrips); i++)
        args.grips.Add(ToNode(NativeApi.GripListAt(selectedGrips, i)));
      raise_GripSelected(this, args);
    }

    /// <summary>
    /// The ids left in args.entities after the handlers run are written back. A handler can
    /// therefore change which entities leave the selection. The native reason is cast to
    /// CSelectionReason, whose only named value is 0.
    /// </summary>
    protected unsafe void removeEntitiesFromSelection(std.NativeRecord57* entities, TdCanvasHelper.TdSelectionReason reason)
    {
      ClIdListWithReasonArgs args = new ClIdListWithReasonArgs();
      args.entities = ReadIds(entities);
      args.reason = (CSelectionReason)reason;
      raise_RemoveEntitiesFromSelection(this, args);
      WriteIds(entities, args.entities);
    }

    /// <summary>
    /// Handlers may edit the ids about to join the user selection. The edited list is always
    /// written back.
    /// </summary>
    protected unsafe void addToUserSelection(std.NativeRecord57* entities)
    {
      ClIdListArgs args = new ClIdListArgs();
      args.entities = ReadIds(entities);
      raise_AddToUserSelection(this, args);
      WriteIds(entities, args.entities);
    }

    /// <summary>
    /// Handlers can narrow the candidate ids, for example to a single one. The list is written back
    /// as they leave it, and an empty list empties the native one.
    /// </summary>
    protected unsafe void chooseSingleEntityFromSelection(std.NativeRecord57* entities)
    {
      ClIdListArgs args = new ClIdListArgs();
      args.entities = ReadIds(entities);
      raise_ChooseSingleEntityFromSelection(this, args);
      WriteIds(entities, args.entities);
    }

    protected unsafe void canvasMouseMove(int button, [MarshalAs(UnmanagedType.U1)] bool shift, [MarshalAs(UnmanagedType.U1)] bool control, double x, double y, double z, fd* snap)
    {
      ClMouseArgs args = new ClMouseArgs();
      // button is cast directly to MouseButtons, so the native side must pass WinForms flag
      // values; for example, 0x100000 is the left button.
      args.button = (MouseButtons)button;
      args.shift = shift;
      args.control = control;
      args.positionX = x;
      args.positionY = y;
      args.positionZ = z;
      args.snap = ToNode(snap);
      raise_CanvasMouseMove(this, args);
    }

    /// <summary>
    /// Both names are read from the native OdStrings and offered to handlers. They are always
    /// assigned back, so names a handler did not change are written back as they were read.
    /// </summary>
    protected unsafe void printerSettings(OdString* deviceName, OdString* mediaName)
    {
      ClPrinterArgs args = new ClPrinterArgs(NativeApi.ReadString(deviceName), NativeApi.ReadString(mediaName));
      raise_PrinterSettings(this, args);
      NativeApi.AssignString(deviceName, args.deviceName);
      NativeApi.AssignString(mediaName, args.mediaName);
    }
    #endregion
  }
}
