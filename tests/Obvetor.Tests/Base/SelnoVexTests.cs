/*
 * Checks that a SelnoVex component registers itself as CTIFramework.CTI when constructed, refuses
 * a second instance while one is registered, and frees the slot again on Dispose.
 */
using System;
using SelnoVex;
using SelnoVex.Enums;
using Xunit;

namespace Obvetor.Tests.Base
{
    public class SelnoVexTests
    {
        /// <summary>
        /// Smallest concrete component: initialization succeeds and GetLines adds no lines, so no
        /// line is found for any pid.
        /// </summary>
        class Cti : SelnoVex.Abstract.SelnoVex
        {
            public override bool Initialize() { return true; }
            public override SelnoVexType GetCTIType() { return SelnoVexType.TAPI; }
            protected override void GetLines() { }
        }

        [Fact]
        public void Component_RegistersItselfOnceUntilDisposed()
        {
            Cti first = new Cti();
            try
            {
                Assert.Same(first, CTIFramework.CTI);
                Assert.Throws<InvalidOperationException>(() => new Cti());
                Assert.Null(first.GetLineForPid(1));
            }
            finally
            {
                first.Dispose();
            }
            Assert.Null(CTIFramework.CTI);
            // Constructing again after Dispose must succeed; disposing at once leaves the slot
            // free for other tests.
            new Cti().Dispose();
        }
    }
}
