using System;
using System.Collections.Generic;
using Android.Emulator;

namespace lorriDex.CitizenPublic.Example
{
    /// <summary>
    /// The Android host's part: boots the device with the app and launches one activity, then hands
    /// the console to the device.
    /// Usage: [--data DIR] [ActivityName] [extra=value ...]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataDir = "device-data", activity = "TeamStatusActivity";
            var extras = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data") dataDir = args[++i];
                else if (args[i].Contains("=")) extras.Add(new KeyValuePair<string, string>(args[i].Split('=')[0], args[i].Substring(args[i].IndexOf('=') + 1)));
                else activity = args[i];
            }

            var app = typeof(TeamStatusActivity).Assembly;
            var device = Device.Boot(app, dataDir);
            device.Launch(app.GetType("lorriDex.CitizenPublic." + activity, true), extras);
            device.RunConsole(Console.In);
            device.Shutdown();
        }
    }
}
