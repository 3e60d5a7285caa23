// The example program of the integration driver: a simulation driver on the shipped machine
// configuration runs one method and one direct activity. Every line it prints comes from the driver.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Telbezo.Palplus.Integration.Driver.Modules;
using Telbezo.Palplus.Integration.Driver.Scheduled;

namespace Telbezo.Palplus.Integration.Driver.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // With no arguments, the configuration comes from Configuration\moduleConfig.xml and
            // the method from Inject.method.xml, both under the base folder; a first argument
            // replaces the configuration path and a second the method path.
            var configurationFile = args.Length > 0 ? args[0] : Path.Combine(baseDirectory, "Configuration", "moduleConfig.xml");
            var methodFile = args.Length > 1 ? args[1] : Path.Combine(baseDirectory, "Inject.method.xml");

            // Everything runs inside this using, so the driver is disposed on every exit,
            // including the early return after a timeout.
            using (var driver = ScriptingFactory.CreateSimpleSimulationDriver(configurationFile, false))
            {
                // The handlers are attached before any work starts, so every status change of the
                // run below is printed.
                driver.DriverStatusChanged += (sender, e) => Console.WriteLine("Driver status: {0}", e.Status);
                driver.StatusMessageChanged += (sender, e) => Console.WriteLine("Status message: {0}", e.Message);
                Console.WriteLine("Driver status: {0}, simulation: {1}, connected: {2}", driver.DriverStatus, driver.IsSimulation, driver.Remote.IsConnected);

                // The machine as the driver reads it: trays with their vials, and the tools.
                var configuration = driver.Services.GetConfigurationService();
                Console.WriteLine("System: {0} ({1})", configuration.SystemInformation.SystemName, configuration.SystemInformation.AutoSamplerSerialNumber);
                ISamplePosition firstVial = null;
                foreach (var container in configuration.GetTrayContainerNames())
                {
                    foreach (var tray in configuration.GetTraysForContainerName(container))
                    {
                        // ToArray enumerates the range once for the count and both ends; First and
                        // Last need at least one vial in each tray.
                        var vials = configuration.GetVialRange(tray).ToArray();
                        Console.WriteLine("Tray {0} in {1}: {2} vials, {3} .. {4}", tray.Name, container, vials.Length,
                            vials.First().Location, vials.Last().Location);
                        // Only the first vial of the first tray seen is kept; it becomes the
                        // method's location and, through its tray, the target of the direct
                        // activity.
                        firstVial = firstVial ?? vials.First();
                    }
                }
                foreach (var tool in configuration.QueryModules<ITool>())
                {
                    Console.WriteLine("Tool {0} ({1}) at {2}", tool.Name, tool.ModuleTypeName, tool.FullPathName);
                }
                var mounted = configuration.GetMountedToolForHead(PalPlusResourceType.LeftHead);
                // The lookup gives null when nothing is mounted on the left head, which prints
                // "none".
                Console.WriteLine("Mounted on the left head: {0}", mounted != null ? mounted.Name : "none");

                // A method: load, validate, set its parameters, queue and run it.
                var scheduler = driver.Services.GetSchedulerService();
                string methodName;
                using (var stream = File.OpenRead(methodFile))
                {
                    // The returned name is the key for validation, parameters and queueing below;
                    // the file is closed as soon as loading returns.
                    methodName = scheduler.LoadMethodOrScript(stream);
                }
                Console.WriteLine("Loaded method {0}", methodName);
                // The findings are materialised once, so the empty check and the joined messages
                // read the same list.
                var findings = scheduler.ValidateMethod(methodName).ToArray();
                Console.WriteLine("Validation: {0}", findings.Length == 0 ? "valid" : string.Join("; ", findings.Select(f => f.Message)));

                var parameters = scheduler.GetMethodParameters(methodName);
                parameters.SetLocation(firstVial);
                parameters.SetInjectionVolume(0.000002);
                // The values are read back through the parameter object to show what the job will
                // use.
                Console.WriteLine("Parameters: vial {0}, volume {1}", parameters.GetLocation(configuration).Location, parameters.GetInjectionVolume());

                // The scheduler's completion handler sets this, and the main thread waits on it;
                // all handlers are attached before StartRun, so no event is missed.
                var completed = new ManualResetEventSlim();
                scheduler.JobBatchStarted += (sender, e) => Console.WriteLine("Batch started: {0} job(s)", e.Batch.Jobs.Count());
                scheduler.JobUpdated += (sender, e) => Console.WriteLine("Job {0} {1}: {2} {3}", e.JobInfo.JobId, e.JobInfo.MethodName, e.JobInfo.JobState, e.JobInfo.JobResult);
                scheduler.JobBatchCompleted += (sender, e) =>
                {
                    Console.WriteLine("Batch completed");
                    completed.Set();
                };

                Console.WriteLine("Operation lock: {0}", scheduler.Lock(PalPlusLockType.Operation));
                // Queueing records the job with its parameters; nothing runs until StartRun.
                var jobId = scheduler.QueueForRun(methodName, parameters);
                Console.WriteLine("Queued job {0}", jobId);
                scheduler.StartRun();
                // Wait returns false after two minutes without completion, and the program then
                // exits with code 1.
                if (!completed.Wait(TimeSpan.FromMinutes(2)))
                {
                    Console.WriteLine("The batch did not complete.");
                    return 1;
                }
                // The job is looked up by the id that QueueForRun returned.
                var job = scheduler.GetJobInfo(jobId);
                Console.WriteLine("Job {0}: {1} {2}", job.JobId, job.JobState, job.JobResult);

                // One direct activity: move the arm to the tray.
                var session = driver.Services.GetDirectExecutionService().CreateExecutionSession("Example");
                var activity = session.CreateActivity("MoveToObject");
                // The target is the tray module that holds the chosen vial, found by its tray
                // address.
                activity["Target"] = configuration.GetModule(firstVial.TrayAddress);
                var result = session.Execute(activity);
                Console.WriteLine("Direct activity {0}: {1}", result.ActivityName, result.HasRuntimeError ? result.RuntimeError.Message : "done");
                // The session is ended before the connection is closed below.
                session.Dispose();

                // Disconnecting here lets the last line print the state after disconnection,
                // before the using disposes the driver.
                driver.Remote.Disconnect();
                Console.WriteLine("Connected: {0}, driver status: {1}", driver.Remote.IsConnected, driver.DriverStatus);
            }
            return 0;
        }
    }
}
