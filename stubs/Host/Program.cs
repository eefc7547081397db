// Stand-in for the Android launcher and touch screen (not part of the app): boots the stand-in device with
// the app's data folder, starts the activity marked MainLauncher = true, prints the screen and reads one tap
// a line from standard input. The store app (stubs/Store) is installed.
using System;
using System.IO;
using System.Linq;
using StandIn;

var dataDir = args.FirstOrDefault() ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile),
    ".local", "share", "android-stand-in", Device.PackageName);
Device.Boot(dataDir);
Device.Install(new StandIn.Store.Store());
Console.WriteLine("data folder: " + Device.DataDirectory);
int toastsShown = 0, intentsShown = 0;

void Print()
{
    foreach (var line in Device.Screen()) Console.WriteLine(line);
    foreach (var toast in Device.Toasts.Skip(toastsShown)) Console.WriteLine("toast: " + toast);
    foreach (var (app, intent) in Device.SentIntents.Skip(intentsShown)) Console.WriteLine($"sent to {app}: {intent.ToString().ReplaceLineEndings(" ")}");
    toastsShown = Device.Toasts.Count;
    intentsShown = Device.SentIntents.Count;
    Console.WriteLine("> taps: click ID [ROW] | check ID | select ID POS | back | start ACTIVITY | quit");
}

Device.Start(Device.MainLauncher);
Print();
string input;
while ((input = Console.ReadLine()) != null)
{
    var w = input.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0) continue;
    try
    {
        switch (w[0])
        {
            case "click":
            case "check": Device.Click(w[1], w.Length > 2 ? int.Parse(w[2]) : -1); break;
            case "select": Device.Select(w[1], int.Parse(w[2])); break;
            case "back": Device.Back(); break;
            case "start": Device.Start(w[1]); break;
            case "quit": return;
            default: Console.WriteLine("unknown tap: " + input); break;
        }
    }
    catch (Exception e) when (e is not OutOfMemoryException)
    {
        Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
    }
    if (Device.Top == null)
    {
        Console.WriteLine("(the app has closed)");
        return;
    }
    Print();
}
