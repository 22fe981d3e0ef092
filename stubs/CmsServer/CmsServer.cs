// Stand-in for the company's CMS web API that the app calls over HTTPS. It answers the requests the
// app makes (team groups, user profile, the job tracker's and the evacuation's requests) from the
// users, sessions, groups, member statuses, locations, jobs and evacuation settings in a JSON file,
// keeps its changes in memory while it runs, and listens on 127.0.0.1 on the two ports given, with a
// certificate for localhost.
// Usage: CmsServer <data.json> <port1> <port2> <cert.pem> <key.pem>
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

namespace CmsServer
{
    public class User
    {
        public string Email { get; set; }
        public string Session { get; set; }
        public string UserName { get; set; }
        public string CompanyName { get; set; }
        public string PhoneNumber { get; set; }
        public string UserStatus { get; set; }
        public string JobStatus { get; set; }
        /// <summary>An array of {TS, Lat, Lon} fixes, or one {Lat, Lon} object.</summary>
        public JsonNode Location { get; set; }
        /// <summary>The id of the evacuation location in the user's profile.</summary>
        public string EvacuationLocation { get; set; } = "";
        /// <summary>Whether the user controls the evacuations of that location (may end them).</summary>
        public bool ControlsEvacuation { get; set; }
        /// <summary>The user's status in an evacuation's head count (Safe, InDanger, ... or NoReply).</summary>
        public string EvacuationStatus { get; set; } = "NoReply";
    }

    public class NamedItem
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class Evacuation
    {
        public string TrackID { get; set; }
        public string Company { get; set; }
        public string Mode { get; set; }
        public string Reason { get; set; }
        public string Location { get; set; }
        public string MusterPoint { get; set; }
        public bool Ongoing { get; set; }
        public List<string> Messages { get; set; } = new List<string>();
    }

    public class Group
    {
        public string GroupID { get; set; }
        public string GroupName { get; set; }
        public List<string> Members { get; set; } = new List<string>();
    }

    public class Job
    {
        public int JobID { get; set; }
        public string JobNum { get; set; }
        public string AssignedTo { get; set; }
        public bool Done { get; set; }
        public string AssignMessage { get; set; }
        public string JobType { get; set; } = "";
        public string JobDetail { get; set; } = "";
        public string JobStatus { get; set; } = "0";
        public string CompanyName { get; set; } = "";
        public string CompanyContact { get; set; } = "";
        public string CompanyAddress { get; set; } = "";
        public string CompanyPersonName { get; set; } = "";
        public string CompanyPersonContact { get; set; } = "";
        /// <summary>yyyy-MM-dd and HH:mm:ss.</summary>
        public string StartDate { get; set; } = "";
        public string EndDate { get; set; } = "";
        public string StartTime { get; set; } = "";
        public string EndTime { get; set; } = "";
        public double Lat { get; set; }
        public double Lon { get; set; }
    }

    public class CmsData
    {
        public List<User> Users { get; set; } = new List<User>();
        public List<Group> Groups { get; set; } = new List<Group>();
        public List<Job> Jobs { get; set; } = new List<Job>();
        public List<string> Exceptions { get; set; } = new List<string>();
        public List<NamedItem> EvacuationReasons { get; set; } = new List<NamedItem>();
        public List<NamedItem> EvacuationLocations { get; set; } = new List<NamedItem>();
        public List<NamedItem> MusterPoints { get; set; } = new List<NamedItem>();
        public List<Evacuation> Evacuations { get; set; } = new List<Evacuation>();

        public static CmsData Load(string path) =>
            JsonSerializer.Deserialize<CmsData>(File.ReadAllText(path), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
    }

    public static class Server
    {
        public static void Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: CmsServer <data.json> <port1> <port2> <cert.pem> <key.pem>");
                Environment.Exit(2);
            }
            var app = Start(CmsData.Load(args[0]), int.Parse(args[1]), int.Parse(args[2]), args[3], args[4]);
            Console.WriteLine("CMS stand-in listening on https://127.0.0.1:" + args[1] + " and :" + args[2]);
            app.WaitForShutdown();
        }

