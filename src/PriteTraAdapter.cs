/*
 * Wraps a native IPriteTra pointer behind the managed IPriteTraCli interface, forwarding
 * networking configuration straight to the native object. The native object is released through
 * its own Release call at most once, either from an explicit Dispose or from the finalizer, with
 * m_disposed guarding against a second release.
 */
using System;
using GalretiaNetworkingCli;
using GalretiaUtilsCli;
using LibPriteTra;
using LibGalretiaUtils;

namespace PriteTra.Cli
{
    /// <summary>
    /// CLI adapter implementation that bridges C++ IPriteTra to C# IPriteTraCli.
    /// Implements the adapter pattern to provide a managed interface over native resources.
    /// </summary>
    internal partial class PriteTraAdapter : IPriteTraCli, IDisposable
    {
        public unsafe PriteTraAdapter(IPriteTra* nativeService)
        {
            this.m_nativeService = nativeService;
            this.m_observerBridge = null;
            this.m_disposed = false;
            if (nativeService == null)
            {
                throw new ArgumentNullException("nativeService", "Native service cannot be null");
            }
        }
        ~PriteTraAdapter()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// Forwards the arguments unchanged to the native service; proxyClient is null when called
        /// through the two-argument overload.
        /// </summary>
        public virtual unsafe void ConfigureNetworking(ISocksHttpClientCli proxyClient, IGalretiaUtilsLoggerDelegateCli loggerDelegate, string baseUrl)
        {
            this.m_nativeService->ConfigureNetworking(proxyClient, loggerDelegate, baseUrl);
        }
        public virtual void ConfigureNetworking(IGalretiaUtilsLoggerDelegateCli loggerDelegate, string baseUrl)
        {
            // Passing null as the proxy client selects the configuration without a proxy.
            this.ConfigureNetworking(null, loggerDelegate, baseUrl);
        }
        /// <summary>
        /// The finalizer passes false and Dispose passes true, and both paths release the native
        /// object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseNativeResources();
            }
            else
            {
                this.ReleaseNativeResources();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit release, this stops the finalizer from attempting the release
            // again.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        private void DisposeAdapter()
        {
            this.ReleaseNativeResources();
        }
        private unsafe void ReleaseNativeResources()
        {
            // Once; a constructor that threw left nothing to release.
            if (!this.m_disposed && this.m_nativeService != null)
            {
                this.m_nativeService->Release();
            }
            // Set even when nothing was released, so every later call does nothing.
            this.m_disposed = true;
        }
        private unsafe IPriteTra* m_nativeService;
        private unsafe ObserverBridge* m_observerBridge;
        private bool m_disposed;
    }
}
