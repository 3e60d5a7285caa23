// Stand-in for ChemStation's part for JaldaVo.ChemstationControl (009): the Component Manager
// installs the plug-in, a macro runs MigrateToDataContainer with its parameters, and the plug-in
// is removed at shutdown. Usage: ChemStationHost.exe <sequence> <methods> <data> <container>
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Agilent.ChemStation.hpcoreApi;
using Agilent.ChemStation.Util.PluginServices;

namespace ChemStationHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var pluginAssembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JaldaVo.ChemstationControl.dll"));
            var plugins = pluginAssembly.GetExportedTypes()
                .Where(type => type.GetCustomAttribute<PluginAttribute>() != null && typeof(ICommandPlugin).IsAssignableFrom(type))
                .Select(type => (ICommandPlugin)Activator.CreateInstance(type)).ToList();
            foreach (var plugin in plugins)
            {
                Console.WriteLine("Install " + plugin.GetType().GetCustomAttribute<PluginAttribute>().Name);
                plugin.Install();
            }
            using (var cp = HpCore.getInstance().MainCpProxy())
            {
                Console.WriteLine("MigrationPluginAvailable = " + cp.GetVarNumber("MigrationPluginAvailable"));
            }

            var cmdLine = "MigrateToDataContainer " + string.Join(",", args.Select(arg => "\"" + arg + "\""));
            Console.WriteLine(cmdLine);
            int result = 0;
            try
            {
                HpCore.getInstance().CpCmdSync(cmdLine);
                Console.WriteLine("Done: " + string.Join(", ", Directory.GetFileSystemEntries(args[3]).Select(Path.GetFileName)));
            }
            catch (CmdErrorException ex)
            {
                Console.WriteLine("Error {0}: {1}", ex.ErrorNumber, ex.Message);
                result = 1;
            }

            plugins.ForEach(plugin => plugin.Remove());
            return result;
        }
    }
}
