/*
 * Runs the CmsServer and MapsWebApi servers on loopback for a test and writes the preferences that
 * point the app at them. A test fills cms and places, then calls StartCms and, if it needs maps,
 * StartMaps. Each start picks an unused port and stores it where postToCMS and the map lookups
 * read it. Dispose stops both servers before the device shuts down.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using CmsServer;
using Microsoft.AspNetCore.Builder;

namespace lorriDex.CitizenPublic.Tests
{
    /// <summary>
    /// A device whose preferences point at a CMS stand-in that this test starts on free loopback
    /// ports, with the certificate that SSL_CERT_FILE's folder holds (.ci/run makes it).
    /// </summary>
    public abstract class OnlineDeviceTest : DeviceTest
    {
        protected readonly CmsData cms = new CmsData();
        protected readonly System.Collections.Generic.List<MapsWebApi.Place> places = new System.Collections.Generic.List<MapsWebApi.Place>();
        WebApplication server, maps;

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Binding port 0 makes the system pick an unused port. That port is read back, and the
            // listener is released so the server can take it.
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string CertFile(string name)
        {
            string bundle = Environment.GetEnvironmentVariable("SSL_CERT_FILE")
                ?? throw new InvalidOperationException("SSL_CERT_FILE must name the bundle stubs/CmsServer/make-cert.sh made");
            // Example: a bundle at /x/bundle.pem gives /x/localhost.pem for the certificate.
            return Path.Combine(Path.GetDirectoryName(bundle), name);
        }

        /// <summary>The map web services' stand-in, serving the test's places.</summary>
        protected void StartMaps()
        {
            int port = FreePort();
            maps = MapsWebApi.Server.Start(places, port, CertFile("localhost.pem"), CertFile("localhost.key"));
            Prefs(("VePMapsWebAPIHost", "localhost:" + port));
        }

        protected void StartCms(string distanceIndex)
        {
            int port1 = FreePort(), port2 = FreePort();
            server = Server.Start(cms, port1, port2, CertFile("localhost.pem"), CertFile("localhost.key"));
            // Ports are stored with their leading colon because postToCMS appends them directly
            // after the host. The email and session S-1 match the user that CmsUser builds for the
            // name Boss.
            Prefs(("QuavaVanEmail", "boss@example.com"), ("QuavaVanLoginSession", "S-1"), ("VePCMSWebAPIAddress", "localhost"),
                ("VePCMSWebAPIPort1st", ":" + port1), ("VePCMSWebAPIPort2nd", ":" + port2), ("VePCMSWebAPIPrefix1st", "api"),
                ("QuavaVanSetLocationDistanceInKm", distanceIndex));
        }

        /// <summary>
        /// The email is the lowercased name. Only the name Boss gets the session StartCms stores,
        /// and Location is parsed from the JSON text passed in.
        /// </summary>
        protected User CmsUser(string name, string jobStatus, string location) => new User
        {
            Email = name.ToLowerInvariant() + "@example.com", Session = name == "Boss" ? "S-1" : "", UserName = name, CompanyName = "Acme",
            PhoneNumber = "0123456789", UserStatus = "1", JobStatus = jobStatus, Location = JsonNode.Parse(location)
        };

        public override void Dispose()
        {
            server?.StopAsync().Wait();
            maps?.StopAsync().Wait();
            base.Dispose();
        }
    }
}
