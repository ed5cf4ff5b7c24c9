// Stand-in for Plugin.FirebasePushNotification written for this project: a device token and the notification events, raised by the host or a test.
using System;
using System.Collections.Generic;

namespace Plugin.FirebasePushNotification
{
    public class FirebasePushNotificationTokenEventArgs : EventArgs
    {
        public FirebasePushNotificationTokenEventArgs(string token) { Token = token; }
        public string Token { get; }
    }

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data) { Data = data; }
        public IDictionary<string, object> Data { get; }
    }

    public interface IFirebasePushNotification
    {
        string Token { get; }
        event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;
        event EventHandler<FirebasePushNotificationDataEventArgs> OnNotificationReceived;
        event EventHandler<FirebasePushNotificationDataEventArgs> OnNotificationOpened;
    }

    public class CrossFirebasePushNotification : IFirebasePushNotification
    {
        public static IFirebasePushNotification Current { get; } = new CrossFirebasePushNotification();
        public string Token { get; private set; }
        public event EventHandler<FirebasePushNotificationTokenEventArgs> OnTokenRefresh;
        public event EventHandler<FirebasePushNotificationDataEventArgs> OnNotificationReceived;
        public event EventHandler<FirebasePushNotificationDataEventArgs> OnNotificationOpened;

        /// <summary>The device gets a new token (host or test).</summary>
        public void RefreshToken(string token) { Token = token; OnTokenRefresh?.Invoke(this, new FirebasePushNotificationTokenEventArgs(token)); }
        /// <summary>A notification arrives (opened: the user tapped it).</summary>
        public void Receive(IDictionary<string, object> data, bool opened = false)
            => (opened ? OnNotificationOpened : OnNotificationReceived)?.Invoke(this, new FirebasePushNotificationDataEventArgs(data));
    }
}
