/*
 * Declares option enums for PDF export and status and format enums for DWF import and export. Most
 * carry a Wrapper attribute naming a native type. The enums hold no logic; their integer values
 * carry the meaning.
 */
namespace Teigha.Export_Import
{
    [Teigha.Runtime.Wrapper("PDFExportParams::ColorPolicy")]
    public enum ColorPolicy
    {
        Grayscale = 2,
        Mono = 1,
        NoPolicy = 0
    }

    public enum DWFImportResult
    {
        Bad_database = 4,
        Bad_file = 3,
        Bad_password = 2,
        Fail = 1,
        Success = 0
    }

    [Teigha.Runtime.Wrapper("DW_FORMAT")]
    public enum DwfFormat
    {
        XPS = 3,
        ASCII = 2,
        UNCOMPRESSED_BINARY = 1,
        COMPRESSED_BINARY = 0
    }

    [Teigha.Runtime.Wrapper("DwfVersion")]
    public enum DwfVersion
    {
        Dwf_v6_unknown = 0x25a,
        Dwf_v60 = 600,
        Dwf_v55 = 0x37,
        Dwf_v42 = 0x2a
    }

    [Teigha.Runtime.Wrapper("PDFExportParams::ExportHatchesType")]
    public enum ExportHatchesType
    {
        Drawing = 1,
        Bitmap = 0,
        PdfPaths = 2
    }

    /// <summary>
    /// Default is 0x806 = ZoomToExtentsMode (0x800) | SHXTextAsGeometry (4) | TTFTextAsGeometry
    /// (2). There is no Flags attribute, so other combinations format as numbers.
    /// </summary>
    [Teigha.Runtime.Wrapper("PDFExportParams::PDFExportFlags")]
    public enum PDFExportFlags
    {
        Default = 0x806,
        IncludeOffLayers = 0x20,
        EnableLayers = 0x10,
        ZoomToExtentsMode = 0x800,
        SimpleGeomOptimization = 8,
        SHXTextAsGeometry = 4,
        TTFTextAsGeometry = 2,
        EmbededTTF = 1,
        ZeroFlag = 0
    }

    /// <summary>
    /// Last and PDFv1_6 share 0x10, so formatting that value may print either name.
    /// </summary>
    [Teigha.Runtime.Wrapper("PDFExportParams::PDFExportVersions")]
    public enum PDFExportVersions
    {
        Last = 0x10,
        PDFv1_6 = 0x10,
        PDFv1_5 = 15,
        PDFv1_4 = 14,
        PDFv1_3 = 13,
        PDFv1_2 = 12,
        PDFv1_1 = 11,
        PDFv1_0 = 10
    }

    [Teigha.Runtime.Wrapper("PDFExportParams::PDF_A_mode")]
    public enum PDF_A_mode
    {
        PdfA2b = 2,
        PdfA1b = 1,
        PdfANone = 0
    }
}
