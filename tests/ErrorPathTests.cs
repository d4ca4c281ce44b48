/*
 * Checks that when a service method throws, the helper lets that same exception object reach its
 * caller, neither wrapped nor replaced, and still closes the service it opened. Each test
 * registers a throwing answer, calls the helper, compares the caught exception by reference, then
 * inspects the single recorded call.
 */
using AppServer;
using Kingdee.K3.BD.BarCode.Contracts;
using Kingdee.K3.BD.BarCode.Core;
using Kingdee.K3.BD.BarCode.Core.DataModel.Service;
using Kingdee.K3.BD.BarCode.ServiceHelper;
using System;
using Xunit;

namespace BarCodeServiceHelper.Tests
{
    /// <summary>
    /// A service that throws: the caller gets that same exception, and the service is closed.
    /// </summary>
    public class ErrorPathTests : StandInTest
    {
        [Fact]
        public void An_explain_exception_reaches_the_caller_and_the_service_is_closed()
        {
            var thrown = new BarCodeExplainException();
            ServiceStandIn.Answer<IBarCodeExplainService>("ExplainBatchBarCode", args => throw thrown);

            var caught = Assert.Throws<BarCodeExplainException>(() => BarCodeExplainServiceHelper.ExplainBatchBarCode(new BarcodeExplainArgs { Context = Ctx }));

            Assert.Same(thrown, caught);
            // Exactly one call was recorded, and its service reports Closed even though the call
            // failed.
            Assert.True(Assert.Single(ServiceStandIn.Calls).Service.Closed);
        }

        [Fact]
        public void A_service_exception_reaches_the_caller_and_the_service_is_closed()
        {
            var thrown = new InvalidOperationException("database down");
            ServiceStandIn.Answer<IBarCodePrintService>("GetPrintCountByBarCode", args => throw thrown);

            var caught = Assert.Throws<InvalidOperationException>(() => BarCodePrintServiceHelper.GetPrintCountByBarCode(Ctx, "B1"));

            // Assert.Same demands reference identity, so a helper that wrapped or recreated the
            // exception would fail here.
            Assert.Same(thrown, caught);
            Assert.True(Assert.Single(ServiceStandIn.Calls).Service.Closed);
        }
    }
}
