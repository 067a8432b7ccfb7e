/*
 * Starts a private redis-server process for the tests and waits until it answers, so that tests
 * can hand its Address to RedisClient. The constructor picks a port, launches the server on it,
 * and polls with PING until it replies. Dispose kills the process and waits for it to end.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using FreeRedis;

namespace RALNOZA.Base.Client.Tests
{
    /// <summary>
    /// A real redis-server (Debian's package) started for the tests on a free port of 127.0.0.1.
    /// </summary>
    public class RedisServer : IDisposable
    {
        private readonly Process process;

        public string Address { get; }

        public RedisServer()
        {
            // Binding to port 0 makes the OS choose a free loopback port, which is read back and
            // then released so redis-server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = "127.0.0.1:" + port;
            // Snapshots, the append-only file and logging are all turned off, so the server keeps
            // data only in memory and writes nothing to disk.
            process = Process.Start("redis-server", $"--port {port} --bind 127.0.0.1 --save \"\" --appendonly no --logfile /dev/null");
            using var redis = new RedisClient(Address);
            // The filter catches failures only while i < 50, giving 51 pings and up to 50 sleeps
            // of 100 ms (about 5 s); a failure on the last ping leaves the constructor with that
            // exception.
            for (var i = 0; ; i++)
            {
                try
                {
                    redis.Ping();
                    return;
                }
                catch (Exception) when (i < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
