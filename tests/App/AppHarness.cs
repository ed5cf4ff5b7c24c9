using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xamarin.Forms;

namespace Tests.App
{
	// Shared by the app tests: a bank server on a free 127.0.0.1 port, the app started on this thread, the dispatcher pumped like the host does.
	static class AppHarness
	{
		// The app, the Forms main thread and RALRELIA_BASEURL are process-wide: app tests share this collection (run one at a time).
		public const string Collection = "App";

		public static IDisposable StartBank(out string url)
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			url = "http://127.0.0.1:" + port + "/";
			return BankServer.Server.Start(url.TrimEnd('/'));
		}

		public static RalreLia.App StartApp(string bankUrl)
		{
			for (int quiet = 0; quiet < 60; Thread.Sleep(5)) quiet = Device.PumpMainThread() == 0 ? quiet + 1 : 0;   // what the last test left on the queue ends first
			foreach (var alert in Page.PendingAlerts) alert.Dismiss();
			Xamarin.Essentials.Preferences.Clear();
			Xamarin.Essentials.SecureStorage.RemoveAll();
			Environment.SetEnvironmentVariable("RALRELIA_BASEURL", bankUrl);
			Device.SetMainThread();
			SynchronizationContext.SetSynchronizationContext(Device.MainThreadSynchronizationContext);   // as on the host's thread: what a tap starts continues on the main queue
			var app = new RalreLia.App();
			Pump(() => app.VisiblePage != null);
			return app;
		}

		// Runs the main thread's queue until the condition holds (HTTP answers come back through it).
		public static bool Pump(Func<bool> done, int timeoutMs = 10000)
		{
			var previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(Device.MainThreadSynchronizationContext);
			try
			{
				var clock = Stopwatch.StartNew();
				while (clock.ElapsedMilliseconds < timeoutMs)
				{
					Device.PumpMainThread();
					if (done()) { Device.PumpMainThread(); return true; }
					Thread.Sleep(5);
				}
				return false;
			}
			finally { SynchronizationContext.SetSynchronizationContext(previous); }
		}

		// Calls the bank server through one of the app's clients: its answer, or null when the app told the user of a failure.
		public static T Call<T>(Action<RalreLia.Services.ApiCallback<T>> call) where T : global::Enterprise.ServiceModel.IAck, new()
		{
			T answer = default;
			call((m, r) => answer = r);
			Pump(() => answer != null || Page.PendingAlerts.Any());
			return answer;
		}

		// The open day after the first one the bank server offers now: an item dated then is still ahead (one dated today is made at once).
		public static DateTime NextOpenDay()
		{
			var bank = BankServer.Bank.Load();
			var day = BankServer.TransferEndpoints.FirstOpenDay(bank, DateTime.Now).AddDays(1);
			while (!BankServer.TransferEndpoints.IsOpen(bank, day)) day = day.AddDays(1);
			return day;
		}

		public static void SignIn(Page page, string user, string password)
		{
			page.FindByName<Entry>("Username").Text = user;
			page.FindByName<Entry>("Password").Text = password;
			Button(page, "Log In").SendClicked();
		}

		public static Button Button(Page page, string text) => page.VisibleDescendants().OfType<Button>().First(b => b.Text == text);

		public static string Failure(Page page) => page.FindByName<Frame>("AlertFailure").IsVisible ? page.FindByName<Label>("AlertFailureMessage").Text : null;
	}
}
