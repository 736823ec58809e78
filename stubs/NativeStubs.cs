// Stand-ins for the native and Galretia libraries, which are not available here.
using GalretiaNetworkingCli;
using GalretiaUtilsCli;

namespace LibGalretiaUtils
{
}

namespace GalretiaNetworkingCli
{
    public interface ISocksHttpClientCli
    {
    }
}

namespace GalretiaUtilsCli
{
    public interface IGalretiaUtilsLoggerDelegateCli
    {
        void Log(string message);
    }
}

namespace LibPriteTra
{
    public struct ObserverBridge
    {
    }

    public struct IPriteTra
    {
        public int ReleaseCount;
        public void ConfigureNetworking(ISocksHttpClientCli proxyClient, IGalretiaUtilsLoggerDelegateCli loggerDelegate, string baseUrl)
        {
            loggerDelegate.Log(proxyClient == null ? baseUrl : baseUrl + " via proxy");
        }
        // Stands in for deleting the object.
        public void Release()
        {
            this.ReleaseCount++;
        }
    }
}
