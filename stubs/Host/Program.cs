// Console host standing in for the Android system: it starts the app's Application, launches the
// activity marked MainLauncher, runs the main thread's queue, prints the current screen after
// each step and plays the user's part from typed commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Host
{
    public static class Program
    {
        const string Help = "commands: tap ID|TEXT|CLASS | type ID TEXT | item LIST N | menu ID | marker N | choose KEY | open ACTIVITY | wait | back | quit | help";

        public static int Main(string[] args) => Run(Console.In, Console.Out);

        /// <summary>Starts the app and works through the commands until quit or end of input.</summary>
        public static int Run(TextReader input, TextWriter output)
        {
            Context.DataDirectory = Path.GetFullPath(System.Environment.GetEnvironmentVariable("CYTETIA_DATA") ?? "appdata");
            // The data folder is the device's root and the app's working directory; external storage
            // lies at storage/emulated/0 in it.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Context.DataDirectory).FullName);
            Android.Runtime.ResourceTable.Use(typeof(cyteTia.Resource));
            var appAssembly = typeof(cyteTia.Resource).Assembly;
            var appType = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            var app = (Application)Activator.CreateInstance(appType, IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            Application.Context = app;
            var looper = Looper.MainLooper;
            SynchronizationContext.SetSynchronizationContext(looper.Context);
            var trace = System.Environment.GetEnvironmentVariable("HOST_TRACE") != null;
            Action<Exception> error = e => output.WriteLine("! " + (e.InnerException ?? e).GetType().Name + ": " + (e.InnerException ?? e).Message + (trace ? "\n" + e : ""));

            Settle(looper, error, 0);
            looper.Post(() =>
            {
                app.OnCreate();
                var launcher = appAssembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                ActivityStack.Start(new Intent(app, launcher), null);
            });
            Settle(looper, error, 1500);
            Print(output);

            string line;
            while ((line = input.ReadLine()) != null)
            {
                var part = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (part.Length == 0) continue;
                if (part[0] == "quit") break;
                if (part[0] == "help") { output.WriteLine(Help); continue; }
                output.WriteLine("> " + line.Trim());
                looper.Post(() =>
                {
                    try { Execute(part, appAssembly, output); }
                    catch (Exception e) { error(e); }
                });
                Settle(looper, error, part[0] == "wait" ? 4000 : 1500);
                Print(output);
            }
            return 0;
        }

        /// <summary>Runs the main thread until nothing more is posted for the given time.</summary>
        static void Settle(Looper looper, Action<Exception> error, int idle) => looper.RunUntilIdle(idle, error);

        static void Execute(string[] part, Assembly app, TextWriter output)
        {
            string Arg(int i) => part.Length > i ? part[i] : throw new ArgumentException("missing argument; " + Help);
            var top = ActivityStack.Top;
            switch (part[0])
            {
                case "tap":
                    var dialog = ActivityStack.Dialogs.LastOrDefault();
                    var target = string.Join(" ", part.Skip(1));
                    if (dialog != null && dialog.Choose(target)) return;
                    var tapped = Find(target);
                    // As on a device, a tap on a view that takes no clicks goes to its nearest clickable ancestor.
                    while (!tapped.Clickable && !tapped.HasClickHandler && tapped.Parent is View parent) tapped = parent;
                    tapped.PerformClick();
                    break;
                case "choose":
                    if (!ActivityStack.Dialogs.Last().Choose(Arg(1))) throw new ArgumentException("no choice " + part[1]);
                    break;
                case "type":
                    var view = Find(Arg(1));
                    var text = part.Length > 2 ? part[2] : "";
                    if (view is NumberPicker picker) picker.Value = int.Parse(text);
                    else ((TextView)view).Text = text;
                    break;
                case "item":
                    var list = Views(ActivityStack.Top).LastOrDefault(v => v.GetType().Name == Arg(1)) ?? Find(Arg(1));
                    int n = int.Parse(Arg(2));
                    // For an AdapterView the host passes the child at index n and uses n as both
                    // position and id. On a device the id comes from the adapter's GetItemId, so a
                    // listener that reads the id gets the position here.
                    if (list is Android.Support.V4.View.ViewPager pager) pager.CurrentItem = n;
                    else if (list is AdapterView adapterView) adapterView.PerformItemClick(adapterView.GetChildAt(n), n, n);
                    else ((ViewGroup)list).GetChildAt(n).PerformClick();
                    break;
                case "menu":
                    var id = Arg(1) == "home" ? Android.Resource.Id.Home : Android.Runtime.ResourceTable.Id("@id/" + Arg(1));
                    var nav = Views(top).OfType<Android.Support.Design.Widget.NavigationView>().FirstOrDefault(v => v.Menu.FindItem(id) != null);
                    if (nav != null) { nav.Select(nav.Menu.FindItem(id)); return; }
                    // An item missing from the options menu is still delivered here as a newly
                    // made MenuItem. On a device only items present in the menu can be selected.
                    var item = top.OptionsMenu?.FindItem(id) ?? new MenuItem(id, Arg(1));
                    top.OnOptionsItemSelected(item);
                    break;
                case "marker":
                    var map = Views(top).OfType<Mapbox.Maps.MapView>().First(v => v.Map != null).Map;
                    map.ClickMarker(map.Markers[int.Parse(Arg(1))]);
                    break;
                case "open":
                    var type = app.GetTypes().FirstOrDefault(t => t.Name == Arg(1) && typeof(Activity).IsAssignableFrom(t)) ?? throw new ArgumentException("no activity " + part[1]);
                    top.StartActivity(new Intent(top, type));
                    break;
                case "back":
                    ActivityStack.Back();
                    break;
                case "wait":
                    break;
                default:
                    throw new ArgumentException(Help);
            }
        }

        static View Find(string name)
        {
            var id = Android.Runtime.ResourceTable.Id("@id/" + name);
            var dialog = ActivityStack.Dialogs.LastOrDefault();
            var all = (dialog?.ContentView != null ? Views(dialog.ContentView) : Enumerable.Empty<View>()).Concat(Views(ActivityStack.Top)).ToList();
            // By id, else by the text shown, else by the kind of view.
            var found = all.FirstOrDefault(v => v.Id == id && v.Id != 0)
                ?? all.FirstOrDefault(v => v is TextView t && t.Visibility == ViewStates.Visible && string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase))
                ?? all.FirstOrDefault(v => v.GetType().Name == name);
            return found ?? throw new ArgumentException("no view " + name + " on this screen");
        }

        static System.Collections.Generic.IEnumerable<View> Views(Activity activity) =>
            activity?.Window?.DecorView is View root ? Views(root) : Enumerable.Empty<View>();

        static System.Collections.Generic.IEnumerable<View> Views(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                foreach (var child in group.Children.ToList())
                    foreach (var v in Views(child)) yield return v;
        }

        static void Print(TextWriter output)
        {
            var top = ActivityStack.Top;
            output.WriteLine("== " + (top == null ? "(no activity)" : top.GetType().Name + (string.IsNullOrEmpty(top.Title) ? "" : " \"" + top.Title + "\"")));
            if (top?.Window?.DecorView is View root) PrintView(output, root, "  ");
            if (top?.OptionsMenu is Menu menu && menu.Items.Count > 0)
                output.WriteLine("  menu: " + string.Join(", ", menu.AllItems.Where(i => i.IsVisible).Select(i => Android.Runtime.ResourceTable.EntryName(i.ItemId) + " \"" + i.TitleFormatted + "\"")));
            foreach (var dialog in ActivityStack.Dialogs)
            {
                output.WriteLine("  [dialog] " + dialog.Title + (string.IsNullOrEmpty(dialog.Message) ? "" : ": " + dialog.Message));
                if (dialog.ContentView != null) PrintView(output, dialog.ContentView, "    ");
                foreach (var c in dialog.Choices) output.WriteLine("    (" + c.key + ") " + c.label);
            }
            foreach (var intent in ActivityStack.ExternalIntents) output.WriteLine("  [system] " + intent);
            ActivityStack.ExternalIntents.Clear();
        }

        static void PrintView(TextWriter output, View view, string indent)
        {
            if (view.Visibility != ViewStates.Visible) return;
            output.WriteLine(indent + view.Describe().Replace("\n", "\n" + indent + "  "));
            if (view is Android.Support.Design.Widget.NavigationView nav && nav.Parent is Android.Support.V4.Widget.DrawerLayout drawer && !drawer.IsOpen)
            {
                output.WriteLine(indent + "  menu: " + string.Join(", ", ((Menu)nav.Menu).AllItems.Select(i => Android.Runtime.ResourceTable.EntryName(i.ItemId))));
                return;
            }
            if (view is Android.Support.V4.View.ViewPager pager)
            {
                if (pager.CurrentPage != null) PrintView(output, pager.CurrentPage, indent + "  ");
                return;
            }
            if (view is ViewGroup group)
                foreach (var child in group.Children.ToList()) PrintView(output, child, indent + "  ");
        }
    }
}
