// Stand-in for Plugin.Connectivity (not served by NuGet): the device is connected when the machine
// has a network interface up (loopback included), and a host is reachable when a TCP connection to it opens in time.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new SocketConnectivity();

        class SocketConnectivity : IConnectivity
        {
            public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus != OperationalStatus.Down);

            public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
            {
                if (string.IsNullOrEmpty(host)) return false;
                using (var client = new TcpClient())
                {
                    try
                    {
                        var connect = client.ConnectAsync(host, port);
                        if (await Task.WhenAny(connect, Task.Delay(msTimeout)) != connect)
                        {
                            // timed out: the connect still ends (faulted once the client is disposed); observe it
                            _ = connect.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
                            return false;
                        }
                        await connect; // a refused connection throws here and is caught below
                        return client.Connected;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
        }
    }
}
