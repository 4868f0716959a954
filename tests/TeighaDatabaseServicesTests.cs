/*
 * Checks Teigha.DatabaseServices types: SectionGeneration carries a WrapperAttribute naming its
 * wrapped class, two of its flags combine to 0x11, two enum pairs hold different values, and a
 * SystemVariableChangedEventHandler hands its event args to the handler as the same instance.
 */
using System;
using Teigha.DatabaseServices;
using Teigha.Runtime;
using Xunit;

namespace Tests
{
    public class TeighaDatabaseServicesTests
    {
        [Fact]
        public void CallerReadsWrapperCombinesFlagsAndRaisesHandler()
        {
            var wrapper = (WrapperAttribute)Attribute.GetCustomAttribute(typeof(SectionGeneration), typeof(WrapperAttribute));
            Assert.EndsWith("SectionSettings::Generation", wrapper.WrappedClass);
            Assert.Equal(0x11, (int)(SectionGeneration.SourceAllObjects | SectionGeneration.DestinationNewBlock));
            Assert.NotEqual(XrefOperation.XrefBindOperation, XrefOperation.XrefXBindOperation);
            Assert.NotEqual(TableStyleOverride.TitleVerticalLeftLineWeight, TableStyleOverride.TitleVerticalInsideLineWeight);

            SystemVariableChangedEventArgs seen = null;
            SystemVariableChangedEventHandler changed = (sender, e) => seen = e;
            var args = new SystemVariableChangedEventArgs();
            changed(this, args);
            Assert.Same(args, seen);
        }
    }
}