        public static WebApplication Start(CmsData data, int port1, int port2, string certPem, string keyPem)
        {
            var cert = X509Certificate2.CreateFromPemFile(certPem, keyPem);
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(k =>
            {
                k.Listen(IPAddress.Loopback, port1, l => l.UseHttps(cert));
                k.Listen(IPAddress.Loopback, port2, l => l.UseHttps(cert));
            });
            var app = builder.Build();
            app.MapPost("/{prefix}/RequestUserGroups", (HttpContext c) => Answer(c, data, RequestUserGroups));
            app.MapPost("/{prefix}/RequestUserProfile", (HttpContext c) => Answer(c, data, RequestUserProfile));
            app.MapPost("/MobileEmergency/RequestEvacuationSetting", (HttpContext c) => Answer(c, data, RequestEvacuationSetting));
            app.MapPost("/MobileEmergency/StartEvacuation", (HttpContext c) => Answer(c, data, StartEvacuation));
            app.MapPost("/MobileEmergency/EndEvacuation", (HttpContext c) => Answer(c, data, EndEvacuation));
            app.MapPost("/MobileEmergency/EvacuationTrigger", (HttpContext c) => Answer(c, data, EvacuationTrigger));
            app.MapPost("/MobileEmergency/RequestEvacuationHeadCount", (HttpContext c) => Answer(c, data, RequestEvacuationHeadCount));
            app.MapPost("/MobileJobTracker/AssignJob", (HttpContext c) => Answer(c, data, AssignJob));
            app.MapPost("/MobileJobTracker/LogException", (HttpContext c) => Answer(c, data, LogException));
            app.MapPost("/MobileJobTracker/RequestJobList", (HttpContext c) => Answer(c, data, RequestJobList));
            app.MapPost("/MobileJobTracker/GetJobStatus", (HttpContext c) => Answer(c, data, GetJobStatus));
            app.Start();
            return app;
        }

        static IResult Answer(HttpContext c, CmsData data, Func<CmsData, User, JsonObject, JsonObject> handler)
        {
            var body = JsonNode.Parse(new StreamReader(c.Request.Body).ReadToEndAsync().Result)?.AsObject() ?? new JsonObject();
            lock (data)
            {
                var user = data.Users.FirstOrDefault(u => u.Email == (string)body["cur_user"] && !string.IsNullOrEmpty(u.Session) && u.Session == (string)body["QuavaVanLoginSession"]);
                var reply = user == null ? new JsonObject { ["Status"] = "-1", ["Message"] = "Invalid login session" } : handler(data, user, body);
                return Results.Text(reply.ToJsonString(), "application/json");
            }
        }

        /// <summary>The groups the user belongs to, each member with status, location and remaining jobs.</summary>
        static JsonObject RequestUserGroups(CmsData data, User user, JsonObject body)
        {
            var groups = new JsonArray();
            foreach (var g in data.Groups.Where(g => g.Members.Contains(user.Email)))
            {
                var members = new JsonArray();
                foreach (var m in g.Members.Select(e => data.Users.FirstOrDefault(u => u.Email == e)).Where(u => u != null))
                    members.Add(new JsonObject
                    {
                        ["EmailAddress"] = m.Email,
                        ["UserName"] = m.UserName,
                        ["CurrentUserStatus"] = m.UserStatus,
                        ["CurrentJobStatus"] = m.JobStatus,
                        ["CurrentLocation"] = m.Location?.DeepClone(),
                        ["TotalRemainingJobs"] = data.Jobs.Count(j => j.AssignedTo == m.Email && !j.Done).ToString(),
                        ["CompanyName"] = m.CompanyName,
                        ["PhoneNumber"] = m.PhoneNumber
                    });
                groups.Add(new JsonObject { ["GroupID"] = g.GroupID, ["GroupName"] = g.GroupName, ["TotalMembers"] = members.Count.ToString(), ["Members"] = members });
            }
            return new JsonObject { ["Status"] = "1", ["MemberList"] = new JsonObject { ["TotalGroups"] = groups.Count.ToString(), ["GroupsInfo"] = groups } };
        }

