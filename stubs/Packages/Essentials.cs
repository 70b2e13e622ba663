// Stand-in for the phone side of Xamarin.Essentials: the served package throws
// NotImplementedInReferenceAssemblyException without a phone platform. Preferences keeps its
// values for the run; vibration and the share sheet write what they were asked as one line on
// standard output.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static bool Get(string key, bool defaultValue) => Get<bool>(key, defaultValue);
        public static int Get(string key, int defaultValue) => Get<int>(key, defaultValue);
        public static string Get(string key, string defaultValue) => Get<string>(key, defaultValue);

        public static void Set(string key, bool value) => Set<bool>(key, value);
        public static void Set(string key, int value) => Set<int>(key, value);
        public static void Set(string key, string value) => Set<string>(key, value);

        /// <summary>
        /// Forgets every value, as clearing the app data on the phone does.
        /// </summary>
        public static void Clear()
        {
            lock (values)
                values.Clear();
        }

        static T Get<T>(string key, T defaultValue)
        {
            lock (values)
                return values.TryGetValue(key, out var value) ? (T)value : defaultValue;
        }

        static void Set<T>(string key, T value)
        {
            lock (values)
                values[key] = value;
        }
    }

    public static class Vibration
    {
        public static void Vibrate() => Vibrate(TimeSpan.FromMilliseconds(500));

        public static void Vibrate(TimeSpan duration)
        {
            Console.WriteLine($"Vibration: {duration.TotalMilliseconds} ms");
        }
    }

    public static class Share
    {
        public static Task RequestAsync(string text, string title)
        {
            Console.WriteLine($"Share: {title}: {text.Replace("\n", " ")}");
            return Task.CompletedTask;
        }
    }

    public static class AppInfo
    {
        /// <summary>
        /// The version of the running app's assembly.
        /// </summary>
        public static string VersionString => Xamarin.Forms.Application.Current.GetType().Assembly.GetName().Version.ToString();
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }
}
