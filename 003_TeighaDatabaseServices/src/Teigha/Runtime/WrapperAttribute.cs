using System;

namespace Teigha.Runtime
{
    /// <summary>
    /// Names the native type that the marked managed type wraps.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class WrapperAttribute : Attribute
    {
        public WrapperAttribute(string wrappedClass)
        {
            WrappedClass = wrappedClass;
        }

        public string WrappedClass { get; }
    }
}
