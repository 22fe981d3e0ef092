// Stand-in for Google's Places autocomplete and Geocoding web services, which the app asks for
// location suggestions and for the chosen address's coordinates. It answers the two requests from
// the places (name, lat, lng) in a JSON file, over HTTPS on 127.0.0.1 on the port given.
// Usage: MapsWebApi <places.json> <port> <cert.pem> <key.pem>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace MapsWebApi
{
    public class Place
    {
        public string Name { get; set; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public static class Server
    {
        public static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: MapsWebApi <places.json> <port> <cert.pem> <key.pem>");
                Environment.Exit(2);
            }
            var places = JsonSerializer.Deserialize<List<Place>>(File.ReadAllText(args[0]), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            var app = Start(places, int.Parse(args[1]), args[2], args[3]);
            Console.WriteLine("Maps web API stand-in listening on https://127.0.0.1:" + args[1]);
            app.WaitForShutdown();
        }

        public static WebApplication Start(List<Place> places, int port, string certPem, string keyPem)
        {
            var cert = X509Certificate2.CreateFromPemFile(certPem, keyPem);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k => k.Listen(IPAddress.Loopback, port, l => l.UseHttps(cert)));
            var app = builder.Build();
            // The key and any other query parameters are ignored, although Google's service
            // refuses requests without a valid key. Each prediction here carries only a
            // description and no place_id.
            app.MapGet("/maps/api/place/autocomplete/json", (string input) =>
            {
                var found = Matching(places, p => p.Name.Contains(input ?? "", StringComparison.OrdinalIgnoreCase));
                var predictions = new JsonArray(found.Select(p => (JsonNode)new JsonObject { ["description"] = p.Name }).ToArray());
                return Reply(new JsonObject { ["status"] = found.Count > 0 ? "OK" : "ZERO_RESULTS", ["predictions"] = predictions });
            });
            // Only a case-insensitive exact match on a place's name counts, whereas Google
            // geocodes free-form addresses. Each result holds only formatted_address and
            // geometry.location.
            app.MapGet("/maps/api/geocode/json", (string address) =>
            {
                // The query string's '+' arrives here as a space.
                var found = Matching(places, p => string.Equals(p.Name, (address ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
                var results = new JsonArray(found.Select(p => (JsonNode)new JsonObject
                {
                    ["formatted_address"] = p.Name,
                    ["geometry"] = new JsonObject { ["location"] = new JsonObject { ["lat"] = p.Lat, ["lng"] = p.Lng } }
                }).ToArray());
                return Reply(new JsonObject { ["status"] = found.Count > 0 ? "OK" : "ZERO_RESULTS", ["results"] = results });
            });
            app.Start();
            return app;
        }

        static List<Place> Matching(List<Place> places, Func<Place, bool> match)
        {
            lock (places) return places.Where(match).ToList();
        }

        static IResult Reply(JsonObject body) => Results.Text(body.ToJsonString(), "application/json");
    }
}
