namespace ValdeLio
{
  using System;
  using System.Collections.Generic;
  using System.Drawing.Printing;
  using System.Runtime.InteropServices;
  using System.Timers;
  using System.Windows.Forms;

  public partial class ClCanvas : Control
  {
    private unsafe TdCanvas* m_pCtrl;

    #region Callback Functionality

    /// <summary>
    /// For all callback methods, make sure they are protected otherwise the callback setting statements will not compile.
    /// </summary>
    private ClHasParentAndIsVisible hasParentAndIsVisibleDelegate;


    [return: MarshalAs(UnmanagedType.U1)]
    protected bool hasParentAndIsVisible()
    {
      bool result = (this.Parent != null && this.Visible == true) ? true : false;
      ClBooleanArgs args = new ClBooleanArgs();
      args.answer = result;
      raise_HasParentAndIsVisible(this, args);
      result = args.answer ? result : false;
      return result;
    }


    private ClSelectionChanged selectionChangedDelegate;


    private ClSetCursorPanHand setCursorPanHandDelegate;


    private ClSetCursorCrossHair setCursorCrossHairDelegate;


    private ClSetCursorWait setCursorWaitDelegate;


    private ClSetCursorDefault setCursorDefaultDelegate;


    private ClSetupScrollBars setupScrollBarsDelegate;


    private ClInfoTipKeyPress infoTipKeyPressDelegate;


    private ClSnapPausedOver snapPausedOverDelegate;


    private ClFirstPointClicked firstPointClickedDelegate;


    private ClSecondPointClicked secondPointClickedDelegate;


    private ClPointClicked pointClickedDelegate;


    /// <summary>
    /// Method to allow the control to send direct messages
    /// </summary>
    private ClSendMessage sendMessageDelegate;


    /// <summary>
    /// Method to allow the control to mimic Application.DoEvents
    /// </summary>
    private ClDoEvents doEventsDelegate;


    /// <summary>
    /// Method to allow the control to send messages to the console
    /// </summary>
    private ClSendConsole sendConsoleDelegate;


    /// <summary>
    /// Method to create a 'clone' of the Origin output and fix.
    /// </summary>
    private ClPopulateOrigin populateOriginDelegate;


    /// <summary>
    /// Method to update the zoom in the main form
    /// </summary>
    private ClUpdateZoomFactor updateZoomFactorDelegate;


    private ClHideSnapLabel hideSnapLabelDelegate;


    private ClShowSnapLabel showSnapLabelDelegate;


    private ClGetTipInfoForEntity getTipInfoForEntityDelegate;


    /// <summary>
    /// An attempt to optimize rendering by subanalyzing what can be quickly regened on-the-fly.
    /// </summary>
    private ClAddOnTheFlyGrips addOnTheFlyGripsDelegate;


    private ClSnapCalc snapCalcDelegate;


    private ClSnapCalcNear snapCalcNearDelegate;


    private ClFindNearEntitiesForSnap findNearEntitiesForSnapDelegate;


    /// <summary>
    /// Draw a single dynamic element
    /// </summary>
    private ClDrawDynamics drawDynamicsDelegate;


    private ClGripSelected gripSelectedDelegate;


    private ClMiddleButtonClicked middleButtonClickedDelegate;


    private ClRemoveEntitiesFromSelection removeEntitiesFromSelectionDelegate;


    private ClAddToUserSelection addToUserSelectionDelegate;


    private ClChooseSingleEntityFromSelection chooseSingleEntityFromSelectionDelegate;


    private ClFixDynamicPos fixDynamicPosDelegate;


    private ClCanvasMouseMove canvasMouseMoveDelegate;


    private ClPrinterSettings printerSettingsDelegate;


    private ClCaptureFocusOnMouseMove captureFocusOnMouseMoveDelegate;
    private ClViewportDisplayChanged viewportDisplayChangedDelegate;
    # endregion

    #region Event Handlers to CallBack Members

    /// <summary>
    /// <code>MessageEvent</code> in <code>ClCanvas</code> is triggered when a message
    /// is to be sent to the <code>MainForm</code> to display some message in
    /// a status/log line.
    /// </summary>
    public event EventHandler<ClMessageArgs> Message;
    protected void raise_Message(Object value0, ClMessageArgs value1)
    {
      if (this.Message != null)
        this.Message(value0, value1);
    }


    /// <summary>
    /// Method to allow the control to mimic Application.DoEvents
    /// </summary>
    public event EventHandler DoEvents;
    protected void raise_DoEvents(Object value0, EventArgs value1)
    {
      if (this.DoEvents != null)
        this.DoEvents(value0, value1);
    }
    protected void doEvents()
    {
      EventArgs args = new EventArgs();
      raise_DoEvents(this, args);
    }


    /// <summary>
    /// Method to allow the control to send messages to the console
    /// </summary>
    public event EventHandler<ClMessageArgs> Console;
    protected void raise_Console(Object value0, ClMessageArgs value1)
    {
      if (this.Console != null)
        this.Console(value0, value1);
    }


    public event EventHandler<ClEntitiesArgs> SelectionChanged;
    protected void raise_SelectionChanged(Object value0, ClEntitiesArgs value1)
    {
      if (this.SelectionChanged != null)
        this.SelectionChanged(value0, value1);
    }


    /// <summary>
    /// Callback to the full snap code, for callback from pause position
    /// </summary>
    public event EventHandler<ClSnapArgs> SnapPausedOver;
    protected void raise_SnapPausedOver(object value0, ClSnapArgs value1)
    {
      if (this.SnapPausedOver != null)
        this.SnapPausedOver(value0, value1);
    }


    public event EventHandler<ClPointArgs> FirstPointClicked;
    protected void raise_FirstPointClicked(object value0, ClPointArgs value1)
    {
      if (this.FirstPointClicked != null)
        this.FirstPointClicked(value0, value1);
    }


    public event EventHandler<Cl2PointArgs> SecondPointClicked;
    protected void raise_SecondPointClicked(object value0, Cl2PointArgs value1)
    {
      if (this.SecondPointClicked != null)
        this.SecondPointClicked(value0, value1);
    }