        /// <summary>Gives the job to the assignee; both must exist.</summary>
        static JsonObject AssignJob(CmsData data, User user, JsonObject body)
        {
            var job = data.Jobs.FirstOrDefault(j => j.JobID == (int?)body["jobID"]);
            var assignee = data.Users.FirstOrDefault(u => u.Email == (string)body["assignEmailAddress"]);
            if (job == null || assignee == null) return new JsonObject { ["Status"] = "0", ["Message"] = job == null ? "Job not found" : "Assignee not found" };
            job.AssignedTo = assignee.Email;
            job.AssignMessage = (string)body["assignMessage"];
            return new JsonObject { ["Status"] = "1" };
        }

        /// <summary>The user's jobs that are not done.</summary>
        static JsonObject RequestJobList(CmsData data, User user, JsonObject body)
        {
            var jobs = new JsonArray();
            foreach (var j in data.Jobs.Where(j => j.AssignedTo == user.Email && !j.Done))
                jobs.Add(new JsonObject
                {
                    ["JobID"] = j.JobID.ToString(), ["JobNum"] = j.JobNum, ["JobType"] = j.JobType, ["JobDetail"] = j.JobDetail, ["JobStatus"] = j.JobStatus,
                    ["CompanyName"] = j.CompanyName, ["CompanyContact"] = j.CompanyContact, ["CompanyAddress"] = j.CompanyAddress,
                    ["CompanyPersonName"] = j.CompanyPersonName, ["CompanyPersonContact"] = j.CompanyPersonContact,
                    ["StartDate"] = j.StartDate, ["EndDate"] = j.EndDate, ["StartTime"] = j.StartTime, ["EndTime"] = j.EndTime,
                    ["Lat"] = j.Lat.ToString(System.Globalization.CultureInfo.InvariantCulture), ["Lon"] = j.Lon.ToString(System.Globalization.CultureInfo.InvariantCulture)
                });
            return new JsonObject { ["Status"] = "1", ["TotalJobs"] = jobs.Count.ToString(), ["JobList"] = jobs };
        }

        /// <summary>The status of one of the user's jobs.</summary>
        static JsonObject GetJobStatus(CmsData data, User user, JsonObject body)
        {
            var job = data.Jobs.FirstOrDefault(j => j.JobID.ToString() == body["jobID"]?.ToString() && j.AssignedTo == user.Email);
            return job == null ? new JsonObject { ["Status"] = "0", ["Message"] = "Job not found" } : new JsonObject { ["Status"] = "1", ["JobStatus"] = job.JobStatus };
        }

        static JsonObject RequestUserProfile(CmsData data, User user, JsonObject body) => new JsonObject
        {
            ["Status"] = "1",
            ["Settings"] = new JsonObject
            {
                ["VePEmergency_Location_Selected"] = user.EvacuationLocation, ["QuavaVanUserName"] = user.UserName,
                ["QuavaVanCompanyName"] = user.CompanyName, ["QuavaVanPhoneNo"] = user.PhoneNumber
            }
        };

        static JsonArray Items(List<NamedItem> items) => new JsonArray(items.Select(i => (JsonNode)new JsonObject { ["ID"] = i.ID, ["Name"] = i.Name }).ToArray());

        static Evacuation Ongoing(CmsData data, User user) => data.Evacuations.FirstOrDefault(e => e.Company == user.CompanyName && e.Ongoing);

