/*
 * Declares the managed contract for setting up networking with a logger and base URL, either
 * through a proxy client or without one.
 */
using GalretiaNetworkingCli;
using GalretiaUtilsCli;

namespace PriteTra.Cli
{
    /// <summary>Managed interface of the native PriteTra service.</summary>
    public interface IPriteTraCli
    {
        void ConfigureNetworking(ISocksHttpClientCli proxyClient, IGalretiaUtilsLoggerDelegateCli loggerDelegate, string baseUrl);
        void ConfigureNetworking(IGalretiaUtilsLoggerDelegateCli loggerDelegate, string baseUrl);
    }
}
