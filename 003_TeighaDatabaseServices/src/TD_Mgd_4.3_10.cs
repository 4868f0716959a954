/*
 * Declares the database layer's public enumerations and event-handler delegates, plus six internal
 * fixed-size value types. None of it holds logic: each enum's meaning is carried by its integer
 * values, and many enums carry a Wrapper attribute naming a native type. Some enums are bit sets
 * combined with the | operator; the rest are single choices. Several pairs describe similar things
 * with different numbering, so converting between them by integer cast can change the meaning.
 * Each internal struct declares one private field and takes its full byte size from its
 * StructLayout Size.
 */
namespace Teigha.DatabaseServices
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.VisualC;

    /// <summary>
    /// Opaque 16-byte value type: the single private long fills only the first 8 bytes, and
    /// StructLayout Size=0x10 reserves the rest, so marshaling and arrays see 16 bytes per
    /// instance.
    /// </summary>
    [MiscellaneousBits(0x40), StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass, DebugInfoInPDB]
    internal struct OdMgGripData
    {
        private long uut;
    }

    /// <summary>
    /// Opaque block of 0x1d0 = 464 bytes; the private long covers 8 of them and the declared Size
    /// reserves the other 456.
    /// </summary>
    [DebugInfoInPDB, MiscellaneousBits(0x40), StructLayout(LayoutKind.Sequential, Size=0x1d0), NativeCppClass]
    internal struct OdMgHostApplicationServices
    {
        private long uwp;
    }

    /// <summary>
    /// Same shape as OdMgGripData: one 8-byte field padded by the declared Size to 16 bytes.
    /// </summary>
    [MiscellaneousBits(0x40), NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size=0x10)]
    internal struct OdMgLayoutPaperPE
    {
        private long uxj;
    }

    /// <summary>
    /// Declared Size 0x18 gives 24 bytes, 16 more than the single long field needs.
    /// </summary>
    [NativeCppClass, MiscellaneousBits(0x40), StructLayout(LayoutKind.Sequential, Size=0x18), DebugInfoInPDB]
    internal struct OdMgObjectReactor
    {
        private long utt;
    }

    /// <summary>
    /// Members are distinct bits (1, 2, 4, 8), but there is no Flags attribute, so a combination
    /// such as Content | Icon = 5 formats as "5" rather than as names.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::SubentType")]
    public enum OleDvAspect
    {
        Icon = 4,
        DocPrint = 8,
        Thumbnail = 2,
        Content = 1
    }

    /// <summary>
    /// ForRead is 0, so default(OpenMode) and any unassigned OpenMode field mean read access;
    /// ForNotify (2) sits above ForWrite (1).
    /// </summary>
    public enum OpenMode
    {
        ForNotify = 2,
        ForWrite = 1,
        ForRead = 0
    }

    /// <summary>
    /// NonOrthoView is 0 and the six named views take 1 to 6, so any value above zero names an
    /// orthographic view.
    /// </summary>
    public enum OrthographicView
    {
        TopView = 1,
        RightView = 6,
        NonOrthoView = 0,
        LeftView = 5,
        FrontView = 3,
        BottomView = 2,
        BackView = 4
    }

    /// <summary>
    /// Numbering runs opposite to bool: True is 0 and False is 1. Converting a bool through an int
    /// cast therefore yields the opposite member, and default(PaperOrientationStates) is True.
    /// </summary>
    public enum PaperOrientationStates
    {
        False = 1,
        True = 0,
        NotApplicable = 2
    }

    public enum ParseOption
    {
        PreserveMtextFormat = 2,
        SetDefaultFormat = 1,
        ParseOptionNone = 0
    }

    /// <summary>
    /// Bit set: UpperCase | IsExternalReference gives 3; test single options with &amp; or HasFlag,
    /// since Default (0) means no option is set.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbHostAppServices::PasswordOptions"), Flags]
    public enum PasswordOptions
    {
        IsExternalReference = 2,
        UpperCase = 1,
        Default = 0
    }

    /// <summary>
    /// No member is 0, so default(PathOption) matches no name; the named values run 1 to 4.
    /// </summary>
    public enum PathOption
    {
        RelativePath = 2,
        PathAndFile = 4,
        NoPath = 1,
        AbsolutePath = 3
    }

    [Teigha.Runtime.Wrapper("AcDbLight::PhysicalIntensityMethod")]
    public enum PhysicalIntensityMethod
    {
        Illuminance = 2,
        Flux = 1,
        PeakIntensity = 0
    }

    /// <summary>
    /// NonPlanar is 0 and therefore the default; Linear (2) ranks above Planar (1).
    /// </summary>
    public enum Planarity
    {
        Linear = 2,
        Planar = 1,
        NonPlanar = 0
    }

    public enum PlotPaperUnit
    {
        Pixels = 2,
        Millimeters = 1,
        Inches = 0
    }

    /// <summary>
    /// Value times 90 gives the angle in degrees: Degrees270 = 3 → 270. RotationAngle uses the same
    /// 0 to 3 numbering, so an int cast between the two keeps the angle.
    /// </summary>
    public enum PlotRotation
    {
        Degrees270 = 3,
        Degrees180 = 2,
        Degrees000 = 0,
        Degrees090 = 1
    }

    /// <summary>
    /// Numbered member for member like ShadePlotType, so an int cast between the two keeps the same
    /// name, e.g. 4 is VisualStyle in both.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbPlotSettings::ShadePlotType")]
    public enum PlotSettingsShadePlotType
    {
        RenderPreset = 5,
        Rendered = 3,
        Hidden = 2,
        AsDisplayed = 0,
        VisualStyle = 4,
        Wireframe = 1
    }

    /// <summary>
    /// PlotStyleNameByLayer is 0 and so the default; PlotStyleNameById (3) is the highest value.
    /// </summary>
    [Teigha.Runtime.Wrapper("Oda::PlotStyleNameType")]
    public enum PlotStyleNameType
    {
        PlotStyleNameIsDictionaryDefault = 2,
        PlotStyleNameByLayer = 0,
        PlotStyleNameById = 3,
        PlotStyleNameByBlock = 1
    }

    public delegate void PlotStyleTableChangedEventHandler(object sender, PlotStyleTableChangedEventArgs e);

    /// <summary>
    /// Display is 0 and the default; declaration order differs from numeric order, which runs
    /// Display, Extents, Limits, View, Window, Layout.
    /// </summary>
    public enum PlotType
    {
        Extents = 1,
        View = 3,
        Limits = 2,
        Display = 0,
        Layout = 5,
        Window = 4
    }

    /// <summary>
    /// Numbering differs from Poly3dType: QuadSplinePoly is 2 here but 1 there, so casting 2 into
    /// Poly3dType yields CubicSplinePoly.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::Poly2dType")]
    public enum Poly2dType
    {
        CubicSplinePoly = 3,
        QuadSplinePoly = 2,
        FitCurvePoly = 1,
        SimplePoly = 0
    }

    /// <summary>
    /// No fit-curve member, so the spline kinds sit one lower than in Poly2dType.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::Poly3dType")]
    public enum Poly3dType
    {
        CubicSplinePoly = 2,
        QuadSplinePoly = 1,
        SimplePoly = 0
    }

    /// <summary>
    /// Sparse values 0, 5, 6 and 8; the integers 1 to 4 and 7 name no member.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::PolyMeshType")]
    public enum PolyMeshType
    {
        SimpleMesh = 0,
        QuadSurfaceMesh = 5,
        CubicSurfaceMesh = 6,
        BezierSurfaceMesh = 8
    }

    public delegate void ProxyResurrectionCompletedEventHandler(object sender, ProxyResurrectionCompletedEventArgs e);

    /// <summary>
    /// Same numbering as ViewTableRecordRenderMode, so an int cast between them keeps the mode,
    /// e.g. 6 is GouraudShadedWithWireframe in both.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdGsView::RenderMode")]
    public enum RenderMode
    {
        GouraudShadedWithWireframe = 6,
        FlatShadedWithWireframe = 5,
        GouraudShaded = 4,
        FlatShaded = 3,
        HiddenLine = 2,
        Wireframe = 1,
        Optimized2D = 0
    }

    public enum RotatedDimType
    {
        Parallel = 1,
        Perpendicular = 2,
        Unknown = 0
    }

    /// <summary>
    /// Extends the 0 to 3 quarter-turn scheme of PlotRotation with DegreesUnknown = -1; multiplying
    /// by 90 gives degrees only for values from 0 up.
    /// </summary>
    public enum RotationAngle
    {
        Degrees270 = 3,
        Degrees180 = 2,
        Degrees000 = 0,
        DegreesUnknown = -1,
        Degrees090 = 1
    }

    /// <summary>
    /// Values 1, 2 and 4 are distinct bits, but there is no Flags attribute; UnknownRow is 0 and
    /// the default.
    /// </summary>
    public enum RowType
    {
        DataRow = 1,
        HeaderRow = 4,
        TitleRow = 2,
        UnknownRow = 0
    }

    /// <summary>
    /// NoSave is -1, below the three save levels, which ascend from Save12 (0) to Save14 (2).
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::SaveType")]
    public enum SaveType
    {
        Save14 = 2,
        Save13 = 1,
        Save12 = 0,
        NoSave = -1
    }

    /// <summary>
    /// No member is 0, so default(ScaleEstimationMethod) names nothing; the values run 1 to 4.
    /// </summary>
    public enum ScaleEstimationMethod
    {
        ScaleEstMethodUserDefined = 2,
        ScaleEstMethodUnity = 1,
        ScaleEstMethodReferencePoint = 3,
        ScaleEstMethodPrismoidal = 4
    }

    /// <summary>
    /// Bit set split in two groups: sources use the low bits 1 and 2, destinations 0x10 to 0x40.
    /// SourceSelectedObjects | DestinationReplaceBlock = 0x22 = 34.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbSectionSettings::Generation"), Flags]
    public enum SectionGeneration
    {
        DestinationFile = 0x40,
        DestinationReplaceBlock = 0x20,
        DestinationNewBlock = 0x10,
        SourceSelectedObjects = 2,
        SourceAllObjects = 1
    }

    /// <summary>
    /// Bit set of five bits; all of them together give 0x1F = 31.
    /// </summary>
    [Flags, Teigha.Runtime.Wrapper("OdDbSectionSettings::Geometry")]
    public enum SectionGeometry
    {
        CurveTangencyLines = 0x10,
        ForegroundGeometry = 8,
        BackgroundGeometry = 4,
        IntersectionFill = 2,
        IntersectionBoundary = 1
    }

    /// <summary>
    /// No zero member, so default(SectionHeight) is unnamed.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbSection::Height")]
    public enum SectionHeight
    {
        HeightBelowSectionLine = 2,
        HeightAboveSectionLine = 1
    }

    /// <summary>
    /// Powers of two without a Flags attribute; 0 names no state.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbSection::State")]
    public enum SectionState
    {
        Plane = 1,
        Boundary = 2,
        Volume = 4
    }

    /// <summary>
    /// Powers of two from 1 to 0x80 with SectionSubItemNone = 0, but no Flags attribute, so
    /// SectionLineTop | SectionLineBottom = 6 formats as "6".
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbSection::SubItem")]
    public enum SectionSubItem
    {
        VerticalLineBottom = 0x80,
        VerticalLineTop = 0x40,
        BackLineBottom = 0x20,
        BackLineTop = 0x10,
        BackLine = 8,
        SectionLineBottom = 4,
        SectionLineTop = 2,
        SectionLine = 1,
        SectionSubItemNone = 0
    }

    /// <summary>
    /// Flags enum with no zero member: an empty set formats as "0".
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbSectionSettings::SectionType"), Flags]
    public enum SectionType
    {
        Section3d = 4,
        Section2d = 2,
        LiveSection = 1
    }

    /// <summary>
    /// Bit set with unused bits 4 and 8; EncryptData | SignData gives 0x11 = 17.
    /// </summary>
    [Flags]
    public enum SecurityActions
    {
        SignData = 0x10,
        EncryptProperties = 2,
        EncryptData = 1,
        AddTimeStamp = 0x20
    }

    /// <summary>
    /// Only one member is declared; any other value has no name.
    /// </summary>
    public enum SecurityAlgorithm
    {
        RC4 = 0x6801
    }

    /// <summary>
    /// Line is 0 and so the default; Empty (4) is the highest value.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbPolyline::SegType")]
    public enum SegmentType
    {
        Empty = 4,
        Point = 3,
        Coincident = 2,
        Arc = 1,
        Line = 0
    }

    /// <summary>
    /// No zero member: Window is 1 and Crossing 2, so default(SelectType) names neither.
    /// </summary>
    public enum SelectType
    {
        Window = 1,
        Crossing = 2
    }

    /// <summary>
    /// Declaration order is not numeric order; by value the levels run Draft 0, Preview 1, Normal
    /// 2, Presentation 3, Maximum 4, Custom 5.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbPlotSettings::ShadePlotResLevel")]
    public enum ShadePlotResLevel
    {
        Normal = 2,
        Draft = 0,
        Custom = 5,
        Presentation = 3,
        Maximum = 4,
        Preview = 1
    }

    /// <summary>
    /// Keep in step with PlotSettingsShadePlotType, which uses the same numbers.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbViewport::ShadePlotType")]
    public enum ShadePlotType
    {
        RenderPreset = 5,
        Rendered = 3,
        Hidden = 2,
        AsDisplayed = 0,
        VisualStyle = 4,
        Wireframe = 1
    }

    /// <summary>
    /// Values rise with the named multiplier: Zero is 0, OneEighth 1, up to Two at 5.
    /// </summary>
    [Teigha.Runtime.Wrapper("AcDbMentalRayRenderSettings::ShadowSamplingMultiplier")]
    public enum ShadowSamplingMultiplier
    {
        SamplingMultiplierTwo = 5,
        SamplingMultiplierOne = 4,
        SamplingMultiplierOneHalf = 3,
        SamplingMultiplierOneFourth = 2,
        SamplingMultiplierOneEighth = 1,
        SamplingMultiplierZero = 0
    }

    /// <summary>
    /// Numbering differs from StdScaleType: Scale1To1 is 2 here, while 2 in StdScaleType is
    /// StdScale1To64InchIs1ft, so an int cast between the two picks the wrong scale.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbPlotSettings::StdScaleType")]
    public enum StandardScaleType
    {
        ScaleToFit = 0,
        Scale8To1 = 0x10,
        Scale6inAnd1ft = 0x21,
        Scale4To1 = 15,
        Scale3To8inchAnd1ft = 0x1b,
        Scale3To4inchAnd1ft = 0x1d,
        Scale3To32inchAnd1ft = 0x17,
        Scale3To16inchAnd1ft = 0x19,
        Scale3inAnd1ft = 0x20,
        Scale2To1 = 14,
        Scale1To8inchAnd1ft = 0x18,
        Scale1To8 = 6,
        Scale1To64inchAnd1ft = 20,
        Scale1To50 = 12,
        Scale1To5 = 5,
        Scale1To4inchAnd1ft = 0x1a,
        Scale1To40 = 11,
        Scale1To4 = 4,
        Scale1To32inchAnd1ft = 0x15,
        Scale1To30 = 10,
        Scale1To2inchAnd1ft = 0x1c,
        Scale1To20 = 9,
        Scale1To2 = 3,
        Scale1To16inchAnd1ft = 0x16,
        Scale1To16 = 8,
        Scale1To128inAnd1ft = 0x13,
        Scale1To100 = 13,
        Scale1To10 = 7,
        Scale1To1 = 2,
        Scale1inAnd1ft = 30,
        Scale1ftAnd1ft = 0x22,
        Scale10To1 = 0x11,
        Scale100To1 = 0x12,
        CustomScale = 1
    }

    /// <summary>
    /// By value, 0 is ScaleToFit, 1 to 15 are inch-to-foot scales, 16 to 33 are ratios, and 0x22 =
    /// 34 is StdScale1_2Inchis1ft, placed after the ratios.
    /// </summary>
    public enum StdScaleType
    {
        StdScale1_2Inchis1ft = 0x22,
        StdScale1000To1 = 0x21,
        StdScale100To1 = 0x20,
        StdScale10To1 = 0x1f,
        StdScale8To1 = 30,
        StdScale4To1 = 0x1d,
        StdScale2To1 = 0x1c,
        StdScale1To100 = 0x1b,
        StdScale1To50 = 0x1a,
        StdScale1To40 = 0x19,
        StdScale1To30 = 0x18,
        StdScale1To20 = 0x17,
        StdScale1To16 = 0x16,
        StdScale1To10 = 0x15,
        StdScale1To8 = 20,
        StdScale1To5 = 0x13,
        StdScale1To4 = 0x12,
        StdScale1To2 = 0x11,
        StdScale1To1 = 0x10,
        StdScale1ftIs1ft = 15,
        StdScale6InchIs1ft = 14,
        StdScale3InchIs1ft = 13,
        StdScale1InchIs1ft = 12,
        StdScale3To4InchIs1ft = 11,
        StdScale1To2InchIs1ft = 10,
        StdScale3To8InchIs1ft = 9,
        StdScale1To4InchIs1ft = 8,
        StdScale3To16InchIs1ft = 7,
        StdScale1To8InchIs1ft = 6,
        StdScale3To32InchIs1ft = 5,
        StdScale1To16InchIs1ft = 4,
        StdScale1To32InchIs1ft = 3,
        StdScale1To64InchIs1ft = 2,
        StdScale1To128InchIs1ft = 1,
        ScaleToFit = 0
    }

    /// <summary>
    /// Null is 0 and the default; Class (5) is the highest value.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::SubentType")]
    public enum SubentityType
    {
        Class = 5,
        Null = 0,
        MlineCache = 4,
        Vertex = 3,
        Edge = 2,
        Face = 1
    }

    /// <summary>
    /// NoAlignment is 0 and so the default.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbSweepOptions::AlignOption")]
    public enum SweepOptionsAlignOption
    {
        TranslatePathToSweepEntity = 3,
        TranslateSweepEntityToPath = 2,
        AlignSweepEntityToPath = 1,
        NoAlignment = 0
    }

    /// <summary>
    /// Pairs with SystemVariableChangingEventHandler; the two take different argument types.
    /// </summary>
    public delegate void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e);

    public delegate void SystemVariableChangingEventHandler(object sender, SystemVariableChangingEventArgs e);

    /// <summary>
    /// Values 1, 2 and 4 in the order Right, DownOrUp, Left; none is 0.
    /// </summary>
    public enum TableBreakFlowDirection
    {
        Left = 4,
        Right = 1,
        DownOrUp = 2
    }

    /// <summary>
    /// Power-of-two options without a Flags attribute: EnableBreaking | RepeatTopLabels = 3 formats
    /// as "3".
    /// </summary>
    public enum TableBreakOptions
    {
        None = 0,
        AllowManualHeights = 0x10,
        AllowManualPositions = 8,
        RepeatBottomLabels = 4,
        RepeatTopLabels = 2,
        EnableBreaking = 1
    }

    /// <summary>
    /// UnknownCell is 0 and the default.
    /// </summary>
    public enum TableCellType
    {
        MultipleContentCell = 3,
        BlockCell = 2,
        TextCell = 1,
        UnknownCell = 0
    }

    /// <summary>
    /// Each option is its own bit, from 1 up to 0x2000000, but there is no Flags attribute;
    /// SkipValue | SkipField = 12 formats as "12".
    /// </summary>
    public enum TableCopyOptions
    {
        TableCopyColumnWidth = 0x2000000,
        TableCopyRowHeight = 0x1000000,
        OnlyFormatModifiedAfterUpdate = 0x800000,
        OnlyContentModifiedAfterUpdate = 0x400000,
        OverwriteFormatModifiedAfterUpdate = 0x200000,
        OverwriteContentModifiedAfterUpdate = 0x100000,
        OverwriteReadOnlyFormat = 0x80000,
        OverwriteReadOnlyContent = 0x40000,
        FillTarget = 0x20000,
        SkipMerges = 0x10000,
        SkipGeometry = 0x8000,
        SkipDissimilarContentFormat = 0x4000,
        SkipContentFormat = 0x2000,
        SkipCellState = 0x1000,
        ConvertFormatToOverrides = 0x800,
        SkipCellStyle = 0x400,
        SkipFormat = 0x200,
        SkipDataCell = 0x100,
        SkipLabelCell = 0x80,
        SkipDataLink = 0x40,
        SkipBlock = 0x20,
        SkipFormula = 0x10,
        SkipField = 8,
        SkipValue = 4,
        SkipContent = 2,
        ExpandOrContractTable = 1,
        None = 0
    }

    /// <summary>
    /// Bit values skip 8; None is 0.
    /// </summary>
    public enum TableEnumeratorOption
    {
        SkipMerged = 0x40,
        SkipReadOnlyFormat = 0x20,
        SkipReadOnlyContent = 0x10,
        IterateColumns = 4,
        IterateRows = 2,
        IterateSelection = 1,
        None = 0
    }

    /// <summary>
    /// Row (1) and Reverse (2) sit in the low bits, below the copy and overwrite bits 4 to 0x40.
    /// </summary>
    public enum TableFillOptions
    {
        OverwriteReadOnlyFormat = 0x40,
        OverwriteReadOnlyContent = 0x20,
        CopyFormat = 0x10,
        CopyContent = 8,
        GenerateSeries = 4,
        None = 0,
        Reverse = 2,
        Row = 1
    }

    public enum TableHitTestType
    {
        None = 0,
        Cell = 1
    }

    /// <summary>
    /// Bit set; the three inside-line bits together give 7, and TableStyleModified adds 8.
    /// </summary>
    [Flags, Teigha.Runtime.Wrapper("AcDb::TableStyleFlags")]
    public enum TableStyleFlags
    {
        TableStyleModified = 8,
        HorizontalInsideLineThird = 4,
        HorizontalInsideLineSecond = 2,
        HorizontalInsideLineFirst = 1
    }

    /// <summary>
    /// Grouped by value: 1 to 26 cover table and row settings, 40 to 57 colors, 70 to 87 line
    /// weights, 100 to 117 visibility, and 130 to 148 single-cell settings. Gaps inside and between
    /// the groups have no names.
    /// </summary>
    public enum TableStyleOverride
    {
        CellAlignment = 130,
        CellDataType = 0x94,
        CellLeftVisibility = 0x93,
        CellBottomVisibility = 0x92,
        FlowDirection = 3,
        CellRightVisibility = 0x91,
        CellTopVisibility = 0x90,
        CellLeftGridLineWeight = 0x8f,
        CellBottomGridLineWeight = 0x8e,
        CellRightGridLineWeight = 0x8d,
        CellTopGridLineWeight = 140,
        CellLeftGridColor = 0x8b,
        CellBottomGridColor = 0x8a,
        CellRightGridColor = 0x89,
        CellTopGridColor = 0x88,
        CellTextHeight = 0x87,
        CellTextStyle = 0x86,
        CellContentColor = 0x85,
        CellBackgroundColor = 0x84,
        CellBackgroundFillNone = 0x83,
        DataVerticalRightVisibility = 0x75,
        DataVerticalInsideVisibility = 0x74,
        DataVerticalLeftVisibility = 0x73,
        DataHorizontalBottomVisibility = 0x72,
        DataHorizontalInsideVisibility = 0x71,
        DataHorizontalTopVisibility = 0x70,
        HeaderVerticalRightVisibility = 0x6f,
        HeaderVerticalInsideVisibility = 110,
        HeaderVerticalLeftVisibility = 0x6d,
        HeaderHorizontalBottomVisibility = 0x6c,
        HeaderHorizontalInsideVisibility = 0x6b,
        HeaderHorizontalTopVisibility = 0x6a,
        TitleVerticalRightVisibility = 0x69,
        TitleVerticalInsideVisibility = 0x68,
        TitleVerticalLeftVisibility = 0x67,
        TitleHorizontalBottomVisibility = 0x66,
        TitleHorizontalInsideVisibility = 0x65,
        TitleHorizontalTopVisibility = 100,
        DataVerticalRightLineWeight = 0x57,
        DataVerticalInsideLineWeight = 0x56,
        DataVerticalLeftLineWeight = 0x55,
        DataHorizontalBottomLineWeight = 0x54,
        DataHorizontalInsideLineWeight = 0x53,
        DataHorizontalTopLineWeight = 0x52,
        HeaderVerticalRightLineWeight = 0x51,
        HeaderVerticalInsideLineWeight = 80,
        HeaderVerticalLeftLineWeight = 0x4f,
        HeaderHorizontalBottomLineWeight = 0x4e,
        HeaderHorizontalInsideLineWeight = 0x4d,
        HeaderHorizontalTopLineWeight = 0x4c,
        TitleVerticalRightLineWeight = 0x4b,
        TitleVerticalInsideLineWeight = 0x4a,
        TitleVerticalLeftLineWeight = 0x49,
        TitleHorizontalBottomLineWeight = 0x48,
        TitleHorizontalInsideLineWeight = 0x47,
        TitleHorizontalTopLineWeight = 70,
        DataVerticalRightColor = 0x39,
        DataVerticalInsideColor = 0x38,
        DataVerticalLeftColor = 0x37,
        DataHorizontalBottomColor = 0x36,
        DataHorizontalInsideColor = 0x35,
        DataHorizontalTopColor = 0x34,
        HeaderVerticalRightColor = 0x33,
        HeaderVerticalInsideColor = 50,
        HeaderVerticalLeftColor = 0x31,
        HeaderHorizontalBottomColor = 0x30,
        HeaderHorizontalInsideColor = 0x2f,
        HeaderHorizontalTopColor = 0x2e,
        TitleVerticalRightColor = 0x2d,
        TitleVerticalInsideColor = 0x2c,
        TitleVerticalLeftColor = 0x2b,
        TitleHorizontalBottomColor = 0x2a,
        TitleHorizontalInsideColor = 0x29,
        TitleHorizontalTopColor = 40,
        DataRowDataType = 0x1a,
        HeaderRowDataType = 0x19,
        TitleRowDataType = 0x18,
        DataRowTextHeight = 0x17,
        HeaderRowTextHeight = 0x16,
        TitleRowTextHeight = 0x15,
        DataRowTextStyle = 20,
        HeaderRowTextStyle = 0x13,
        TitleRowTextStyle = 0x12,
        DataRowAlignment = 0x11,
        HeaderRowAlignment = 0x10,
        TitleRowAlignment = 15,
        DataRowFillColor = 14,
        HeaderRowFillColor = 13,
        TitleRowFillColor = 12,
        DataRowFillNone = 11,
        HeaderRowFillNone = 10,
        TitleRowFillNone = 9,
        DataRowColor = 8,
        HeaderRowColor = 7,
        TitleRowColor = 6,
        VerticalCellMargin = 5,
        HorizontalCellMargin = 4,
        HeaderSuppressed = 2,
        TitleSuppressed = 1
    }

    /// <summary>
    /// LeftAlignment is 0 and the default.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbMLeaderStyle::TextAlignmentType")]
    public enum TextAlignmentType
    {
        RightAlignment = 2,
        CenterAlignment = 1,
        LeftAlignment = 0
    }

    [Teigha.Runtime.Wrapper("OdDbMLeaderStyle::TextAngleType")]
    public enum TextAngleType
    {
        AlwaysRightReadingAngle = 2,
        HorizontalAngle = 1,
        InsertAngle = 0
    }

    [Teigha.Runtime.Wrapper("OdDbMLeaderStyle::TextAttachmentDirection")]
    public enum TextAttachmentDirection
    {
        AttachmentVertical = 1,
        AttachmentHorizontal = 0
    }

    /// <summary>
    /// Values run without gaps from AttachmentTopOfTop (0) to AttachmentAllLine (8).
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDbMLeaderStyle::TextAttachmentType")]
    public enum TextAttachmentType
    {
        AttachmentAllLine = 8,
        AttachmentBottomOfTop = 7,
        AttachmentBottomOfTopLine = 6,
        AttachmentBottomLine = 5,
        AttachmentBottomOfBottom = 4,
        AttachmentMiddleOfBottom = 3,
        AttachmentMiddle = 2,
        AttachmentMiddleOfTop = 1,
        AttachmentTopOfTop = 0
    }

    /// <summary>
    /// TextLeft is 0 and so the default horizontal mode.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::TextHorzMode")]
    public enum TextHorizontalMode
    {
        TextFit = 5,
        TextMid = 4,
        TextAlign = 3,
        TextRight = 2,
        TextCenter = 1,
        TextLeft = 0
    }

    /// <summary>
    /// TextBase is 0 and so the default vertical mode.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::TextVertMode")]
    public enum TextVerticalMode
    {
        TextTop = 3,
        TextVerticalMid = 2,
        TextBottom = 1,
        TextBase = 0
    }

    /// <summary>
    /// Values are sparse and include negatives, so they cannot serve as array indexes. Neighbours
    /// differ in their low digits: Berlin is 1000 and Paris 1001.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::TimeZone")]
    public enum TimeZone
    {
        Tonga = 0x32c8,
        Fiji = 0x2ee1,
        Wellington = 0x2ee0,
        Magadan = 0x2af8,
        Vladivostock = 0x2714,
        Hobart = 0x2713,
        Brisbane = 0x2712,
        Guam = 0x2711,
        Sydney = 0x2710,
        Darwin = 0x2455,
        Adelaide = 0x2454,
        Yakutsk = 0x232a,
        Seoul = 0x2329,
        Tokyo = 0x2328,
        Perth = 0x1f44,
        Irkutsk = 0x1f43,
        Taipei = 0x1f42,
        Singapore = 0x1f41,
        Beijing = 0x1f40,
        Krasnoyarsk = 0x1b59,
        Bangkok = 0x1b58,
        Rangoon = 0x189c,
        SriLanka = 0x1772,
        Dhaka = 0x1771,
        Almaty = 0x1770,
        Kathmandu = 0x154a,
        Kolkata = 0x14b4,
        Islamabad = 0x1389,
        Ekaterinburg = 0x1388,
        Kabul = 0x10cc,
        Caucasus = 0xfa1,
        AbuDhabi = 0xfa0,
        Tehran = 0xce4,
        EastAfrica = 0xbbb,
        Baghdad = 0xbba,
        Riyadh = 0xbb9,
        Moscow = 0xbb8,
        Jerusalem = 0x7d5,
        Helsinki = 0x7d4,
        Harare = 0x7d3,
        Cairo = 0x7d2,
        EasternEurope = 0x7d1,
        Athens = 0x7d0,
        WestCentralAfrica = 0x3ec,
        Sarajevo = 0x3eb,
        Prague = 0x3ea,
        Paris = 0x3e9,
        Berlin = 0x3e8,
        Monrovia = 0x2,
        GMT = 0x1,
        UTC = 0,
        CapeVerde = -1001,
        Azores = -1000,
        MidAtlantic = -2000,
        Greenland = -3002,
        BuenosAires = -3001,
        Brasilia = -3000,
        Newfoundland = -3300,
        Santiago = -4002,
        Caracas = -4001,
        AtlanticCanada = -4000,
        Bogota = -5002,
        Indiana = -5001,
        Eastern = -5000,
        Saskatchewan = -6003,
        MexicoCity = -6002,
        CentralAmerica = -6001,
        Central = -6000,
        Mazatlan = -7002,
        Arizona = -7001,
        Mountain = -7000,
        Pacific = -8000,
        Alaska = -9000,
        Hawaii = -10000,
        MidwayIsland = -11000,
        InternationalDateLine = -12000
    }

    /// <summary>
    /// The int field covers 4 bytes; StructLayout Size=0x10 pads the struct to 16.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x10), NativeCppClass, DebugInfoInPDB, MiscellaneousBits(0x40)]
    internal struct ToOdCellRange
    {
        private int uit;
    }

    /// <summary>
    /// CoordinateTypeUnknown is 0 and the default.
    /// </summary>
    public enum TypeOfCoordinates
    {
        CoordinateTypeUnknown = 0,
        CoordinateTypeLocal = 1,
        CoordinateTypeGrid = 2,
        CoordinateTypeGeographic = 3
    }

    [Teigha.Runtime.Wrapper("OdUnderlayLayer::State")]
    public enum UnderlayLayerState
    {
        Off = 0,
        On = 1
    }

    /// <summary>
    /// Numbering differs from UnitsValue: Meter is 3 here, while 3 in UnitsValue is Miles, so an
    /// int cast between the two changes the unit.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdGiRasterImage::Units")]
    public enum Unit
    {
        Yard = 7,
        Millimeter = 1,
        Mile = 8,
        Microinches = 9,
        Meter = 3,
        Kilometer = 4,
        Inch = 5,
        GigaMeters = 0x11,
        Foot = 6,
        Centimeter = 2,
        None = 0,
        Parsecs = 20,
        Nanometers = 12,
        Mils = 10,
        Microns = 13,
        LightYears = 0x13,
        Hectometers = 0x10,
        Dekameters = 15,
        Decimeters = 14,
        Astronomical = 0x12,
        Angstroms = 11
    }

    /// <summary>
    /// Low bits 1 to 0x20 are separate kinds; AngleNotTransformed sits far above at 0x10000. There
    /// is no Flags attribute.
    /// </summary>
    public enum UnitType
    {
        Currency = 0x10,
        Angle = 2,
        Volume = 8,
        Unitless = 0,
        Percentage = 0x20,
        Distance = 1,
        Area = 4,
        AngleNotTransformed = 0x10000
    }

    public enum UnitsValue
    {
        Undefined = 0,
        Parsecs = 20,
        LightYears = 0x13,
        Astronomical = 0x12,
        Gigameters = 0x11,
        Hectometers = 0x10,
        Dekameters = 15,
        Decimeters = 14,
        Microns = 13,
        Nanometers = 12,
        Angstroms = 11,
        Yards = 10,
        Mils = 9,
        MicroInches = 8,
        Kilometers = 7,
        Meters = 6,
        Centimeters = 5,
        Millimeters = 4,
        Miles = 3,
        Feet = 2,
        Inches = 1
    }

    /// <summary>
    /// 24-byte opaque block: one 8-byte field plus 16 reserved by the declared Size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size=0x18), DebugInfoInPDB, MiscellaneousBits(0x40), NativeCppClass]
    internal struct UnmgdAuditInfo
    {
        private long uqy;
    }

    public enum UpdateAction
    {
        UpdateRequired = 2,
        Ignore = 1,
        None = 0
    }

    /// <summary>
    /// No zero member: SourceToData is 1 and DataToSource is 2.
    /// </summary>
    public enum UpdateDirection
    {
        DataToSource = 2,
        SourceToData = 1
    }

    /// <summary>
    /// Options start at bit 0x20000; ForPreview | IncludeXrefs = 0x3000000.
    /// </summary>
    public enum UpdateOption
    {
        IncludeXrefs = 0x2000000,
        ForPreview = 0x1000000,
        OverwriteFormatModifiedAfterUpdate = 0x800000,
        OverwriteContentModifiedAfterUpdate = 0x400000,
        ForceFullSourceUpdate = 0x200000,
        AllowSourceUpdate = 0x100000,
        UpdateColumnWidth = 0x80000,
        UpdateRowHeight = 0x40000,
        SkipFormat = 0x20000,
        None = 0
    }

    /// <summary>
    /// Values 1 and 2 match the control and fit members of Vertex3dType; CurveFitVertex (3) has no
    /// counterpart there.
    /// </summary>
    [Teigha.Runtime.Wrapper("OdDb::Vertex2dType")]
    public enum Vertex2dType
    {
        CurveFitVertex = 3,
        SplineFitVertex = 2,
        SplineControlVertex = 1,
        SimpleVertex = 0
    }

    public enum Vertex3dType
    {
        FitVertex = 2,
        ControlVertex = 1,
        SimpleVertex = 0
    }

    [Teigha.Runtime.Wrapper("OdDb::RenderMode")]
    public enum ViewTableRecordRenderMode
    {
        Wireframe = 1,
        Optimized2D = 0,
        HiddenLine = 2,
        GouraudShadedWithWireframe = 6,
        GouraudShaded = 4,
        FlatShadedWithWireframe = 5,
        FlatShaded = 3
    }

    /// <summary>
    /// Visible is 0, so default(Visibility) is visible.
    /// </summary>
    public enum Visibility
    {
        Invisible = 1,
        Visible = 0
    }

    /// <summary>
    /// Every delegate here follows the (sender, args) event pattern, each with its own argument
    /// type.
    /// </summary>
    public delegate void WblockNoticeEventHandler(object sender, WblockNoticeEventArgs e);

    public delegate void XrefBeginOperationEventHandler(object sender, XrefBeginOperationEventArgs e);

    public delegate void XrefComandeeredEventHandler(object sender, XrefComandeeredEventArgs e);

    public enum XrefNotificationStatus
    {
        ResolvedUpdateAvailable = 4,
        ResolvedWithUpdate = 3,
        ResolvedElsewhere = 2,
        ResolvedMatch = 1,
        None = 0
    }

    /// <summary>
    /// The values must match native operation codes.
    /// </summary>
    public enum XrefOperation
    {
        XrefXBindOperation = 8,
        XrefUnloadOperation = 7,
        XrefResolveOperation = 6,
        XrefReloadOperation = 5,
        XrefPathOperation = 4,
        XrefOverlayOperation = 3,
        XrefDetachOperation = 2,
        XrefBindOperation = 1,
        XrefAttachOperation = 0
    }

    public delegate void XrefPreXrefLockFileEventHandler(object sender, XrefPreXrefLockFileEventArgs e);

    public delegate void XrefRedirectedEventHandler(object sender, XrefRedirectedEventArgs e);

    /// <summary>
    /// FileNotFound (4) is declared last but sits between Unreferenced (3) and Unresolved (5) by
    /// value.
    /// </summary>
    public enum XrefStatus
    {
        Unresolved = 5,
        Unreferenced = 3,
        Unloaded = 2,
        Resolved = 1,
        NotAnXref = 0,
        FileNotFound = 4
    }

    public delegate void XrefSubCommandAbortedEventHandler(object sender, XrefSubCommandEventArgs e);

    /// <summary>
    /// The start handler receives the vetoable argument type, while the aborted handler receives
    /// the plain one.
    /// </summary>
    public delegate void XrefSubCommandStartEventHandler(object sender, XrefVetoableSubCommandEventArgs e);
}