    public event EventHandler<ClPointArgs> PointClicked;
    protected void raise_PointClicked(object value0, ClPointArgs value1)
    {
      if (this.PointClicked != null)
        this.PointClicked(value0, value1);
    }


    /// <summary>
    /// Callback to set the cursor
    /// </summary>
    public event EventHandler<ClCursorArgs> SetCursor;
    protected void raise_SetCursor(object value0, ClCursorArgs value1)
    {
      if (this.SetCursor != null)
        this.SetCursor(value0, value1);
    }
    protected void setCursorPanHand()
    {
      ClCursorArgs args = new ClCursorArgs();
      args.cursor = CCurType.cPanHand;
      raise_SetCursor(this, args);
    }
    protected void setCursorCrossHair()
    {
      ClCursorArgs args = new ClCursorArgs();
      args.cursor = CCurType.cCrossHair;
      raise_SetCursor(this, args);
    }
    protected void setCursorWait()
    {
      ClCursorArgs args = new ClCursorArgs();
      args.cursor = CCurType.cWait;
      raise_SetCursor(this, args);
    }
    protected void setCursorDefault()
    {
      ClCursorArgs args = new ClCursorArgs();
      args.cursor = CCurType.cDefault;
      raise_SetCursor(this, args);
    }


    public event EventHandler SetupScrollBars;
    protected void raise_SetupScrollBars(object value0, EventArgs value1)
    {
      if (this.SetupScrollBars != null)
        this.SetupScrollBars(value0, value1);
    }
    protected void setupScrollBars()
    {
      EventArgs args = new EventArgs();
      raise_SetupScrollBars(this, args);
    }


    public event EventHandler<ClKeyArgs> InfoTipKeyPress;
    protected void raise_InfoTipKeyPress(object value0, ClKeyArgs value1)
    {
      if (this.InfoTipKeyPress != null)
        this.InfoTipKeyPress(value0, value1);
    }
    protected void infoTipKeyPress(int character)
    {
      ClKeyArgs args = new ClKeyArgs();
      args.character = character;
      raise_InfoTipKeyPress(this, args);
    }


    public event EventHandler HideSnapLabel;
    protected void raise_HideSnapLabel(object value0, EventArgs value1)
    {
      if (HideSnapLabel != null)
        HideSnapLabel(value0, value1);
    }
    protected void hideSnapLabel()
    {
      EventArgs args = new EventArgs();
      raise_HideSnapLabel(this, args);
    }


    public event EventHandler<ClSnapLabelArgs> ShowSnapLabel;
    protected void raise_ShowSnapLabel(object value0, ClSnapLabelArgs value1)
    {
      if (this.ShowSnapLabel != null)
        this.ShowSnapLabel(value0, value1);
    }


    /// <summary>
    /// Information tip for an entity to be returned by C++
    /// </summary>
    public event EventHandler<ClInfoTipArgs> GetTipInfoForEntity;
    protected void raise_GetTipInfoForEntity(object value0, ClInfoTipArgs value1)
    {
      if (this.GetTipInfoForEntity != null)
        this.GetTipInfoForEntity(value0, value1);
    }


    /// <summary>
    /// An attempt to optimize rendering by subanalyzing what can be quickly regened on-the-fly.
    /// </summary>
    public event EventHandler AddOnTheFlyGrips;
    protected void raise_AddOnTheFlyGrips(object value0, EventArgs value1)
    {
      if (this.AddOnTheFlyGrips != null)
        this.AddOnTheFlyGrips(value0, value1);
    }
    protected void addOnTheFlyGrips()
    {
      EventArgs args = new EventArgs();
      raise_AddOnTheFlyGrips(this, args);
    }


    public event EventHandler<ClSnapArgs> SnapCalc;
    protected void raise_SnapCalc(Object value0, ClSnapArgs value1)
    {
      if (this.SnapCalc != null)
        this.SnapCalc(value0, value1);
    }


    public event EventHandler<ClSnapArgs> SnapCalcNear;
    protected void raise_SnapCalcNear(object value0, ClSnapArgs value1)
    {
      if (this.SnapCalcNear != null)
        this.SnapCalcNear(value0, value1);
    }


    public event EventHandler<ClFindNearEntitiesArgs> FindNearEntitiesForSnap;
    protected void raise_FindNearEntitiesForSnap(object value0, ClFindNearEntitiesArgs value1)
    {
      if (this.FindNearEntitiesForSnap != null)
        this.FindNearEntitiesForSnap(value0, value1);
    }


    public event EventHandler<ClDrawDynamicsArgs> DrawDynamics;
    protected void raise_DrawDynamics(Object value0, ClDrawDynamicsArgs value1)
    {
      if (this.DrawDynamics != null)
        this.DrawDynamics(value0, value1);
    }


    /// <summary>
    /// Method to create a 'clone' of the Origin output and fix.
    /// </summary>
    public event EventHandler<ClDynamicObjectArgs> PopulateOrigin;
    protected void raise_PopulateOrigin(Object value0, ClDynamicObjectArgs value1)
    {
      if (this.PopulateOrigin != null)
        this.PopulateOrigin(value0, value1);
    }
    protected unsafe void populateOrigin()
    {
      ClDynamicObjectArgs args = new ClDynamicObjectArgs(new ClDynamic(this.m_pCtrl, ClDynamic.dType.Origin));
      raise_PopulateOrigin(this, args);
    }


    public event EventHandler UpdateZoomFactor;
    protected void raise_UpdateZoomFactor(Object value0, EventArgs value1)
    {
      if (this.UpdateZoomFactor != null)
        this.UpdateZoomFactor(value0, value1);
    }
    protected void updateZoomFactor()
    {
      EventArgs args = new EventArgs();
      raise_UpdateZoomFactor(this, args);
    }


    public event EventHandler<ClGripSelectedArgs> GripSelected;
    protected void raise_GripSelected(Object value0, ClGripSelectedArgs value1)
    {
      if (this.GripSelected != null)
        this.GripSelected(value0, value1);
    }


