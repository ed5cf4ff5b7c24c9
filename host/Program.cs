// The phone's part: the Forms stand-in's main thread on this console, the current page as indented text, one command a line.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace Host
{
    static class Program
    {
        static int httpInFlight;

        static void Main()
        {
            DiagnosticListener.AllListeners.Subscribe(new Observer<DiagnosticListener>(l =>
            {
                if (l.Name == "HttpHandlerDiagnosticListener")
                    l.Subscribe(new Observer<KeyValuePair<string, object>>(e =>
                    {
                        if (e.Key == "System.Net.Http.HttpRequestOut.Start") Interlocked.Increment(ref httpInFlight);
                        else if (e.Key == "System.Net.Http.HttpRequestOut.Stop") Interlocked.Decrement(ref httpInFlight);
                    }));
            }));
            // RALRELIA_FINGERPRINT=Succeeded (or Failed, Canceled, ...) gives the device a fingerprint sensor that answers so.
            if (Enum.TryParse(Environment.GetEnvironmentVariable("RALRELIA_FINGERPRINT"), out Plugin.Fingerprint.Abstractions.FingerprintAuthenticationResult sensor)) Plugin.Fingerprint.CrossFingerprint.Sensor = sensor;
            // A US phone's culture (amounts as $2,430.55), not the console's invariant one.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            Device.SetMainThread();
            SynchronizationContext.SetSynchronizationContext(Device.MainThreadSynchronizationContext);
            var app = new RalreLia.App();
            Pump();
            Print(app);
            Console.WriteLine("Commands: tap TEXT | type NAME TEXT | select N | photo FILE | back | quit");
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                if (line == "quit") break;
                Console.WriteLine("> " + line);
                int requests = Xamarin.Essentials.EssentialsRequests.All.Count;
                try { string said = Run(app, line); if (said != null) Console.WriteLine(said); }
                catch (Exception e) { Console.WriteLine("! " + e.Message); }
                Pump();
                foreach (var r in Xamarin.Essentials.EssentialsRequests.All.Skip(requests)) Console.WriteLine("[device] " + r);   // what the app handed to the device
                Print(app);
            }
        }

        sealed class Observer<T> : IObserver<T>
        {
            readonly Action<T> next;
            public Observer(Action<T> next) { this.next = next; }
            public void OnNext(T value) => next(value);
            public void OnError(Exception error) { }
            public void OnCompleted() { }
        }

        // Runs the main thread's work until no HTTP request is pending and it has been idle for a while (answers come back through it).
        static void Pump()
        {
            var idle = Stopwatch.StartNew();
            var total = Stopwatch.StartNew();
            while (idle.ElapsedMilliseconds < 1000 && total.ElapsedMilliseconds < 15000)
            {
                if (Device.PumpMainThread() > 0 || Volatile.Read(ref httpInFlight) > 0) idle.Restart();
                else Thread.Sleep(10);
            }
        }

        static string Run(Application app, string line)
        {
            var page = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() ?? app.VisiblePage;   // an open pop-up is what the user sees
            var parts = line.Split(' ', 2);
            string arg = parts.Length > 1 ? parts[1].Trim() : "";
            switch (parts[0])
            {
                case "tap":
                    var alert = Page.PendingAlerts.LastOrDefault();
                    if (alert != null)
                    {
                        if (!alert.Choices.Contains(arg)) return "No such button on the alert: " + arg;
                        alert.Answer(arg);
                        return null;
                    }
                    var nth = System.Text.RegularExpressions.Regex.Match(arg, @"^(.*?)\s+#(\d+)$");   // tap TEXT #N: the Nth visible match
                    var taps = Taps(page, nth.Success ? nth.Groups[1].Value : arg).Skip(nth.Success ? int.Parse(nth.Groups[2].Value) - 1 : 0);
                    var act = taps.FirstOrDefault();
                    if (act == null) return "Nothing to tap called: " + arg;
                    act();
                    return null;
                case "type":
                    var words = arg.Split(' ', 2);
                    var input = page.VisibleDescendants().OfType<InputView>().FirstOrDefault(i => Named(i, words[0]) || i.Placeholder == words[0]);
                    if (input == null) return "No entry called: " + words[0];
                    input.Text = words.Length > 1 ? words[1] : "";
                    return null;
                case "select":
                    var list = page.VisibleDescendants().OfType<ListView>().FirstOrDefault();
                    if (list == null || !int.TryParse(arg, out int n) || n < 1 || n > list.ItemCells.Count) return "No row " + arg;
                    list.NotifyRowTapped(n - 1);
                    return null;
                case "photo":
                    Plugin.Media.CrossMedia.ImagePath = arg.Length == 0 ? null : System.IO.Path.GetFullPath(arg);
                    return arg.Length == 0 ? "The camera has no picture." : "The camera's next picture: " + arg;
                case "back":   // an open pop-up, then a modal page, gets the back button first and closes unless it handles it
                    if (page is Rg.Plugins.Popup.Pages.PopupPage popup && Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Contains(popup)) { if (!popup.SendBackButtonPressed()) Rg.Plugins.Popup.Services.PopupNavigation.Instance.RemovePageAsync(popup); return null; }
                    if (app.ModalStack.LastOrDefault() is Page modal) { if (!modal.SendBackButtonPressed()) app.MainPage.Navigation.PopModalAsync(); return null; }
                    return app.MainPage.SendBackButtonPressed() ? null : "Nothing to go back to.";
                default:
                    return "Unknown command: " + parts[0];
            }
        }

        static bool Named(Element e, string name) => e.AutomationId == name || (e as VisualElement)?.StyleId == name || NameOf(e) == name;

        static string NameOf(Element e)
        {
            for (var p = e.Parent; p != null; p = p.Parent)
                if (p is Page page)
                    return page.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                        .FirstOrDefault(f => f.GetValue(page) == e)?.Name;
            return null;
        }

        // What a tap on each visible thing called so would do, in screen order.
        static IEnumerable<Action> Taps(Page page, string text)
        {
            foreach (var item in page.ToolbarItems.Where(t => t.Text == text || t.AutomationId == text)) yield return item.Activate;
            foreach (var e in page.VisibleDescendants())
            {
                if (e is Button b && (b.Text == text || Named(b, text))) yield return b.SendClicked;
                else if (e is ImageButton ib && Named(ib, text)) yield return ib.SendClicked;
                else if (e is ListView list)
                    foreach (int row in Enumerable.Range(0, list.ItemCells.Count).Where(i => CellText(list.ItemCells[i]) == text)) yield return () => list.NotifyRowTapped(row);
                else if (e is Syncfusion.ListView.XForms.SfListView sf)   // a row of an SfListView, by one of its labels
                    foreach (int row in Enumerable.Range(0, sf.ItemViews.Count).Where(i => sf.ItemViews[i].VisibleDescendants().OfType<Label>().Any(l => l.DisplayText == text))) yield return () => sf.NotifyItemTapped(row);
                else if (e is TableView table)
                    foreach (var cell in table.Root.SelectMany(s => s).OfType<TextCell>().Where(c => c.Text == text)) yield return () => cell.Command?.Execute(cell.CommandParameter);
                else if (e is View v && (Text(v) == text || Named(v, text)) && v.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
                    yield return () => tap.SendTapped(v);
            }
        }

        static string CellText(Cell c) => c is TextCell t ? t.Text : c.AutomationId;

        static string Text(Element e) => e is Label l ? l.DisplayText : e is Button b ? b.Text : null;

        static void Print(Application app)
        {
            var page = Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() ?? app.VisiblePage;   // an open pop-up is what the user sees
            Console.WriteLine("==== " + (page?.Title ?? page?.GetType().Name) + " ====");
            if (page == null) return;
            foreach (var t in page.ToolbarItems) Console.WriteLine("  [" + t.Text + "]");
            foreach (var e in page.VisibleDescendants().Where(e => Shown(e, page)))
            {
                string indent = new string(' ', 2 * Depth(e, page));
                switch (e)
                {
                    case Label l when !string.IsNullOrEmpty(l.DisplayText): Console.WriteLine(indent + l.DisplayText); break;
                    case Button b: Console.WriteLine(indent + "[" + b.Text + "]"); break;
                    case ImageButton ib when ib.AutomationId != null || ib.Source is FileImageSource { File: not null }: Console.WriteLine(indent + "<" + (ib.AutomationId ?? System.IO.Path.GetFileName(((FileImageSource)ib.Source).File)) + ">"); break;
                    case Entry en: Console.WriteLine(indent + (NameOf(en) ?? en.AutomationId) + ": " + (string.IsNullOrEmpty(en.Text) ? "(" + en.Placeholder + ")" : en.IsPassword ? new string('*', en.Text.Length) : en.Text)); break;
                    case InputView iv: Console.WriteLine(indent + (NameOf(iv) ?? iv.AutomationId) + ": " + (string.IsNullOrEmpty(iv.Text) ? "(" + iv.Placeholder + ")" : iv.Text)); break;
                    case SfCheckBox box: Console.WriteLine(indent + (box is SfRadioButton ? (box.IsChecked == true ? "(o) " : "( ) ") : box.IsChecked == true ? "[x] " : "[ ] ") + (box.Text ?? NameOf(box))); break;
                    case ListView list:
                        int row = 0;
                        foreach (var c in list.LogicalChildren.OfType<Cell>())   // the rows, each group's header above its rows
                            if (list.ItemCells.Contains(c)) Console.WriteLine(indent + ++row + ". " + CellText(c) + (c is TextCell tc && !string.IsNullOrEmpty(tc.Detail) ? "  " + tc.Detail : ""));
                            else if (!string.IsNullOrEmpty(CellText(c))) Console.WriteLine(indent + "-- " + CellText(c) + " --");
                        break;
                    case TableView table:
                        foreach (var cell in table.Root.SelectMany(s => s)) Console.WriteLine(indent + "- " + CellText(cell));
                        break;
                }
            }
            foreach (var a in Page.PendingAlerts)
                Console.WriteLine("  ** " + a.Title + ": " + a.Message + "  " + string.Join(" ", a.Choices.Select(c => "[" + c + "]")));
        }

        // Not inside something of no height (how the login page hides its fingerprint box).
        static bool Shown(Element e, Page page)
        {
            for (; e != null && e != page; e = e.Parent) if (e is VisualElement { HeightRequest: 0 }) return false;
            return true;
        }

        static int Depth(Element e, Page page)
        {
            int d = 0;
            for (var p = e.Parent; p != null && p != page; p = p.Parent) d++;
            return Math.Min(d, 6);
        }
    }
}
