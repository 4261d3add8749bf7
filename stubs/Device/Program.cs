// The start: a stand-in phone on the console that launches the app and reads the user's commands from standard input.
using System;
using System.Collections.Generic;
using StandIn;

namespace Device
{
    public static class Program
    {
        const string Usage = @"usage: dotnet run --project stubs/Device -- [--host NAME=URL]... [--data DIR] [--log]
commands, one a line (ID:N is the Nth view of that id; a view without id by its text or hint, _ for space): show | tap ID | longtap ID | type ID TEXT | check ID on|off | item LISTID N | swipe ID left|right|up|down
  | submit ID TEXT | dialog BUTTON | dialog item N | tab TEXT | back | menu ITEM | finger ok|bad | usb attach|detach
  | card insert|other|remove (other: no health card) | push TEXT | screen off|on | home | resume | wait SECONDS | quit";

        public static int Main(string[] args)
        {
            var hosts = new Dictionary<string, string>();
            string data = Phone.DataDirectory;
            bool log = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--host" && i + 1 < args.Length && args[i + 1].Contains('='))
                {
                    var map = args[++i].Split('=', 2);
                    hosts[map[0]] = map[1];
                }
                else if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else if (args[i] == "--log") log = true;
                else { Console.Error.WriteLine(Usage); return 2; }
            }
            var driver = Driver.Launch(data, hosts, log);
            Console.Write(driver.Do("show"));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line == "quit") break;
                if (Console.IsInputRedirected) Console.WriteLine("> " + line);
                Console.Write(driver.Do(line));
            }
            return 0;
        }
    }
}
