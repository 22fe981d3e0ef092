// Stand-in for Mono.Android's Java bindings (Java.Lang, Java.IO) on the console device: plain .NET
// objects with the members the app calls.
using System;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public Class Class => new Class(GetType());
        /// <summary>
        /// Does nothing here, whereas Mono.Android's Dispose releases the Java peer.
        /// </summary>
        public void Dispose() { }
    }

    public class Class
    {
        readonly Type type;
        public Class(Type type) { this.type = type; }
        public string Name => type.FullName;
        public string SimpleName => type.Name;
    }

    public class Integer : Object
    {
        public Integer(int value) { Value = value; }
        public int Value { get; }
        public int IntValue() => Value;
        public override string ToString() => Value.ToString();
    }

    public interface IRunnable
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action action) { this.action = action; }
        public void Run() => action();
    }

    public static class Math
    {
        public static double ToRadians(double degrees) => degrees * System.Math.PI / 180;
        public static double ToDegrees(double radians) => radians * 180 / System.Math.PI;
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) { AbsolutePath = System.IO.Path.GetFullPath(path); }
        public File(File dir, string name) : this(System.IO.Path.Combine(dir.AbsolutePath, name)) { }
        public string AbsolutePath { get; }
        public string Path => AbsolutePath;
        public bool Exists() => System.IO.File.Exists(AbsolutePath) || System.IO.Directory.Exists(AbsolutePath);
        /// <summary>
        /// Always true here. Java's mkdirs returns false when the directory already exists or
        /// cannot be made.
        /// </summary>
        public bool Mkdirs() { System.IO.Directory.CreateDirectory(AbsolutePath); return true; }
    }
}

namespace Java.Security
{
    public class MessageDigest : Java.Lang.Object { }
}

namespace Org.Json
{
    public class JSONObject : Java.Lang.Object { }
}
