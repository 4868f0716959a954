using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// NativeCppClass marks the type as a native C++ class, and the explicit Size sets the struct's
    /// full byte count independently of its declared field.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord61
    {
        /// <summary>
        /// The field covers bytes 0 to 7, and Size = 16 leaves bytes 8 to 15 without a name, so
        /// copying the struct still moves all 16 bytes.
        /// </summary>
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord58
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord67
    {
        /// <summary>
        /// A 24-byte record, so bytes 8 to 23 are reserved with no field over them.
        /// </summary>
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord66
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord56
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord55
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord37
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord38
    {
        private long _vec_alloc;
    }

    /// <summary>
    /// bad_alloc has the same 24-byte shape as NativeRecord67, but it is a distinct type, so a
    /// pointer to one converts to the other only with an explicit cast.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct bad_alloc
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 80)]
    internal struct NativeRecord26
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord27
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord04
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord35
    {
        /// <summary>
        /// Size = 8 equals the size of the long, so the field fills the whole struct and there is
        /// no trailing padding.
        /// </summary>
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct exception
    {
        /// <summary>
        /// The same 24-byte pattern as bad_alloc above, but with a differently named field, so code
        /// that relies on the size alone cannot tell the two types apart.
        /// </summary>
        private long _svec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord17
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord15
    {
        private long _string_alloc;
    }
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord20
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct NativeRecord30
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct NativeRecord31
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord49
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord50
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord19
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord08
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord18
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord10
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord45
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord29
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord07
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord44
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord39
    {
        /// <summary>
        /// The field fills all 8 bytes, so this struct is exactly as large as a single long.
        /// </summary>
        private long allocator;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord40
    {
        private long allocator;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord41
    {
        private long allocator;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord43
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord14
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord03
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord42
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord02
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord06
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord34
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord51
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord01
    {
        private long _Ptr;
    }

    /// <summary>
    /// This struct is public while the others near it are internal, and ValdeLio's selection and
    /// snap delegates take it by pointer. With Size = 16, entities + 1 advances the address by 16
    /// bytes.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord57
    {
        private long _vec_alloc;
    }

    /// <summary>
    /// Also public, and used as a pointer parameter by ClGripSelected. Its 16-byte size matches
    /// NativeRecord57, but the two types are not interchangeable without a cast.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord53
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord22
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord23
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord24
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord21
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord52
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord46
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord12
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord16
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord25
    {
        private long _vec_alloc;
    }

    /// <summary>
    /// Unlike the other records, the field here is a double, which takes bytes 0 to 7 and is
    /// followed by 8 unnamed bytes. Copying the struct moves the raw bits unchanged, whatever they
    /// encode.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord64
    {
        private double _val;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    internal struct NativeRecord48
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord62
    {
        private long _Ptr;
    }
    
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord33
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord36
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord54
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord05
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord09
    {
        private long _string_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord11
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord13
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct NativeRecord28
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct NativeRecord47
    {
        private long _Ptr;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord59
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord60
    {
        private long _vec_alloc;
    }

    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord63
    {
        private long _Ptr;
    }

    /// <summary>
    /// The last record follows the common 16-byte pattern: the field at offset 0 and 8 unnamed
    /// bytes after it.
    /// </summary>
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct NativeRecord65
    {
        private long _Ptr;
    }
}
