using AppServer;
using Kingdee.BOS;
using Xunit;

// The application-server stand-in keeps its records in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarCodeServiceHelper.Tests
{
    /// <summary>
    /// Base of the tests that run through the application-server stand-in: it is started, and its
    /// records are cleared before each test.
    /// </summary>
    public abstract class StandInTest
    {
        protected readonly Context Ctx = new Context();

        static StandInTest()
        {
            ServiceStandIn.Start();
        }

        protected StandInTest()
        {
            ServiceStandIn.Reset();
        }

        /// <summary>
        /// The one call the service received: that method of TService, with those arguments, and
        /// the service was closed.
        /// </summary>
        protected static ServiceCall AssertForwarded<TService>(string method, params object[] args)
        {
            ServiceCall call = Assert.Single(ServiceStandIn.Calls);
            Assert.Equal(typeof(TService), call.Interface);
            Assert.Equal(method, call.Method);
            Assert.Equal(args, call.Args);
            Assert.True(call.Service.Closed);
            return call;
        }
    }
}
