namespace Telbezo.Palplus.Scheduler.JobExecution
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using System.Xml.Linq;

    using Telbezo.Palplus.Base.Exceptions;
    using Telbezo.Palplus.Base.ParameterFramework;
    using Telbezo.Palplus.SchedulerInterface;
    using Telbezo.Palplus.SchedulerInterface.Sample;
    using Telbezo.Palplus.Scripting;
    using Telbezo.Palplus.Scripting.Script;
    using Telbezo.Palplus.Scripting.ScriptDefinition;

    /// <summary>
    /// The script storage of the local machine: scripts, methods and jobs kept as files in three
    /// folders of a storage directory through <see cref="StorageAccess"/>, and scripts imported
    /// from the folder of the USB disk. A script is a script definition document; a method is a copy of
    /// its script's document holding the method's parameter values; a job is its job description. The
    /// order of the job queue is kept in a list beside the folders.
    /// </summary>
    public class ScriptStorageService : IScriptStorageService
    {
        private const string FileExtension = ".xml";
        private const string JobQueueName = "JobQueue";

        /// <summary>
        /// The namespace the parameter values are written in (the one of ParameterXmlSerializerApi).
        /// </summary>
        private const string ApiNamespace = "http://telbezo.example/pal3/api/v1/";
        private static readonly XName MethodParameterValuesName = XName.Get("MethodParameterValues", ApiNamespace);

        private readonly StorageAccess scripts;
        private readonly StorageAccess methods;
        private readonly StorageAccess jobs;
        private readonly StorageAccess usbDisk;
        private readonly StorageAccess jobQueue;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScriptStorageService"/> class.
        /// </summary>
        /// <param name="storageDirectory">The directory holding the Scripts, Methods and Jobs folders.</param>
        /// <param name="usbDiskDirectory">The directory of the USB disk scripts are imported from.</param>
        public ScriptStorageService(string storageDirectory, string usbDiskDirectory)
        {
            if (string.IsNullOrEmpty(storageDirectory))
            {
                throw new ArgumentException("storageDirectory");
            }
            if (string.IsNullOrEmpty(usbDiskDirectory))
            {
                throw new ArgumentException("usbDiskDirectory");
            }

            scripts = new StorageAccess(Path.Combine(storageDirectory, "Scripts"), FileExtension);
            methods = new StorageAccess(Path.Combine(storageDirectory, "Methods"), FileExtension);
            jobs = new StorageAccess(Path.Combine(storageDirectory, "Jobs"), FileExtension);
            usbDisk = new StorageAccess(usbDiskDirectory, FileExtension);
            jobQueue = new StorageAccess(storageDirectory, ".txt");
        }

        public bool HasScript(Guid clientId, string scriptName)
        {
            return scripts.GetFileNames().Contains(scriptName);
        }

        public bool HasMethod(Guid clientId, string methodName)
        {
            return methods.GetFileNames().Contains(methodName);
        }

        public bool HasJob(Guid clientId, string jobName)
        {
            return jobs.GetFileNames().Contains(jobName);
        }

        public bool CanDeleteScript(string clientId, string scriptName)
        {
            return scripts.GetFileNames().Contains(scriptName);
        }

        /// <summary>
        /// A method can be deleted when it exists and no job uses it.
        /// </summary>
        public bool CanDeleteMethod(string clientId, string methodName)
        {
            return methods.GetFileNames().Contains(methodName) && !jobs.GetFileNames().Any(job => ReadJob(job).MethodName == methodName);
        }

        public bool CanDeleteJob(string clientId, string jobName)
        {
            return jobs.GetFileNames().Contains(jobName);
        }

        public IScriptDescription GetScript(string scriptName)
        {
            return (IScriptDescription)ReadDefinition(scripts.Load(scriptName)).ScriptDefinition;
        }

        /// <summary>
        /// The method definition of the method's document, named after the method, holding the
        /// stored parameter values and the defaults of the others (null for a reference).
        /// </summary>
        public IMethodDescription GetMethod(string methodName)
        {
            string document = methods.Load(methodName);
            IMethodDefinition method = ReadDefinition(document).MethodDefinition;
            method.MethodName = methodName;

            List<IParameter> values = ReadMethodParameterValues(document);
            foreach (var description in method.ParameterDescriptions)
            {
                IParameter value = values.FirstOrDefault(parameter => parameter.Name == description.Name && parameter.Value != null);
                if (value != null)
                {
                    method.SetValue(description.Name, value.Value);
                }
                else
                {
                    method.SetValue(description.Name, description.DefaultValue);
                }
            }

            return (IMethodDescription)method;
        }

        public IEnumerable<string> GetAllStoredScriptNames()
        {
            return scripts.GetFileNames();
        }

        public IEnumerable<string> GetAllStoredMethodNames()
        {
            return methods.GetFileNames();
        }

        /// <summary>
        /// The stored methods, with the stored scripts too when <paramref name="containsScriptNames"/> is set.
        /// </summary>
        public IEnumerable<string> GetAllStoredMethodNames(bool containsScriptNames)
        {
            return containsScriptNames ? GetAllStoredMethodNames().Union(GetAllStoredScriptNames()) : GetAllStoredMethodNames();
        }

        public IEnumerable<string> GetAllStoredJobNames()
        {
            return jobs.GetFileNames();
        }

        /// <summary>
        /// A new method starts as a copy of its script.
        /// </summary>
        public void CreateMethod(string scriptName, string methodName)
        {
            if (HasMethod(Guid.Empty, methodName))
            {
                throw new PalInvalidResourceException(string.Format("Method {0} already exists.", methodName));
            }
            methods.Save(methodName, scripts.Load(scriptName));
        }

        public void CopyMethod(string sourceMethodName, string destinationMethodName)
        {
            if (HasMethod(Guid.Empty, destinationMethodName))
            {
                throw new PalInvalidResourceException(string.Format("Method {0} already exists.", destinationMethodName));
            }
            methods.Save(destinationMethodName, methods.Load(sourceMethodName));
        }

        /// <summary>
        /// Writes the method's parameter values into its document.
        /// </summary>
        public void SaveMethod(IMethodDescription methodDescription)
        {
            if (methodDescription == null)
            {
                throw new ArgumentNullException("methodDescription");
            }
            if (!HasMethod(Guid.Empty, methodDescription.Name))
            {
                throw new PalResourceNotAvailableException(string.Format("Method {0} does not exist.", methodDescription.Name));
            }

            XDocument document = XDocument.Parse(methods.Load(methodDescription.Name));
            document.Root.Elements(MethodParameterValuesName).Remove();
            var values = new XElement(MethodParameterValuesName);
            using (XmlWriter writer = values.CreateWriter())
            {
                var serializer = new ParameterXmlSerializerApi();
                foreach (var parameter in methodDescription.Parameters)
                {
                    serializer.WriteXml(writer, parameter);
                }
            }
            document.Root.Add(values);
            methods.Save(methodDescription.Name, document.ToString());
        }

        public void DeleteMethod(string methodName)
        {
            methods.Delete(methodName);
        }

        /// <summary>
        /// A new job holds the defaults of its method's sample parameters and is queued last.
        /// </summary>
        public void CreateJob(string methodName, string jobName)
        {
            if (HasJob(Guid.Empty, jobName))
            {
                throw new PalInvalidResourceException(string.Format("Job {0} already exists.", jobName));
            }

            JobDescriptionContainer descriptions = CreateJobDescriptionContainer(methodName);
            var values = new JobContainer(descriptions);
            foreach (var description in descriptions.ParameterDescriptions.Where(description => description.HasDefault))
            {
                values.SetValue(description.Name, description.DefaultValue);
            }
            SaveJob(new JobDescription(jobName, methodName, values.Parameters, descriptions.ParameterDescriptions));
        }

        /// <summary>
        /// The stored job with the sample parameter descriptions of its method.
        /// </summary>
        public IJobDescription GetJob(string jobName)
        {
            JobDescription job = ReadJob(jobName);
            JobDescriptionContainer descriptions = CreateJobDescriptionContainer(job.MethodName);
            var values = new JobContainer(descriptions);
            foreach (var parameter in job.SampleParameters.Where(parameter => descriptions.HasParameter(parameter.Name)))
            {
                values.SetValue(parameter.Name, parameter.Value);
            }
            return new JobDescription(job.JobName, job.MethodName, values.Parameters, descriptions.ParameterDescriptions);
        }

        public void MoveJob(string jobName, int desiredIndex)
        {
            List<string> queue = GetJobQueue().ToList();
            if (!queue.Remove(jobName))
            {
                throw new PalResourceNotAvailableException(string.Format("Job {0} does not exist.", jobName));
            }
            queue.Insert(Math.Max(0, Math.Min(desiredIndex, queue.Count)), jobName);
            WriteJobQueue(queue);
        }

        public void SaveJob(IJobDescription jobDescription)
        {
            if (jobDescription == null)
            {
                throw new ArgumentNullException("jobDescription");
            }

            var job = jobDescription as JobDescription
                ?? new JobDescription(jobDescription.JobName, jobDescription.MethodName, jobDescription.SampleParameters, jobDescription.SampleParameterDescriptions);
            var jobXml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(jobXml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("Job", ApiNamespace);
                job.WriteXml(writer);
                writer.WriteEndElement();
            }
            jobs.Save(job.JobName, jobXml.ToString());
            WriteJobQueue(GetJobQueue());
        }

        public void DeleteJob(string jobName)
        {
            jobs.Delete(jobName);
        }

        public void CopyJob(string sourceJobName, string destinationJobName)
        {
            if (HasJob(Guid.Empty, destinationJobName))
            {
                throw new PalInvalidResourceException(string.Format("Job {0} already exists.", destinationJobName));
            }
            jobs.Save(destinationJobName, jobs.Load(sourceJobName));
            WriteJobQueue(GetJobQueue());
        }

        /// <summary>
        /// The queue holds every stored job: those in the stored order first, then any others by name.
        /// </summary>
        public IEnumerable<string> GetJobQueue()
        {
            List<string> storedJobs = jobs.GetFileNames().ToList();
            List<string> queue = jobQueue.GetFileNames().Contains(JobQueueName)
                ? jobQueue.Load(JobQueueName).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(storedJobs.Contains).ToList()
                : new List<string>();
            return queue.Concat(storedJobs.Except(queue).OrderBy(job => job)).ToList();
        }

        public IEnumerable<string> GetScriptFilesOnUsbDisk()
        {
            return usbDisk.GetFileNames();
        }

        /// <summary>
        /// Stores the script file of the USB disk; a file that is no script definition is refused.
        /// </summary>
        public void ImportScriptFile(string fileName)
        {
            string scriptXml = usbDisk.Load(fileName);
            CheckScript(fileName, scriptXml);
            scripts.Save(fileName, scriptXml);
        }

        public string ImportScriptXml(string name, string scriptXml)
        {
            CheckScript(name, scriptXml);
            scripts.Save(name, scriptXml);
            return name;
        }

        public void DeleteScript(string scriptName)
        {
            scripts.Delete(scriptName);
        }

        /// <summary>
        /// Reads a script definition document; one that cannot be read is an invalid script.
        /// </summary>
        private static ISampleDescriptionBuilder ReadDefinition(string definition)
        {
            try
            {
                return SampleDescriptionBuilder.From(definition, true).JobBuilder;
            }
            catch (InvalidOperationException exception)
            {
                throw new PalInvalidOperationException(exception.Message, exception);
            }
            catch (ArgumentException exception)
            {
                throw new PalInvalidOperationException(exception.Message, exception);
            }
        }

        /// <summary>
        /// A script to import must be a script definition whose script text parses: otherwise the
        /// script is an invalid resource because its definition cannot be read or its script has
        /// a syntax error. An encrypted script is not parsed here.
        /// </summary>
        private static void CheckScript(string name, string scriptXml)
        {
            try
            {
                string script = ((IScriptDescription)ReadDefinition(scriptXml).ScriptDefinition).Script;
                var errorLogger = new ErrorLogger();
                ISyntaxTree syntaxTree;
                if (script != null && !PalScriptHelper.ParseSyntax(script, errorLogger, null, out syntaxTree))
                {
                    throw new PalInvalidOperationException(errorLogger.LastErrorReason);
                }
            }
            catch (PalInvalidOperationException exception)
            {
                throw new PalInvalidResourceException(string.Format("{0} is no valid script.", name), exception);
            }
        }

        private static List<IParameter> ReadMethodParameterValues(string method)
        {
            var values = new List<IParameter>();
            XElement element = XDocument.Parse(method).Root.Element(MethodParameterValuesName);
            if (element != null)
            {
                var serializer = new ParameterXmlSerializerApi();
                foreach (var value in element.Elements())
                {
                    using (XmlReader reader = value.CreateReader())
                    {
                        reader.MoveToContent();
                        values.Add(serializer.ReadXml(reader));
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// The job as stored; its parameters know only their names and values.
        /// </summary>
        private JobDescription ReadJob(string jobName)
        {
            var job = new JobDescription(jobName, jobName, Enumerable.Empty<IParameter>(), Enumerable.Empty<IParameterDescription>());
            using (XmlReader reader = XmlReader.Create(new StringReader(jobs.Load(jobName)), new XmlReaderSettings { IgnoreWhitespace = true }))
            {
                reader.MoveToContent();
                job.ReadXml(reader);
            }
            return job;
        }

        /// <summary>
        /// The sample parameter descriptions of the method's script (with the end index of a sample range).
        /// </summary>
        private JobDescriptionContainer CreateJobDescriptionContainer(string methodName)
        {
            return new JobDescriptionContainer(ReadDefinition(methods.Load(methodName)).SampleDefinition.ParameterDescriptions.Cast<IParameterDescription>());
        }

        private void WriteJobQueue(IEnumerable<string> queue)
        {
            if (queue.Any())
            {
                jobQueue.Save(JobQueueName, string.Join("\n", queue));
            }
            else
            {
                jobQueue.Delete(JobQueueName);
            }
        }
    }
}
