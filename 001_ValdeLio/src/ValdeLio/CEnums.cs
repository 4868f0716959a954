namespace ValdeLio
{
	public enum CCurType
	{
		cDefault,
		cCrossHair,
		cPanHand,
		cWait
	}

	/// <summary>
	/// Cast to and from TdDrawableNode.NodeTypeTD, so the values are that enum's.
	/// </summary>
	public enum CNodeType
	{
		cNone = 0,
		cEndPoint = 1,
		cMidPoint = 2,
		cCenter = 3,
		cNear = 4
	}

	/// <summary>
	/// Cast from TdCanvasHelper.TdSelectionReason, so the values are that enum's.
	/// </summary>
	public enum CSelectionReason
	{
		cUserPointSelection = 0
	}

	/// <summary>
	/// Cast to and from Teigha.DatabaseServices.UnitsValue, so the values are that enum's.
	/// </summary>
	public enum CUnitsValue
	{
		cUndefined = 0,
		cInches = 1,
		cFeet = 2,
		cMiles = 3,
		cMillimeters = 4,
		cCentimeters = 5,
		cMeters = 6,
		cKilometers = 7,
		cMicroInches = 8,
		cMils = 9,
		cYards = 10,
		cAngstroms = 11,
		cNanometers = 12,
		cMicrons = 13,
		cDecimeters = 14,
		cDekameters = 15,
		cHectometers = 16,
		cGigameters = 17,
		cAstronomical = 18,
		cLightYears = 19,
		cParsecs = 20
	}

	public enum CSaveType
	{
		cDwg,
		cDxf,
		cDxb
	}

	public enum CDwgVersion
	{
		cAC025,
		cAC026,
		cAC09,
		cAC10,
		cAC12,
		cAC13,
		cAC14,
		cAC15,
		cAC18,
		cAC21,
		cAC24,
		cAC27,
		cAC32
	}

	/// <summary>
	/// Cast to TdCanvasHelper.Td3DViewType, so the values are that enum's.
	/// </summary>
	public enum C3DViewType
	{
		cTop = 0,
		cBottom = 1,
		cLeft = 2,
		cRight = 3,
		cFront = 4,
		cBack = 5,
		cSWIso = 6,
		cSEIso = 7,
		cNEIso = 8,
		cNWIso = 9
	}

	/// <summary>
	/// Cast to Teigha.DatabaseServices.RenderMode, so the values are that enum's.
	/// </summary>
	public enum CRenderMode
	{
		cOptimized2D = 0,
		cWireframe = 1,
		cHiddenLine = 2,
		cFlatShaded = 3,
		cGouraudShaded = 4,
		cFlatShadedWithWireframe = 5,
		cGouraudShadedWithWireframe = 6
	}

	/// <summary>
	/// Cast to OdDb.LineWeight, so the values are that enum's: hundredths of a millimetre, and
	/// negative for the by-layer, by-block and default weights.
	/// </summary>
	public enum CLineWeight
	{
		cLnWt000 = 0,
		cLnWt005 = 5,
		cLnWt009 = 9,
		cLnWt013 = 13,
		cLnWt015 = 15,
		cLnWt018 = 18,
		cLnWt020 = 20,
		cLnWt025 = 25,
		cLnWt030 = 30,
		cLnWt035 = 35,
		cLnWt040 = 40,
		cLnWt050 = 50,
		cLnWt053 = 53,
		cLnWt060 = 60,
		cLnWt070 = 70,
		cLnWt080 = 80,
		cLnWt090 = 90,
		cLnWt100 = 100,
		cLnWt106 = 106,
		cLnWt120 = 120,
		cLnWt140 = 140,
		cLnWt158 = 158,
		cLnWt200 = 200,
		cLnWt211 = 211,
		cLnWtByLayer = -1,
		cLnWtByBlock = -2,
		cLnWtByLwDefault = -3
	}

	/// <summary>
	/// Cast from the result of the native PDF import.
	/// </summary>
	public enum CImportResult
	{
		cSuccess = 0,
		cBadFile = 1,
		cBadPassword = 2,
		cInvalidPageNumber = 3
	}
}
