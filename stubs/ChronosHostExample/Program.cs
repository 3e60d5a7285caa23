// Host example (stand-in for the sample-scheduling host): the command line.
//   ChronosHostExample <plug-in.dll>                               lists the plug-in's classes
//   ChronosHostExample <plug-in.dll> <Task> [Name=Value ...]       runs a task (a task for a device
//                                                                  on the simulated PAL3 machine)
//   ChronosHostExample <plug-in.dll> <SampleListPlugin> [folder]   starts a sample-list plug-in
//                                                                  (default method/list folder)
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using JaldaVo.Chronos.Plugin;

namespace ChronosHostExample
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: ChronosHostExample <plug-in.dll> [<class> [Name=Value ... | folder]]");
                return 2;
            }
            var host = new PluginHost();
            try
            {
                Assembly assembly = host.LoadPlugin(args[0], Console.WriteLine);
                var plugins = host.ListPlugins(assembly).ToList();
                foreach (var plugin in plugins)
                {
                    Console.WriteLine("{0} [{1}]", plugin.Key.Name, plugin.Value);
                }
                if (args.Length == 1)
                {
                    return 0;
                }
                Type type = plugins.Select(p => p.Key).Single(t => t.Name == args[1]);
                if (typeof(IWorkWithSampleLists).IsAssignableFrom(type))
                {
                    return RunSampleListPlugin(host, type, args.Length > 2 ? args[2] : Environment.CurrentDirectory);
                }
                var task = (ITask)host.Create(type, Console.WriteLine);
                foreach (string parameter in args.Skip(2))
                {
                    int eq = parameter.IndexOf('=');
                    host.SetParameter(task, parameter.Substring(0, eq), parameter.Substring(eq + 1));
                }
                // A task for a device gets the PAL3 device on the simulated machine.
                using (Pal3Device device = task is ITaskForDevice ? Pal3Device.CreateSimulated() : null)
                {
                    if (device != null)
                    {
                        host.Devices.Add(device);
                    }
                    string action = host.Run(task, line => Console.WriteLine("runlog: " + line));
                    Console.WriteLine("done: " + action);
                }
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e);
                return 1;
            }
        }

        private static int RunSampleListPlugin(PluginHost host, Type type, string folder)
        {
            using (var gui = new GuiHost())
            {
                Helpers.Gui = gui;
                Helpers.Debug = gui;
                var list = new SampleList(Path.GetFullPath(folder), Path.GetFullPath(folder));
                var plugin = (IWorkWithSampleLists)host.Create(type, Console.WriteLine);
                host.RunSampleListPlugin(plugin, list, Console.WriteLine).Wait();
                foreach (ISampleListLine line in list.Lines)
                {
                    Console.WriteLine("{0}: {1}", Path.GetFileName(line.Method),
                        string.Join("; ", line.Cells.Select(c => c.Key + "=" + c.Value.Value)));
                }
            }
            return 0;
        }
    }
}