    public event EventHandler<ClPointArgs> MiddleButtonClicked;
    protected void raise_MiddleButtonClicked(Object value0, ClPointArgs value1)
    {
      if (this.MiddleButtonClicked != null)
        this.MiddleButtonClicked(value0, value1);
    }
    protected void middleButtonClicked(int x, int y)
    {
      ClPointArgs args = new ClPointArgs(new ClPoint(x, y), null);
      raise_MiddleButtonClicked(this, args);
    }
    
    public event EventHandler<ClIdListWithReasonArgs> RemoveEntitiesFromSelection;
    protected void raise_RemoveEntitiesFromSelection(Object value0, ClIdListWithReasonArgs value1)
    {
      if (this.RemoveEntitiesFromSelection != null)
        this.RemoveEntitiesFromSelection(value0, value1);
    }


    public event EventHandler<ClIdListArgs> AddToUserSelection;
    protected void raise_AddToUserSelection(Object value0, ClIdListArgs value1)
    {
      if (this.AddToUserSelection != null)
        this.AddToUserSelection(value0, value1);
    }


    public event EventHandler<ClIdListArgs> ChooseSingleEntityFromSelection;
    protected void raise_ChooseSingleEntityFromSelection(Object value0, ClIdListArgs value1)
    {
      if (this.ChooseSingleEntityFromSelection != null)
        this.ChooseSingleEntityFromSelection(value0, value1);
    }


    public event EventHandler<ClPositionArgs> FixDynamicPos;
    protected void raise_FixDynamicPos(Object value0, ClPositionArgs value1)
    {
      if (this.FixDynamicPos != null)
        this.FixDynamicPos(value0, value1);
    }
    protected unsafe void fixDynamicPos(double* positionX, double* positionY, double* positionZ)
    {
      ClPositionArgs args = new ClPositionArgs(*positionX, *positionY, *positionZ);
      raise_FixDynamicPos(this, args);
      *positionX = args.X;
      *positionY = args.Y;
      *positionZ = args.Z;
    }


    public event EventHandler<ClMouseArgs> CanvasMouseMove;
    protected void raise_CanvasMouseMove(Object value0, ClMouseArgs value1)
    {
      if (this.CanvasMouseMove != null)
        this.CanvasMouseMove(value0, value1);
    }


    public event EventHandler<ClPrinterArgs> PrinterSettings;
    protected void raise_PrinterSettings(Object value0, ClPrinterArgs value1)
    {
      if (this.PrinterSettings != null)
        this.PrinterSettings(value0, value1);
    }


    public event EventHandler<ClBooleanArgs> CaptureFocusOnMouseMove;
    protected void raise_CaptureFocusOnMouseMove(Object value0, ClBooleanArgs value1)
    {
      if (this.CaptureFocusOnMouseMove != null)
        this.CaptureFocusOnMouseMove(value0, value1);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    protected bool captureFocusOnMouseMove()
    {
      ClBooleanArgs value1 = new ClBooleanArgs();
      value1.answer = true;
      this.raise_CaptureFocusOnMouseMove(this, value1);
      return value1.answer;
    }


    public event EventHandler<ClBooleanArgs> HasParentAndIsVisible;
    protected void raise_HasParentAndIsVisible(Object value0, ClBooleanArgs value1)
    {
      if (this.HasParentAndIsVisible != null)
        this.HasParentAndIsVisible(value0, value1);
    }


    public event EventHandler<ClViewportDisplayChangedArgs> ViewportDisplayChanged;
    protected void raise_ViewportDisplayChanged(Object value0, ClViewportDisplayChangedArgs value1)
    {
      if (this.ViewportDisplayChanged != null)
        this.ViewportDisplayChanged(value0, value1);
    }
    protected void viewportDisplayChanged(int viewportID, [MarshalAs(UnmanagedType.U1)] bool zoomToExtents, double viewX, double viewY, double scale)
    {
      ClViewportDisplayChangedArgs args = new ClViewportDisplayChangedArgs();
      args.ViewportID = viewportID;
      args.ZoomToExtents = zoomToExtents;
      args.Scale = scale;
      args.ViewX = viewX;
      args.ViewY = viewY;
      raise_ViewportDisplayChanged(this, args);
    }
    
    # endregion

    #region System Variables
    public unsafe double LTSCALE
    {
      get { return TdCanvasHelper.TdCanvasGetLTSCALE(this.m_pCtrl); }
      set { TdCanvasHelper.TdCanvasSetLTSCALE(this.m_pCtrl, value); }
    }

    public unsafe int PDMODE
    {
      get { return TdCanvasHelper.TdCanvasGetPDMODE(this.m_pCtrl); }
      set { TdCanvasHelper.TdCanvasSetPDMODE(this.m_pCtrl, value); }
    }

    public unsafe int IMAGEFRAME
    {
      get { return TdCanvasHelper.TdCanvasGetIMAGEFRAME(this.m_pCtrl); }
      set { TdCanvasHelper.TdCanvasSetIMAGEFRAME(this.m_pCtrl, value); }
    }

    public unsafe double PDSIZE
    {
      get { return TdCanvasHelper.TdCanvasGetPDSIZE(this.m_pCtrl); }
      set { TdCanvasHelper.TdCanvasSetPDSIZE(this.m_pCtrl, value); }
    }

    public unsafe bool LWDISPLAY
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return TdCanvasHelper.TdCanvasGetLWDISPLAY(this.m_pCtrl); }
      [param: MarshalAs(UnmanagedType.U1)]
      set { TdCanvasHelper.TdCanvasSetLWDISPLAY(this.m_pCtrl, value); }
    }

    public unsafe CUnitsValue INSUNITS
    {
      get { return (CUnitsValue)TdCanvasHelper.TdCanvasGetINSUNITS(this.m_pCtrl); }
      set { TdCanvasHelper.TdCanvasSetINSUNITS(this.m_pCtrl, (Teigha.DatabaseServices.UnitsValue)value); }
    }
    #endregion

    #region Standard Methods

