// Stand-in for Xamarin.Essentials written for this project: in-memory preferences and secure storage, main thread over Device, and device requests (launcher, browser, e-mail, share...) recorded for the host and tests.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    /// <summary>One request the app made of the device (Kind: Launcher, Browser, Email, Share, Clipboard, Settings, MediaPicker).</summary>
    public sealed class EssentialsRequest
    {
        public EssentialsRequest(string kind, string target, object data) { Kind = kind; Target = target; Data = data; }
        public string Kind { get; }
        public string Target { get; }
        public object Data { get; }
        public override string ToString() => $"{Kind}: {Target}";
    }

    /// <summary>The device requests recorded so far; the host shows them, tests read them.</summary>
    public static class EssentialsRequests
    {
        static readonly List<EssentialsRequest> all = new List<EssentialsRequest>();
        public static event EventHandler<EssentialsRequest> Requested;
        public static IReadOnlyList<EssentialsRequest> All { get { lock (all) return all.ToList(); } }
        public static void Clear() { lock (all) all.Clear(); }
        internal static void Add(string kind, string target, object data = null)
        {
            var r = new EssentialsRequest(kind, target, data);
            lock (all) all.Add(r);
            Requested?.Invoke(null, r);
        }
    }

    public static class Preferences
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string Key(string key, string sharedName) => sharedName == null ? key : sharedName + "/" + key;
        static T Get<T>(string key, T defaultValue, string sharedName) { lock (values) return values.TryGetValue(Key(key, sharedName), out var v) && v is T t ? t : defaultValue; }
        static void Put(string key, object value, string sharedName) { lock (values) { if (value == null) values.Remove(Key(key, sharedName)); else values[Key(key, sharedName)] = value; } }

        public static bool ContainsKey(string key, string sharedName = null) { lock (values) return values.ContainsKey(Key(key, sharedName)); }
        public static void Remove(string key, string sharedName = null) => Put(key, null, sharedName);
        public static void Clear() { lock (values) values.Clear(); }
        public static string Get(string key, string defaultValue) => Get(key, defaultValue, null);
        public static bool Get(string key, bool defaultValue) => Get(key, defaultValue, null);
        public static int Get(string key, int defaultValue) => Get(key, defaultValue, null);
        public static long Get(string key, long defaultValue) => Get(key, defaultValue, null);
        public static double Get(string key, double defaultValue) => Get(key, defaultValue, null);
        public static DateTime Get(string key, DateTime defaultValue) => Get(key, defaultValue, null);
        public static void Set(string key, string value) => Put(key, value, null);
        public static void Set(string key, bool value) => Put(key, value, null);
        public static void Set(string key, int value) => Put(key, value, null);
        public static void Set(string key, long value) => Put(key, value, null);
        public static void Set(string key, double value) => Put(key, value, null);
        public static void Set(string key, DateTime value) => Put(key, value, null);
    }

    // The device's encrypted store; here kept in memory beside the preferences.
    public static class SecureStorage
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        public static Task<string> GetAsync(string key) { lock (values) return Task.FromResult(values.TryGetValue(key, out var v) ? v : null); }
        public static Task SetAsync(string key, string value) { lock (values) values[key] = value; return Task.CompletedTask; }
        public static bool Remove(string key) { lock (values) return values.Remove(key); }
        public static void RemoveAll() { lock (values) values.Clear(); }
    }

    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
        public static Task InvokeOnMainThreadAsync(Action action) => Device.InvokeOnMainThreadAsync(action);
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func) => Device.InvokeOnMainThreadAsync(func);
        public static Task InvokeOnMainThreadAsync(Func<Task> funcTask) => Device.InvokeOnMainThreadAsync(funcTask);
        public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask) => Device.InvokeOnMainThreadAsync(funcTask);
    }

    public static class Launcher
    {
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));
        public static Task OpenAsync(Uri uri) { EssentialsRequests.Add("Launcher", uri.ToString()); return Task.CompletedTask; }
        public static Task<bool> TryOpenAsync(string uri) { EssentialsRequests.Add("Launcher", uri); return Task.FromResult(true); }
        public static Task OpenAsync(OpenFileRequest request) => OpenAsync(new Uri(request.File.FullPath));
    }

    public class OpenFileRequest
    {
        public ReadOnlyFile File { get; set; }
    }

    public enum BrowserLaunchMode { SystemPreferred, External }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));
        public static Task OpenAsync(Uri uri, BrowserLaunchMode launchMode = BrowserLaunchMode.SystemPreferred) { EssentialsRequests.Add("Browser", uri.ToString()); return Task.CompletedTask; }
    }

    public class EmailMessage
    {
        public EmailMessage() { }
        public EmailMessage(string subject, string body, params string[] to) { Subject = subject; Body = body; To = to?.ToList() ?? new List<string>(); }
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; } = new List<string>();
        public List<string> Cc { get; set; } = new List<string>();
        public List<string> Bcc { get; set; } = new List<string>();
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message) { EssentialsRequests.Add("Email", string.Join(";", message?.To ?? new List<string>()), message); return Task.CompletedTask; }
        public static Task ComposeAsync(string subject, string body, params string[] to) => ComposeAsync(new EmailMessage(subject, body, to));
    }

    public abstract class ShareRequestBase { public string Title { get; set; } }
    public class ShareTextRequest : ShareRequestBase
    {
        public ShareTextRequest() { }
        public ShareTextRequest(string text) { Text = text; }
        public ShareTextRequest(string text, string title) { Text = text; Title = title; }
        public string Text { get; set; }
        public string Subject { get; set; }
        public string Uri { get; set; }
    }
    public class FileBase
    {
        public FileBase(string fullPath) { FullPath = fullPath; }
        public FileBase(string fullPath, string contentType) : this(fullPath) { ContentType = contentType; }
        public string FullPath { get; }
        public string ContentType { get; set; }
        public string FileName { get => fileName ?? Path.GetFileName(FullPath); set => fileName = value; }
        string fileName;
        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }
    public class ShareFile : FileBase
    {
        public ShareFile(string fullPath) : base(fullPath) { }
        public ShareFile(string fullPath, string contentType) : base(fullPath, contentType) { }
    }
    public class ReadOnlyFile : FileBase
    {
        public ReadOnlyFile(string fullPath, string contentType) : base(fullPath, contentType) { }
    }
    public class FileResult : FileBase
    {
        public FileResult(string fullPath) : base(fullPath) { }
        public FileResult(string fullPath, string contentType) : base(fullPath, contentType) { }
    }
    public class ShareFileRequest : ShareRequestBase
    {
        public ShareFileRequest() { }
        public ShareFileRequest(string title, ShareFile file) { Title = title; File = file; }
        public ShareFile File { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(string text) => RequestAsync(new ShareTextRequest(text));
        public static Task RequestAsync(ShareTextRequest request) { EssentialsRequests.Add("Share", request.Text ?? request.Uri, request); return Task.CompletedTask; }
        public static Task RequestAsync(ShareFileRequest request) { EssentialsRequests.Add("Share", request.File?.FullPath, request); return Task.CompletedTask; }
    }

    public static class Clipboard
    {
        static string text;
        public static bool HasText => text != null;
        public static Task SetTextAsync(string value) { text = value; EssentialsRequests.Add("Clipboard", value); return Task.CompletedTask; }
        public static Task<string> GetTextAsync() => Task.FromResult(text);
    }

    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public static class Connectivity
    {
        /// <summary>What the device reports (Internet unless a test sets another).</summary>
        public static NetworkAccess NetworkAccess { get; set; } = NetworkAccess.Internet;
    }

    public readonly struct DevicePlatform
    {
        readonly string name;
        DevicePlatform(string name) { this.name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public static DevicePlatform Unknown { get; } = new DevicePlatform("Unknown");
        public static bool operator ==(DevicePlatform a, DevicePlatform b) => a.name == b.name;
        public static bool operator !=(DevicePlatform a, DevicePlatform b) => a.name != b.name;
        public override bool Equals(object o) => o is DevicePlatform p && p == this;
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
        public override string ToString() => name ?? "";
    }

    public static class DeviceInfo
    {
        public static string Model => "Stand-in";
        public static string Manufacturer => "Stand-in";
        public static string Name => Environment.MachineName;
        public static string VersionString => Environment.OSVersion.Version.ToString();
        public static Version Version => Environment.OSVersion.Version;
        public static DevicePlatform Platform => Device.RuntimePlatform == Device.Android ? DevicePlatform.Android : Device.RuntimePlatform == Device.iOS ? DevicePlatform.iOS : DevicePlatform.Unknown;
    }

    public static class AppInfo
    {
        public static string Name => "RalreLia";
        public static string PackageName => "com.sytador.ralrelia";
        public static string VersionString => typeof(AppInfo).Assembly.GetName().Version.ToString(3);
        public static string BuildString => typeof(AppInfo).Assembly.GetName().Version.Revision.ToString();
        public static void ShowSettingsUI() => EssentialsRequests.Add("Settings", PackageName);
    }

    public static class FileSystem
    {
        static readonly string root = Path.Combine(Path.GetTempPath(), "RalreLia-" + Environment.ProcessId);
        static string Dir(string name) { var d = Path.Combine(root, name); Directory.CreateDirectory(d); return d; }
        public static string AppDataDirectory => Dir("data");
        public static string CacheDirectory => Dir("cache");
    }

    public enum DisplayOrientation { Unknown, Portrait, Landscape }
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density, DisplayOrientation orientation) { Width = width; Height = height; Density = density; Orientation = orientation; }
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
        public DisplayOrientation Orientation { get; }
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920, 3, DisplayOrientation.Portrait);
    }

    public enum PermissionStatus { Unknown, Denied, Disabled, Granted, Restricted }

    public static class Permissions
    {
        /// <summary>What a permission check or request answers (Granted unless a test sets another).</summary>
        public static PermissionStatus Status { get; set; } = PermissionStatus.Granted;

        public abstract class BasePermission
        {
            public virtual Task<PermissionStatus> CheckStatusAsync() => Task.FromResult(Status);
            public virtual Task<PermissionStatus> RequestAsync() => Task.FromResult(Status);
        }
        public class Camera : BasePermission { }
        public class Photos : BasePermission { }
        public class StorageRead : BasePermission { }
        public class StorageWrite : BasePermission { }
        public class LocationWhenInUse : BasePermission { }
        public class ContactsRead : BasePermission { }

        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new() => new T().CheckStatusAsync();
        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new() => new T().RequestAsync();
    }

    public class MediaPickerOptions { public string Title { get; set; } }

    public static class MediaPicker
    {
        /// <summary>The image file the picker returns (null: the user cancels). Set by the host or a test.</summary>
        public static string PickedPhotoPath { get; set; }
        public static bool IsCaptureSupported => PickedPhotoPath != null;
        public static Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Pick("PickPhoto");
        public static Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => Pick("CapturePhoto");
        static Task<FileResult> Pick(string what)
        {
            EssentialsRequests.Add("MediaPicker", what);
            return Task.FromResult(PickedPhotoPath == null ? null : new FileResult(PickedPhotoPath, "image/" + Path.GetExtension(PickedPhotoPath).TrimStart('.')));
        }
    }

    public static class VersionTracking
    {
        public static void Track() { }
        public static bool IsFirstLaunchEver => true;
        public static bool IsFirstLaunchForCurrentVersion => true;
        public static string CurrentVersion => AppInfo.VersionString;
        public static string CurrentBuild => AppInfo.BuildString;
    }
}