        /// <summary>The reasons, locations and muster points, the company's ongoing evacuation, and whether the user controls it.</summary>
        static JsonObject RequestEvacuationSetting(CmsData data, User user, JsonObject body)
        {
            var ongoing = Ongoing(data, user);
            var last = data.Evacuations.LastOrDefault(e => e.Company == user.CompanyName);
            return new JsonObject
            {
                ["Status"] = "1", ["Reasons"] = Items(data.EvacuationReasons), ["Locations"] = Items(data.EvacuationLocations), ["MusterPoints"] = Items(data.MusterPoints),
                ["Ongoing"] = ongoing != null ? "1" : "0", ["Mode"] = last?.Mode ?? "-1", ["TrackID"] = last?.TrackID ?? "-1",
                ["HasControl"] = user.ControlsEvacuation ? "1" : "0"
            };
        }

        /// <summary>One evacuation at a time per company, of a known reason, location and muster point.</summary>
        static JsonObject StartEvacuation(CmsData data, User user, JsonObject body)
        {
            if (Ongoing(data, user) != null) return new JsonObject { ["Status"] = "0", ["Message"] = "An evacuation is already ongoing" };
            string reason = (string)body["EvacReason"], location = (string)body["EvacLocation"], musterPoint = (string)body["EvacMusterPoint"];
            if (!data.EvacuationReasons.Any(r => r.ID == reason) || !data.EvacuationLocations.Any(l => l.ID == location) || !data.MusterPoints.Any(m => m.ID == musterPoint))
                return new JsonObject { ["Status"] = "0", ["Message"] = "Unknown reason, location or muster point" };
            var evacuation = new Evacuation
            {
                TrackID = "E" + (data.Evacuations.Count + 1), Company = user.CompanyName, Mode = (string)body["EvacMode"] == "1" ? "1" : "0",
                Reason = reason, Location = location, MusterPoint = musterPoint, Ongoing = true
            };
            data.Evacuations.Add(evacuation);
            return new JsonObject { ["Status"] = "1", ["TrackID"] = evacuation.TrackID };
        }

        static Evacuation Tracked(CmsData data, User user, JsonObject body) =>
            data.Evacuations.FirstOrDefault(e => e.Company == user.CompanyName && e.TrackID == (string)body["TrackID"]);

        static JsonObject EndEvacuation(CmsData data, User user, JsonObject body)
        {
            if (!user.ControlsEvacuation) return new JsonObject { ["Status"] = "0", ["Message"] = "Not permitted" };
            var evacuation = Tracked(data, user, body);
            if (evacuation == null || !evacuation.Ongoing) return new JsonObject { ["Status"] = "-5", ["Message"] = "This evacuation has ended" };
            evacuation.Ongoing = false;
            return new JsonObject { ["Status"] = "1" };
        }

        /// <summary>A broadcast message for the evacuation with this tracking id, kept while it is ongoing.</summary>
        static JsonObject EvacuationTrigger(CmsData data, User user, JsonObject body)
        {
            var evacuation = Tracked(data, user, body);
            if (evacuation == null || !evacuation.Ongoing) return new JsonObject { ["Status"] = "-5", ["Message"] = "This evacuation has ended" };
            evacuation.Messages.Add((string)body["EvacActionMessage"] + ": " + (string)body["EvacMessage"]);
            return new JsonObject { ["Status"] = "1" };
        }

        /// <summary>Every member of the evacuating company with their status.</summary>
        static JsonObject RequestEvacuationHeadCount(CmsData data, User user, JsonObject body)
        {
            var evacuation = Tracked(data, user, body);
            if (evacuation == null) return new JsonObject { ["Status"] = "0", ["Message"] = "Unknown evacuation" };
            var rows = data.Users.Where(u => u.CompanyName == evacuation.Company)
                .Select(u => (JsonNode)new JsonObject { ["UserName"] = u.UserName, ["EmailAddress"] = u.Email, ["UserStatus"] = u.EvacuationStatus });
            return new JsonObject { ["Status"] = "1", ["HeadCount"] = new JsonArray(rows.ToArray()) };
        }

        static JsonObject LogException(CmsData data, User user, JsonObject body)
        {
            data.Exceptions.Add(user.Email + ": " + (string)body["exceptionMessage"]);
            return new JsonObject { ["Status"] = "1" };
        }
    }
}
