// Host example: stands in for the sample-scheduling host (CHRONOS) whose plug-in SDK is
// JaldaVo.Chronos.Plugin, and which can't be had. It does the host's part for a plug-in and no
// more: load the plug-in assembly, list its task classes with their categories, create a task,
// hand it a device, set its parameters, validate and run it, and pass on its run-log lines; for
// sample-list plug-ins, hand in the GUI helpers and the sample list and call DoYourJob.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using JaldaVo.Chronos.Plugin;

namespace ChronosHostExample
{
    public class PluginHost
    {
        /// <summary>The devices the host can hand to tasks that need one.</summary>
        public IList<IDevice> Devices { get; } = new List<IDevice>();

        /// <summary>
        /// Loads a plug-in assembly. Each licence check it declares is run and its text shown; a
        /// check that throws disables the plug-in.
        /// </summary>
        public Assembly LoadPlugin(string path, Action<string> output)
        {
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(path));
            foreach (LicenseCheckerAttribute check in assembly.GetCustomAttributes<LicenseCheckerAttribute>())
            {
                try
                {
                    output("Licence: " + check.CheckLicense());
                }
                catch (Exception e)
                {
                    throw new InvalidOperationException(string.Format("Plug-in {0} disabled, licence check failed: {1}", assembly.GetName().Name, e.Message), e);
                }
            }
            return assembly;
        }

        /// <summary>The task and sample-list plug-in classes of an assembly, with their category.</summary>
        public IEnumerable<KeyValuePair<Type, string>> ListPlugins(Assembly assembly)
        {
            return assembly.GetExportedTypes()
                .Where(t => t.IsClass && !t.IsAbstract && t.GetCustomAttribute<NoPluginAttribute>() == null
                            && (typeof(ITask).IsAssignableFrom(t) || typeof(IWorkWithSampleLists).IsAssignableFrom(t)))
                .Select(t => new KeyValuePair<Type, string>(t, Category(t)));
        }

        private static string Category(Type type)
        {
            var native = type.GetCustomAttribute<TaskCategoryAttribute>();
            if (native != null)
            {
                return native.Category.ToString();
            }
            var custom = type.GetCustomAttribute<CustomTaskCategoryAttribute>();
            if (custom != null)
            {
                return custom.Name;
            }
            return typeof(ITask).IsAssignableFrom(type) ? "(none)" : "sample list";
        }

        /// <summary>
        /// Creates a plug-in with its parameterless constructor. A constructor that needs WPF,
        /// which this runtime (Mono) lacks, is skipped: the object is created without it and its
        /// parameters must then all be set.
        /// </summary>
        public object Create(Type type, Action<string> output)
        {
            try
            {
                return Activator.CreateInstance(type);
            }
            catch (TargetInvocationException e) when (e.InnerException is FileNotFoundException missing
                                                      && (missing.FileName ?? "").StartsWith("Presentation", StringComparison.Ordinal))
            {
                output(string.Format("{0}: its constructor needs WPF ({1}), which this runtime lacks; created without it.", type.Name, missing.FileName));
                return FormatterServices.GetUninitializedObject(type);
            }
        }

        /// <summary>Sets a task property from its text, as the host's parameter editor does.</summary>
        public void SetParameter(object task, string name, string value)
        {
            PropertyInfo property = task.GetType().GetProperty(name);
            if (property == null)
            {
                throw new ArgumentException(string.Format("{0} has no parameter {1}", task.GetType().Name, name));
            }
            // A quantity is entered as a number in the property's default unit.
            TypeConverter converter = TypeDescriptor.GetConverter(property.PropertyType);
            DefaultUnitAttribute unit = property.GetCustomAttribute<DefaultUnitAttribute>();
            property.SetValue(task, unit != null && !converter.CanConvertFrom(typeof(string))
                ? Activator.CreateInstance(property.PropertyType, double.Parse(value, CultureInfo.InvariantCulture), unit.UnitSymbol)
                : converter.ConvertFromString(null, CultureInfo.InvariantCulture, value));
        }

        /// <summary>
        /// Runs a task as a schedule does: JIT checker and run log, device (the first of
        /// <see cref="Devices"/> its DevicesLimited attribute allows, or null when there is none;
        /// what the device reports goes to the run log too), validation, execution. Returns the
        /// task's action text.
        /// </summary>
        public string Run(ITask task, Action<string> runlog)
        {
            if (task is INeedToCheckForJITLinks jit)
            {
                jit.JITChecker = link => false;
            }
            if (task is IHaveRunlogOutput output)
            {
                output.WriteToRunlog += runlog;
            }
            IHaveRunlogOutput deviceOutput = null;
            try
            {
                if (task is ITaskForDevice forDevice)
                {
                    MethodInfo setDevice = task.GetType().GetInterfaceMap(typeof(ITaskForDevice)).TargetMethods[0];
                    Type allowed = setDevice.GetCustomAttribute<DevicesLimitedAttribute>()?.DeviceType ?? typeof(IDevice);
                    IDevice device = Devices.FirstOrDefault(allowed.IsInstanceOfType);
                    deviceOutput = device as IHaveRunlogOutput;
                    if (deviceOutput != null)
                    {
                        deviceOutput.WriteToRunlog += runlog;
                    }
                    forDevice.SetDevice(device);
                }
                task.PreValidate();
                task.PostValidate();
                task.Execute();
                return task.GetTaskAction();
            }
            finally
            {
                if (task is IHaveRunlogOutput subscribed)
                {
                    subscribed.WriteToRunlog -= runlog;
                }
                if (deviceOutput != null)
                {
                    deviceOutput.WriteToRunlog -= runlog;
                }
            }
        }

        /// <summary>
        /// Starts a sample-list plug-in as the sample list view's button does: the GUI helpers must
        /// be set (<see cref="Helpers"/>) before the plug-in is created. DoYourJob runs off the GUI
        /// thread, since the plug-in waits for the GUI thread to run its dialogs.
        /// </summary>
        public Task RunSampleListPlugin(IWorkWithSampleLists plugin, ISampleListAccessor list, Action<string> output)
        {
            if (plugin is INeedCellAccess cellAccess)
            {
                cellAccess.SampleList = list;
            }
            if (plugin is INeedToRunSampleLists runner)
            {
                runner.RunSampleList += (sender, e) => output(e.JustStartQueue
                    ? "Run sample list: start queue"
                    : "Run sample list: load " + (e.SampleListFile ?? "(current list)"));
            }
            if (plugin is IReactOnCultureChanges culture)
            {
                culture.UICultureChanged(CultureInfo.CurrentUICulture);
            }
            return Task.Run(() => plugin.DoYourJob());
        }
    }
}
