/*
 * Serves as the command-line entry for registering or unregistering the assembly's COM-visible
 * shell extensions. Arguments are compared in lower case, so /RegServer also works, and /regserver
 * wins if both flags are given.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ShellMethodPreview
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            var lowerArgs = args.Select(someArg => someArg.ToLowerInvariant()).ToArray();
            var registrationServices = new RegistrationServices();
            if (lowerArgs.Contains("/regserver"))
            {
                try
                {
                    // SetCodeBase records the assembly's file location in the registration. A
                    // failure is only shown in a message box, and the exit code stays 0.
                    registrationServices.RegisterAssembly(executingAssembly, AssemblyRegistrationFlags.SetCodeBase);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(
                        string.Format("Error while trying to register the shell extension:\n{0}", ex),
                        "ShellMethodPreview has problems",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                       );
                }
            }
            else if (lowerArgs.Contains("/unregserver"))
            {
                registrationServices.UnregisterAssembly(executingAssembly);
            }
            else
            {
                const string notFoundError = "Must be run with command line arguments /regserver or /unregserver";
                try
                {
                    // Reading the console title acts as a probe; an IOException sends the usage
                    // text to a message box instead of the console.
                    Console.Title.ToString();
                    Console.WriteLine(notFoundError);
                }
                catch (IOException)
                {
                    MessageBox.Show(notFoundError);
                }
                // Exit code 1 marks a missing flag; both registration paths return 0.
                return 1;
            }
            return 0;
        }
    }
}
