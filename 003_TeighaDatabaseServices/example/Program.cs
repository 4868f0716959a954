using System;
using Teigha.DatabaseServices;
using Teigha.Runtime;

namespace Teigha.Example
{
    /// <summary>
    /// Uses the library as a caller would: the native name behind an enum, a combined flag set
    /// and a raised notification.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var wrapper = (WrapperAttribute)Attribute.GetCustomAttribute(typeof(SectionGeneration), typeof(WrapperAttribute));
            Console.WriteLine("SectionGeneration wraps " + wrapper.WrappedClass);

            var generation = SectionGeneration.SourceAllObjects | SectionGeneration.DestinationNewBlock;
            Console.WriteLine("Generation " + generation + " = 0x" + ((int)generation).ToString("x"));

            SystemVariableChangedEventHandler changed = (sender, e) => Console.WriteLine(e.GetType().Name + " raised by " + sender);
            changed("the example", new SystemVariableChangedEventArgs());
        }
    }
}
