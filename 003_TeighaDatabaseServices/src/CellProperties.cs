/*
 * Bit mask naming cell properties, one distinct power-of-two bit each from 0x1 to 0x40000, with
 * Invalid 0 as the empty mask.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellProperties
    {
        // Fields
        Alignment = 0x10,
        AutoScale = 0x100,
        BackgroundColor = 0x200,
        ContentColor = 0x20,
        ContentLayout = 0x4000,
        DataFormat = 2,
        DataType = 1,
        FlowDirBtoT = 0x10000,
        Invalid = 0,
        MarginBottom = 0x2000,
        MarginHorzSpacing = 0x20000,
        /// <summary>
        /// Margin bits are 0x400, 0x800, 0x1000 and 0x2000 (Left, Top, Right, Bottom), so all four
        /// margins together form 0x3C00.
        /// </summary>
        MarginLeft = 0x400,
        MarginRight = 0x1000,
        MarginTop = 0x800,
        MarginVertSpacing = 0x40000,
        MergeAll = 0x8000,
        Rotation = 4,
        Scale = 8,
        TextHeight = 0x80,
        TextStyle = 0x40
    }
}
