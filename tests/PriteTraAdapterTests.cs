/*
 * Checks an adapter over a native PriteTra object, passing the test class itself as logger and
 * proxy client so that the logged text collects in m_log.
 */
using GalretiaNetworkingCli;
using GalretiaUtilsCli;
using LibPriteTra;
using Xunit;

namespace PriteTra.Cli.Tests
{
    /// <summary>The class is the adapter's logger and proxy client.</summary>
    public unsafe class PriteTraAdapterTests : IGalretiaUtilsLoggerDelegateCli, ISocksHttpClientCli
    {
        private string m_log = "";

        public void Log(string message)
        {
            // Semicolons separate the messages so their order and count show in one string.
            this.m_log += message + ";";
        }

        [Fact]
        public void ConfigureNetworkingHandsOnItsArguments()
        {
            var native = new IPriteTra();
            using (var adapter = new PriteTraAdapter(&native))
            {
                // Expected to log just "a", since no proxy reaches the native stub.
                adapter.ConfigureNetworking(this, "a");
                adapter.ConfigureNetworking(this, this, "b");
            }
            Assert.Equal("a;b via proxy;", this.m_log);
        }

        [Fact]
        public void DisposingTwiceReleasesOnce()
        {
            var native = new IPriteTra();
            // The adapter holds a pointer to this stack struct, so ReleaseCount reflects its
            // Release calls.
            var adapter = new PriteTraAdapter(&native);
            adapter.Dispose();
            adapter.Dispose();
            Assert.Equal(1, native.ReleaseCount);
        }
    }
}