    #region Drawing
    /// <summary>
    /// Creates a drawing.
    /// </summary>
    /// <param name="updateDisplay">Tells whether to update the drawing canvas display.</param>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool CreateDatabase([MarshalAs(UnmanagedType.U1)] bool updateDisplay)
    {
      return TdCanvasHelper.TdCanvasCreateDatabase(this.m_pCtrl, ClDrawingServices.drawingServices, updateDisplay);
    }


    /// <summary>
    /// Loads a drawing.
    /// </summary>
    /// <param name="filename">Supplies the name of the drawing</param>
    /// <returns>Specifies true for success, false for failure.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool LoadDatabase(string filename)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      bool result = TdCanvasHelper.TdCanvasLoadDatabase(this.m_pCtrl, ClDrawingServices.drawingServices, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      return result;
    }
    #endregion

    #region PDF
    /// <summary>
    /// Loads a PDF file.
    /// </summary>
    /// <param name="filename">Supplies the name of the PDF file</param>
    /// <returns>Specifies one of ImportResult values.</returns>
    public unsafe CImportResult LoadPDF(
        string filename,
        string password,
        int pageNo,
        double xPos,
        double yPos,
        double rotation,
        double scale,
        [MarshalAs(UnmanagedType.U1)] bool importVectorGeometry,
        [MarshalAs(UnmanagedType.U1)] bool importSolidFills,
        [MarshalAs(UnmanagedType.U1)] bool importTrueTypeText,
        [MarshalAs(UnmanagedType.U1)] bool importRasterImages,
        [MarshalAs(UnmanagedType.U1)] bool importGradientFills,
        [MarshalAs(UnmanagedType.U1)] bool importAsBlock,
        [MarshalAs(UnmanagedType.U1)] bool joinLineAndArcSegments,
        [MarshalAs(UnmanagedType.U1)] bool convertSolidsToHatches,
        [MarshalAs(UnmanagedType.U1)] bool applyLineweight,
        [MarshalAs(UnmanagedType.U1)] bool importTrueTypeTextAsGeometry)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(password);
      ushort* pts2 = (ushort*)ptr2.ToPointer();

      TdCanvasHelper.TdCanvasImportSettings importSettings;
      importSettings.importVectorGeometry = importVectorGeometry;
      importSettings.importSolidFills = importSolidFills;
      importSettings.importTrueTypeText = importTrueTypeText;
      importSettings.importRasterImages = importRasterImages;
      importSettings.importGradientFills = importGradientFills;
      importSettings.importAsBlock = importAsBlock;
      importSettings.joinLineAndArcSegments = joinLineAndArcSegments;
      importSettings.convertSolidsToHatches = convertSolidsToHatches;
      importSettings.applyLineweight = applyLineweight;
      importSettings.importTrueTypeTextAsGeometry = importTrueTypeTextAsGeometry;

      int result = TdCanvasHelper.TdCanvasLoadPDFFile(this.m_pCtrl, ClDrawingServices.drawingServices, pts1, pts2, pageNo, xPos, yPos, rotation, scale, ref importSettings);

      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
      return (CImportResult)result;
    }
    #endregion

    #region Export and Save
    /// <summary>
    /// Saves a drawing.
    /// </summary>
    /// <param name="filename">Supplies the name of the drawing</param>
    /// <param name="saveType">Supplies the save type</param>
    /// <param name="saveVersion">Supplies the save version</param>
    /// <param name="dxfPrecision">Only relevant when saveType is DXF.</param>
    public unsafe void SaveDatabase(string filename, CSaveType saveType, CDwgVersion saveVersion, int dxfPrecision)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      OdDb.SaveType type1 = OdDb.SaveType.kDwg;
      switch (saveType)
      {
        case CSaveType.cDxf: type1 = OdDb.SaveType.kDxf; break;
        case CSaveType.cDxb: type1 = OdDb.SaveType.kDxb; break;
      }
      OdDb.DwgVersion version1 = OdDb.DwgVersion.vAC32;
      switch (saveVersion)
      {
        case CDwgVersion.cAC025: version1 = OdDb.DwgVersion.vAC025; break;
        case CDwgVersion.cAC026: version1 = OdDb.DwgVersion.vAC026; break;
        case CDwgVersion.cAC09: version1 = OdDb.DwgVersion.vAC09; break;
        case CDwgVersion.cAC10: version1 = OdDb.DwgVersion.vAC10; break;
        case CDwgVersion.cAC12: version1 = OdDb.DwgVersion.vAC12; break;
        case CDwgVersion.cAC13: version1 = OdDb.DwgVersion.vAC13; break;
        case CDwgVersion.cAC14: version1 = OdDb.DwgVersion.vAC14; break;
        case CDwgVersion.cAC15: version1 = OdDb.DwgVersion.vAC15; break;
        case CDwgVersion.cAC18: version1 = OdDb.DwgVersion.vAC18; break;
        case CDwgVersion.cAC21: version1 = OdDb.DwgVersion.vAC21; break;
        case CDwgVersion.cAC24: version1 = OdDb.DwgVersion.vAC24; break;
        case CDwgVersion.cAC27: version1 = OdDb.DwgVersion.vAC27; break;
      }
      TdCanvasHelper.TdCanvasSaveDatabase(this.m_pCtrl, ClDrawingServices.drawingServices, pts1, type1, version1, dxfPrecision);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void ExportBitmap(string filename, int width, int height, System.Drawing.Color background, C3DViewType view, CRenderMode mode)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasExport(this.m_pCtrl, pts1, width, height, background.R, background.G, background.B, (TdCanvasHelper.Td3DViewType)view, (Teigha.DatabaseServices.RenderMode)mode, OdRxRasterServices.ImageType.kBMP);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void ExportPNG(string filename, int width, int height, System.Drawing.Color background, C3DViewType view, CRenderMode mode)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasExport(this.m_pCtrl, pts1, width, height, background.R, background.G, background.B, (TdCanvasHelper.Td3DViewType)view, (Teigha.DatabaseServices.RenderMode)mode, OdRxRasterServices.ImageType.kPNG);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void ExportPDF(string filename, double pageWidth, double pageHeight)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasExportPDF(this.m_pCtrl, pts1, pageWidth, pageHeight);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void ExportSVG(string filename, CRenderMode mode, C3DViewType view, int width, int height, int precision)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasExportSVG(this.m_pCtrl, pts1, (Teigha.DatabaseServices.RenderMode)mode, (TdCanvasHelper.Td3DViewType)view, width, height, precision);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    #endregion

    #region Import and Export Obj
    public unsafe void ImportOBJ(string filename, [MarshalAs(UnmanagedType.U1)] bool swapYZ)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasImportObj(this.m_pCtrl, pts1, swapYZ);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    public unsafe void ExportOBJ(string filename)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasExportObj(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    #endregion

    #region Zoom Tool
    /// <summary>
    /// Create an instance of a ZoomTool.
    /// </summary>
    /// <returns>Returns an instance of a ZoomTool</returns>
    public unsafe ClZoomTool CreateZoomTool()
    {
      return new ClZoomTool(this.m_pCtrl);
    }
    #endregion

    #region Layout
    /// <summary>
    /// Initializes the PlotSettings objects of the Layouts.
    /// </summary>
    public unsafe void SetLayoutPlotSettings()
    {
      TdCanvasHelper.TdCanvasSetLayoutPlotSettings(this.m_pCtrl);
    }

    #endregion

    #region Undo/Redo
    /// <summary>
    /// Backup the last drawing action.
    /// </summary>
    public unsafe void Undo()
    {
      TdCanvasHelper.TdCanvasUndo(this.m_pCtrl);
    }


    /// <summary>
    /// Rerun last undone drawing action.
    /// </summary>
    public unsafe void Redo()
    {
      TdCanvasHelper.TdCanvasRedo(this.m_pCtrl);
    }

    /// <summary>
    /// Tests whether drawing action can be undone.
    /// </summary>
    /// <returns>Returns true if undo-able else false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasUndo()
      {
      return TdCanvasHelper.TdCanvasHasUndo(this.m_pCtrl);
    }

    /// <summary>
    /// Tests whether drawing action can be redone.
    /// </summary>
    /// <returns>Returns true if redo-able else false.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool HasRedo()
    {
      return TdCanvasHelper.TdCanvasHasRedo(this.m_pCtrl);
    }
    #endregion

    #region Layers
    public unsafe void ReleaseLayerList()
    {
      TdCanvasHelper.TdCanvasReleaseLayerList(this.m_pCtrl);
    }
    #endregion

    #region Views
    /// <summary>
    /// Clear all views left on canvas system.
    /// </summary>
    public unsafe void ClearViews()
    {
      TdCanvasHelper.TdCanvasClearViews(this.m_pCtrl);
    }
    #endregion

    #region Zooming
    /// <summary>
    /// Zoom to display the current dimensions of an extents.
    /// </summary>
    public unsafe void ZoomExtents()
    {
      TdCanvasHelper.TdCanvasZoomExtents(this.m_pCtrl);
    }

    /// <summary>
    /// Zoom to display predefined subsection of drawing.
    /// </summary>
    public unsafe void ZoomWindow(double bottom, double left, double right, double top)
    {
      TdCanvasHelper.TdCanvasZoomWindow(this.m_pCtrl, bottom, left, right, top);
    }


    /// <summary>
    /// Zoom to display number of predefined subsection of drawing.
    /// </summary>
    public unsafe void ZoomWindow()
    {
      TdCanvasHelper.TdCanvasZoomWindow(this.m_pCtrl);
    }

    /// <summary>
    /// Zoom to display the entire drawing extents.
    /// </summary>
    public unsafe void ZoomFullSheet()
    {
      TdCanvasHelper.TdCanvasZoomFullSheet(this.m_pCtrl);
    }

    /// <summary>
    /// Zoom tool to display portion of the drawing.
    /// </summary>
    public unsafe void ZoomIn()
    {
      TdCanvasHelper.TdCanvasZoomIn(this.m_pCtrl);
    }

    /// <summary>
    /// Zoom tool to display portion of the drawing.
    /// </summary>
    public unsafe void ZoomOut()
    {
      TdCanvasHelper.TdCanvasZoomOut(this.m_pCtrl);
    }

    /// <summary>
    /// Previous zoom tool to display portion of the drawing.
    /// </summary>
    public unsafe void ZoomPrevious()
    {
      TdCanvasHelper.TdCanvasZoomPrevious(this.m_pCtrl);
    }

    /// <summary>
    /// Next zoom tool to display portion of the drawing.
    /// </summary>
    public unsafe void ZoomNext()
    {
      TdCanvasHelper.TdCanvasZoomNext(this.m_pCtrl);
    }
    #endregion

    #region Dynamics

    #region Setting Visual Adjunct State
    /// <summary>
    /// Displays a dynamic drawing element.
    /// </summary>
    /// <param name="continuous">Tells whether static time.</param>
    /// <param name="xPos">Supplies the x real position of pause point.</param>
    /// <param name="yPos">Supplies the y real position of pause point.</param>
    /// <remarks>
    /// Sets Visual Adjunct to a dynamic line.
    /// </remarks>
    public unsafe void DynamicLine([MarshalAs(UnmanagedType.U1)] bool continuous, double xPos, double yPos)
    {
      TdCanvasHelper.TdCanvasVisAdjLine(this.m_pCtrl, continuous, xPos, yPos);
    }


    /// <summary>
    /// Displays a dynamic drawing element.
    /// </summary>
    /// <param name="continuous">Tells whether static time.</param>
    /// <remarks>
    /// Sets Visual Adjunct to a dynamic line.
    /// </remarks>
    public unsafe void DynamicLine([MarshalAs(UnmanagedType.U1)] bool continuous)
    {
      TdCanvasHelper.TdCanvasVisAdjLine(this.m_pCtrl, continuous);
    }


    /// <summary>
    /// Displays a dynamic drawing element.
    /// </summary>
    /// <param name="xPos">Supplies the x real position of pause point.</param>
    /// <param name="yPos">Supplies the y real position of pause point.</param>
    /// <remarks>
    /// Sets Visual Adjunct to a dynamic box d function.
    /// </remarks>
    public unsafe void DynamicBox(double xPos, double yPos)
    {
      TdCanvasHelper.TdCanvasBox(this.m_pCtrl, xPos, yPos);
    }

    /// <summary>
    /// Displays a dynamic drawing element.
    /// </summary>
    /// <remarks>
    /// Sets Visual Adjunct to a dynamic box function.
    /// </remarks>
    public unsafe void DynamicBox()
    {
      TdCanvasHelper.TdCanvasBox(this.m_pCtrl);
    }
    #endregion

    #region Dynamic Point setter/getter
    /// <summary>
    /// Tells dynamics the first place to start dynamics from.
    /// </summary>
    /// <param name="xPos">Supplies the x real position of pause point.</param>
    /// <param name="yPos">Supplies the y real position of pause point.</param>
    /// <param name="zPos">Supplies the z real position of pause point.</param>
    public unsafe void ResetFirstDynamicPoint(double xPos, double yPos, double zPos)
    {
      TdCanvasHelper.TdCanvasResetFirstDynPoint(this.m_pCtrl, xPos, yPos, zPos);
    }


    /// <summary>
    /// Tells dynamics the destination place to end dynamics.
    /// </summary>
    /// <param name="xPos">Supplies the x real position of pause point.</param>
    /// <param name="yPos">Supplies the y real position of pause point.</param>
    /// <param name="zPos">Supplies the z real position of pause point.</param>
    public unsafe void ResetSecondDynamicPoint(double xPos, double yPos, double zPos)
    {
      TdCanvasHelper.TdCanvasResetSecondDynPoint(this.m_pCtrl, xPos, yPos, zPos);
    }
    #endregion

    #region Other memeber methods configuring/executing dynamics
    /// <summary>
    /// Tweak cursor to represent true real position in drawing.
    /// </summary>
    /// <param name="xPos">Supplies the x real position of pause point.</param>
    /// <param name="yPos">Supplies the y real position of pause point.</param>
    /// <param name="zPos">Supplies the z real position of pause point.</param>
    public unsafe void SetActualCursorToRealPoint(double xPos, double yPos, double zPos)
    {
      TdCanvasHelper.TdCanvasSetActCursorToRelPoint(this.m_pCtrl, xPos, yPos, zPos);
    }
    #endregion

    #endregion

    #region Selection
    public unsafe void ClearSelection()
    {
      TdCanvasHelper.TdCanvasClearSelection(this.m_pCtrl);
    }

    public unsafe void DeleteSelection()
    {
      TdCanvasHelper.TdCanvasDeleteSelection(this.m_pCtrl);
    }
    #endregion

    #region Other Mouse Memeber Methods
    /// <summary>
    /// Clears the highlight entities attribute to nil.
    /// </summary>
    /// <remarks>
    /// Clears the highlight entities attribute to nil. At present this is before an update display when a highlight entity exists.
    /// </remarks>
    public unsafe void ClearHighlightEntities()
    {
      TdCanvasHelper.TdCanvasClearHighlightEntities(this.m_pCtrl);
    }


    /// <summary>
    /// Called when a panel is closed to make sure the mouse info fields are reset.
    /// </summary>
    public unsafe void CloseMousePauseInfo()
    {
      TdCanvasHelper.TdCanvasCloseMousePauseInfo(m_pCtrl);
    }
    #endregion

    #region Ribbon Related Tasks
    public unsafe void MakeSingleColour(System.Drawing.Color col)
    {
      TdCanvasHelper.TdCanvasMakeSingleColour(this.m_pCtrl, col.R, col.G, col.B);
    }
    public unsafe void MakeSingleColourBackground(System.Drawing.Color col)
    {
      TdCanvasHelper.TdCanvasMakeSingleColourBackground(this.m_pCtrl, col.R, col.G, col.B);
    }
    public unsafe void HideSelectedLayers()
    {
      TdCanvasHelper.TdCanvasHideSelectedLayers(this.m_pCtrl);
    }
    public unsafe void ExplodeSelection()
    {
      TdCanvasHelper.TdCanvasExplodeSelection(this.m_pCtrl);
    }
    public unsafe void ScaleEntities(double factor)
    {
      TdCanvasHelper.TdCanvasScaleEntities(this.m_pCtrl, factor);
    }
    #endregion

    #region Other Stuff
    public unsafe void StartUndoRecord()
    {
      TdCanvasHelper.TdCanvasStartUndoRecord(this.m_pCtrl);
    }


    /// <summary>
    /// Tell canvas anyhthing dynamics should should stop.
    /// </summary>
    public unsafe void Cancel()
    {
      if (this.m_pCtrl != null)
        TdCanvasHelper.TdCanvasCancel(this.m_pCtrl);
    }


    /// <summary>
    /// Method to force regeneration of a view.
    /// </summary>
    public unsafe void Regen()
    {
      TdCanvasHelper.TdCanvasRegen(this.m_pCtrl);
    }


    public unsafe void SizeWindow(double bottom, double left, double right, double top, [MarshalAs(UnmanagedType.U1)] bool fireEvents)
    {
      TdCanvasHelper.TdCanvasSizeWindow(this.m_pCtrl, bottom, left, right, top, fireEvents);
    }


    public unsafe void SizeWindow()
    {
      TdCanvasHelper.TdCanvasSizeWindow(this.m_pCtrl);
    }


    /// <summary>
    /// Invalidate the whole view.
    /// </summary>
    public unsafe void InvalidateFull()
    {
      TdCanvasHelper.TdCanvasInvalidateFull(this.m_pCtrl);
    }

    public unsafe void SetCircleSides(int value)
    {
      TdCanvasHelper.TdCanvasSetCircleSides(this.m_pCtrl, value);
    }

    public unsafe void SetDimScale(double value)
    {
      TdCanvasHelper.TdCanvasSetDimScale(this.m_pCtrl, value);
    }

    public unsafe void SetDIMGAP(double value)
    {
      TdCanvasHelper.TdCanvasSetDIMGAP(this.m_pCtrl, value);
    }

    public unsafe void SetDimDec(int value)
    {
      TdCanvasHelper.TdCanvasSetDimDec(this.m_pCtrl, value);
    }

    public unsafe void SetDIMTMOVE(int value)
    {
      TdCanvasHelper.TdCanvasSetDIMTMOVE(this.m_pCtrl, value);
    }

    public unsafe void SetDIMTXSTY(string font, [MarshalAs(UnmanagedType.U1)] bool bold, [MarshalAs(UnmanagedType.U1)] bool italic)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(font);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetDIMTXSTY(this.m_pCtrl, pts1, bold, italic);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void SetDIMBLK(string value)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(value);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetDIMBLK(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    public unsafe void Set3DView(
        double eyeX,
        double eyeY,
        double eyeZ,
        double focusX,
        double focusY,
        double focusZ,
        double upX,
        double upY,
        double upZ,
        [MarshalAs(UnmanagedType.U1)] bool zoomExtents)
    {
      TdCanvasHelper.TdCanvasSet3DView(this.m_pCtrl, eyeX, eyeY, eyeZ, focusX, focusY, focusZ, upX, upY, upZ, zoomExtents);
    }

    public unsafe void Set3DView(
        double eyeX,
        double eyeY,
        double eyeZ,
        double focusX,
        double focusY,
        double focusZ,
        double upX,
        double upY,
        double upZ)
    {
      TdCanvasHelper.TdCanvasSet3DView(this.m_pCtrl, eyeX, eyeY, eyeZ, focusX, focusY, focusZ, upX, upY, upZ, true);
    }

    public unsafe void Set3DView(C3DViewType type)
    {
      TdCanvasHelper.TdCanvasSet3DView(this.m_pCtrl, (TdCanvasHelper.Td3DViewType)type);
    }

    public unsafe double GetViewLensLength()
    {
      return TdCanvasHelper.TdCanvasGetViewLensLength(this.m_pCtrl);
    }

    public unsafe void AuditDatabase()
    {
      TdCanvasHelper.TdCanvasAuditDatabase(this.m_pCtrl);
    }

    public unsafe void PurgeBlocks()
    {
      TdCanvasHelper.TdCanvasPurgeBlocks(this.m_pCtrl);
    }

    public unsafe void PurgeLayers()
    {
      TdCanvasHelper.TdCanvasPurgeLayers(this.m_pCtrl);
    }

    public unsafe void Flatten()
    {
      TdCanvasHelper.TdCanvasFlatten(this.m_pCtrl);
    }

    public unsafe void ExplodeProxyEntities()
    {
      TdCanvasHelper.TdCanvasExplodeProxyEntities(this.m_pCtrl);
    }

    public unsafe void UnlockAndFreezeAllOffLayers()
    {
      TdCanvasHelper.TdCanvasUnlockAndFreezeAllOffLayers(this.m_pCtrl);
    }

    public unsafe void UpdateDynamics()
    {
      TdCanvasHelper.TdCanvasUpdateDynamics(this.m_pCtrl);
    }

    public unsafe void SetPerspectiveViewOn()
    {
      TdCanvasHelper.TdCanvasSetPerspectiveViewOn(this.m_pCtrl);
    }

    public unsafe void SetPerspectiveViewOff()
    {
      TdCanvasHelper.TdCanvasSetPerspectiveViewOff(this.m_pCtrl);
    }
    public unsafe void ActivateLeftButtonClick([MarshalAs(UnmanagedType.U1)] bool bShift, [MarshalAs(UnmanagedType.U1)] bool bCtrl, double x, double y)
    {
      TdCanvasHelper.TdCanvasActivateLeftButtonClick(this.m_pCtrl, bShift, bCtrl, x, y);
    }

    public unsafe void RuboutGrips()
    {
      TdCanvasHelper.TdCanvasRuboutGrips(this.m_pCtrl);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool RuboutSnap()
    {
      return TdCanvasHelper.TdCanvasRuboutSnap(this.m_pCtrl);
    }

    public unsafe void AddGrip(
        int entityId,
        int gripId,
        double positionX,
        double positionY,
        double positionZ,
        CNodeType nodeType,
        int pen,
        double angle)
    {
      TdCanvasHelper.TdCanvasAddGrip(this.m_pCtrl, entityId, gripId, positionX, positionY, positionZ, (TdDrawableNode.NodeTypeTD)nodeType, pen, angle);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool DoesLayerExist(string name)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      bool result = TdCanvasHelper.TdCanvasDoesLayerExist(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      return result;
    }


    [return: MarshalAs(UnmanagedType.U1)]
    public unsafe bool IsSnapActive()
    {
      return TdCanvasHelper.TdCanvasIsSnapActive(this.m_pCtrl);
    }


    #endregion

    #region Wrappers Around Methods For Enabling ValdeLio.dll to Invoke Display.dll Methods

    public unsafe int SelectionCount()
    {
      return TdCanvasHelper.TdCanvasSelectionCount(this.m_pCtrl);
    }
    public void DeleteEntities(List<int> ids)
    {
      this.DeleteEntities(ids, true);
    }

    public unsafe void SetCurrentProperties(string layer, System.Drawing.Color col, CLineWeight lineweight, string linetype)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(layer);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasSetCurrentProperties(this.m_pCtrl, pts1, col.R, col.G, col.B, (OdDb.LineWeight)lineweight, pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }


    public unsafe void SetCurrentProperties(string layer, int pen, CLineWeight lineweight, string linetype)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(layer);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasSetCurrentProperties(this.m_pCtrl, pts1, pen, (OdDb.LineWeight)lineweight, pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }

    public unsafe void SetCurrentLayer(string layer)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(layer);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetCurrentLayer(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void SetCurrentColour(System.Drawing.Color col)
    {
      TdCanvasHelper.TdCanvasSetCurrentColour(this.m_pCtrl, col.R, col.G, col.B);
    }


    public unsafe void SetCurrentColour(int pen)
    {
      TdCanvasHelper.TdCanvasSetCurrentColour(this.m_pCtrl, pen);
    }


    public unsafe void SetCurrentLineweight(CLineWeight lineweight)
    {
      TdCanvasHelper.TdCanvasSetCurrentLineweight(this.m_pCtrl, (OdDb.LineWeight)lineweight);
    }


    public unsafe void SetCurrentLinetype(string linetype)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetCurrentLinetype(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void UnsetCurrentMaterial()
    {
      TdCanvasHelper.TdCanvasUnsetCurrentMaterial(this.m_pCtrl);
    }


    public unsafe void LoadLineType(string name, string filename)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasLoadLinetype(this.m_pCtrl, pts1, pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }


    public unsafe void AddLayer(string name, System.Drawing.Color col, CLineWeight lineweight, string linetype, [MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool plot, [MarshalAs(UnmanagedType.U1)] bool locked)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, col.R, col.G, col.B, (OdDb.LineWeight)lineweight, pts2, visible, plot, locked);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }


    public unsafe void AddLayer(string name, int pen, CLineWeight lineweight, string linetype, [MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool plot, [MarshalAs(UnmanagedType.U1)] bool locked)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, pen, (OdDb.LineWeight)lineweight, pts2, visible, plot, locked);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }


    public unsafe void AddLayer(string name, System.Drawing.Color col, CLineWeight lineweight, [MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool plot, [MarshalAs(UnmanagedType.U1)] bool locked)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, col.R, col.G, col.B, (OdDb.LineWeight)lineweight, visible, plot, locked);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void AddLayer(string name, int pen, CLineWeight lineweight, [MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool plot, [MarshalAs(UnmanagedType.U1)] bool locked)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, pen, (OdDb.LineWeight)lineweight, visible, plot, locked);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void AddLayer(string name, [MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool plot, [MarshalAs(UnmanagedType.U1)] bool locked)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, 7, OdDb.LineWeight.kLnWtByLwDefault, visible, plot, locked);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void AddLayer(string name, System.Drawing.Color col, CLineWeight lineweight, string linetype)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, col.R, col.G, col.B, (OdDb.LineWeight)lineweight, pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }


    public unsafe void AddLayer(string name, int pen, CLineWeight lineweight, string linetype)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, pen, (OdDb.LineWeight)lineweight, pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
    }


    public unsafe void AddLayer(string name, System.Drawing.Color col, CLineWeight lineweight)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, col.R, col.G, col.B, (OdDb.LineWeight)lineweight);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void AddLayer(string name, int pen, CLineWeight lineweight)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1, pen, (OdDb.LineWeight)lineweight);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void AddLayer(string name)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddLayer(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void AddPatternDefinition(string name)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddPatternDefinition(this.m_pCtrl, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe void AddTextStyle(string font, [MarshalAs(UnmanagedType.U1)] bool bold, [MarshalAs(UnmanagedType.U1)] bool italic, double height)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(font);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddTextStyle(this.m_pCtrl, pts1, bold, italic, height);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void AddTextStyle(string font, [MarshalAs(UnmanagedType.U1)] bool bold, [MarshalAs(UnmanagedType.U1)] bool italic)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(font);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasAddTextStyle(this.m_pCtrl, pts1, bold, italic);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    public unsafe void AttachXRef(string name, string filename)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(filename);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasAttachXRef(this.m_pCtrl, pts2, pts1);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    public unsafe void BindXRef(string name)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();

      TdCanvasHelper.TdCanvasBindXRef(this.m_pCtrl, pts1);

      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    public unsafe void SetLayerColour(string name, System.Drawing.Color col)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetLayerColour(this.m_pCtrl, pts1, col.R, col.G, col.B);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void SetLayerColour(string name, int pen)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetLayerColour(this.m_pCtrl, pts1, pen);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void SetLayerLineweight(string name, CLineWeight lineweight)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetLayerLW(this.m_pCtrl, pts1, (OdDb.LineWeight)lineweight);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }
    public unsafe void SetLayerLinetype(string name, string linetype)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      System.IntPtr ptr2 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(linetype);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      ushort* pts2 = (ushort*)ptr2.ToPointer();
      TdCanvasHelper.TdCanvasSetLayerLinetype(this.m_pCtrl, pts1, pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts2);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }

    public unsafe void SetLayerVisibility(string name, [MarshalAs(UnmanagedType.U1)] bool visible, [MarshalAs(UnmanagedType.U1)] bool plot)
    {
      System.IntPtr ptr1 = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(name);
      ushort* pts1 = (ushort*)ptr1.ToPointer();
      TdCanvasHelper.TdCanvasSetLayerVisible(this.m_pCtrl, pts1, visible, plot);
      System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)pts1);
    }


    public unsafe int BlockCount()
    {
      return TdCanvasHelper.TdCanvasBlockCount(this.m_pCtrl);
    }


    public unsafe ClDrawing GetBlock(string blockName, [MarshalAs(UnmanagedType.U1)] bool isLayout, [MarshalAs(UnmanagedType.U1)] bool recordIdsAndCalcExtents, [MarshalAs(UnmanagedType.U1)] bool emptyContents, [MarshalAs(UnmanagedType.U1)] bool returnNewEntityObjects)
    {
      return new ClDrawing(this.m_pCtrl, blockName, isLayout, recordIdsAndCalcExtents, emptyContents, returnNewEntityObjects);
    }

    public unsafe ClDynamic StaticDynamic()
    {
      return new ClDynamic(m_pCtrl, ClDynamic.dType.Static);
    }


    public unsafe ClDynamic CursorDynamic()
    {
      return new ClDynamic(m_pCtrl, ClDynamic.dType.Cursor);
    }


    public unsafe ClDynamic MovingDynamic()
    {
      return new ClDynamic(m_pCtrl, ClDynamic.dType.Moving);
    }


    public unsafe ClDynamic OriginDynamic()
    {
      return new ClDynamic(m_pCtrl, ClDynamic.dType.Origin);
    }

    #endregion

    #endregion

    #region Component Designer generated code
    private System.ComponentModel.Container components;

    private void InitializeComponent()
    {
    }

    protected override void Dispose(bool disposing)
    {
      try
      {
        if (disposing && this.components != null)
          this.components.Dispose();
        this.ReleaseCanvas();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }
    #endregion
  }
}
