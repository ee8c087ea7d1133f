// Part of the stand-in for Visual Studio: starts it over a web project folder with one of its
// documents active, shows the commands of the packages beside it and runs one.
using System;
using System.ComponentModel.Design;
using System.Linq;

namespace VisualStudio
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: VisualStudio.exe <web project folder> <document> [command caption or ID]");
                return 2;
            }

            DevEnv devenv = new DevEnv(Console.Out);
            devenv.Dte.Open(args[0], args[1]);

            MenuButton chosen = null;
            foreach (Type packageType in DevEnv.FindPackages(AppDomain.CurrentDomain.BaseDirectory))
            {
                devenv.Load(packageType);
                Console.WriteLine(devenv.GetProduct(packageType));
                foreach (MenuButton button in devenv.GetButtons(packageType))
                {
                    MenuCommand command = devenv.QueryStatus(button.ID);
                    string id = string.Format("0x{0:x4}", button.ID.ID);
                    Console.WriteLine("  {0} ({1}): {2}", button.Caption, id, command == null ? "not registered" :
                        (command.Visible ? "visible" : "hidden") + ", " + (command.Enabled ? "enabled" : "disabled"));
                    if (args.Length > 2 && new[] { button.Caption, id, button.ID.ID.ToString() }.Contains(args[2], StringComparer.OrdinalIgnoreCase))
                        chosen = button;
                }
            }

            if (args.Length < 3)
                return 0;

            MenuCommand run = chosen == null ? null : devenv.QueryStatus(chosen.ID);
            if (run == null || !run.Visible || !run.Enabled)
            {
                Console.WriteLine("No command '" + args[2] + "' to run for this document.");
                return 1;
            }

            Console.WriteLine("> " + chosen.Caption);
            try
            {
                run.Invoke();
            }
            catch (Exception e)
            {
                Console.WriteLine("The command failed: " + e.Message);
                return 1;
            }
            return 0;
        }
    }
}
