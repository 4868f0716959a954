/*
 * Value type codes, each a single bit from Long 1 to General 0x200, so several types can form one
 * mask; Unknown is 0.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum DataType
    {
        // Fields
        Buffer = 0x80,
        Date = 8,
        Double = 2,
        General = 0x200,
        Long = 1,
        ObjectId = 0x40,
        Point = 0x10,
        Point3d = 0x20,
        Resbuf = 0x100,
        String = 4,
        Unknown = 0
    }
}
