/*
 * Text attachment positions numbered 1 to 24 with no gaps and nothing at 0.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum AttachmentPoint
    {
        // Fields
        BaseAlign = 13,
        BaseCenter = 11,
        BaseFit = 0x11,
        BaseLeft = 10,
        BaseMid = 0x15,
        BaseRight = 12,
        BottomAlign = 14,
        BottomCenter = 8,
        BottomFit = 0x12,
        BottomLeft = 7,
        BottomMid = 0x16,
        BottomRight = 9,
        MiddleAlign = 15,
        MiddleCenter = 5,
        MiddleFit = 0x13,
        MiddleLeft = 4,
        MiddleMid = 0x17,
        MiddleRight = 6,
        TopAlign = 0x10,
        TopCenter = 2,
        TopFit = 20,
        /// <summary>
        /// Values 1–9 form a Top/Middle/Bottom by Left/Center/Right grid, with row (v-1)/3 and
        /// column (v-1)%3: MiddleRight 6 gives row 1, column 2.
        /// </summary>
        TopLeft = 1,
        TopMid = 0x18,
        TopRight = 3
    }
}
