/*
 * Describes a job to run: its name, the name of the method to call, and the parameters and
 * parameter descriptions passed to that method, together with their XML form. The constructor
 * checks its inputs and copies them into private lists, which the two properties expose directly.
 * WriteXml writes the two names as attributes, then a SampleParameters element and a
 * SampleParameterDescriptions element, using ParameterXmlSerializerApi and
 * ParameterDescriptionXmlSerializer. ReadXml walks the same layout and appends what it reads to
 * those lists. GenerateSchema registers the API schema and adds the base schema only when the set
 * does not already contain it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Telbezo.Palplus.Base;
using Telbezo.Palplus.Base.ParameterFramework;
using Telbezo.Palplus.SchedulerInterface;
#pragma warning disable 1591, 1573, 1574, 1570, 1587

namespace Telbezo.Palplus.Scheduler.JobExecution
{
    /// <summary>
    /// Details of a job to be executed by the SchedulerInterface.
    /// </summary>
    public class JobDescription : IXmlSerializable, IJobDescription
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetLogger(typeof(JobDescription).FullName);

        /// <summary>
        /// These references never change, but the lists' contents do: ReadXml appends to them.
        /// </summary>
        private readonly List<IParameter> _sampleParameters;
        private readonly List<IParameterDescription> _sampleParameterDescriptions;

        /// <summary>
        /// A null or empty name throws an ArgumentException whose message is the argument name, and
        /// a null sequence throws an ArgumentNullException.
        /// </summary>
        public JobDescription(string jobName, string methodName, IEnumerable<IParameter> sampleParameters, IEnumerable<IParameterDescription> sampleParameterDescriptions)
        {
            if (string.IsNullOrEmpty(jobName))
                throw new ArgumentException("jobName");

            if (string.IsNullOrEmpty(methodName))
                throw new ArgumentException("methodName");
            
            if (sampleParameters == null) throw new ArgumentNullException("sampleParameters");
            if (sampleParameterDescriptions == null) throw new ArgumentNullException("sampleParameterDescriptions");

            // ToList copies the sequences, so later changes to the caller's collections are not
            // reflected here.
            _sampleParameterDescriptions = sampleParameterDescriptions.ToList();

            JobName = jobName;
            MethodName = methodName;
            _sampleParameters = sampleParameters.ToList();
        }

        /// <summary>
        /// The job name
        /// </summary>
        public string JobName { get; private set; }

        /// <summary>
        /// The name of the method to be called
        /// </summary>
        public string MethodName { get; private set; }

        /// <summary>
        /// The given set of parameters for the method
        /// </summary>
        public IEnumerable<IParameter> SampleParameters
        {
            // Returns the internal list itself, typed as IEnumerable, rather than a copy.
            get { return _sampleParameters; }
        }

        /// <summary>
        /// The descriptions of the parameters for the method
        /// </summary>
        public IEnumerable<IParameterDescription> SampleParameterDescriptions
        {
            get { return _sampleParameterDescriptions; }
        }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Both name attributes are required, and a missing one throws an XmlException. Parameters
        /// that are read are added after any parameters the lists already hold, rather than
        /// replacing them.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            if (reader == null) throw new ArgumentNullException("reader");

            // read the attributes

            if (!reader.MoveToAttribute("jobName"))
            {
                throw new XmlException("Missing jobName attribute.");
            }
            JobName = reader.ReadContentAsString();

            if (!reader.MoveToAttribute("methodName"))
            {
                throw new XmlException("Missing methodName attribute.");
            }
            MethodName = reader.ReadContentAsString();

            // move to the parameters

            if (!reader.IsEmptyElement)
            {
                reader.MoveToElement();
                // MoveToElement left the reader on the job element, so this searches its children
                // for the parameters wrapper.
                if (reader.ReadToDescendant("SampleParameters"))
                {
                    if (!reader.IsEmptyElement)
                    {
                        // A single serializer instance is reused for every parameter in the list.
                        var parameterSerializer = new ParameterXmlSerializerApi();

                        // read first element
                        reader.Read();

                        // while we did not reach the end of the parameters element
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            // read parameter
                            var parameter = parameterSerializer.ReadXml(reader);

                            // Each ReadXml call must move the reader past one parameter element,
                            // because the loop ends only at an end tag.
                            _sampleParameters.Add(parameter);
                        }
                    }
                    // go to next element
                    reader.Read();
                }
                reader.MoveToElement();
            }

            if (!reader.IsEmptyElement)
            {
                reader.MoveToElement();
                // After SampleParameters has been consumed, the reader may already be on
                // SampleParameterDescriptions, and the first check accepts that position;
                // ReadToDescendant covers the case where SampleParameters was not present.
                if ((reader.NodeType == XmlNodeType.Element && reader.LocalName == "SampleParameterDescriptions") || reader.ReadToDescendant("SampleParameterDescriptions"))
                {
                    if (!reader.IsEmptyElement)
                    {
                        // read first element
                        reader.Read();

                        // while we did not reach the end of the parameters element
                        while (reader.NodeType != XmlNodeType.EndElement)
                        {
                            // read parameter
                            var parameter = ParameterDescriptionXmlSerializer.ReadXml(reader);

                            // Descriptions are appended in the order they appear in the document.
                            _sampleParameterDescriptions.Add(parameter);
                        }
                    }
                    // go to next element
                    reader.Read();
                }
                reader.MoveToElement();
            }
        }

        /// <summary>
        /// Writes the two attributes first and then the two wrapper elements in the API namespace,
        /// in the order that ReadXml expects.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            writer.WriteStartAttribute("jobName");
            writer.WriteValue(JobName);

            writer.WriteStartAttribute("methodName");
            writer.WriteValue(MethodName);

            writer.WriteStartElement("SampleParameters", "http://lab.example/pal3/api/v1/");
            // A single serializer instance writes every parameter in the list.
            var parameterSerializer = new ParameterXmlSerializerApi();
            foreach (var parameter in _sampleParameters)
            {
                parameterSerializer.WriteXml(writer, parameter);
            }

            writer.WriteEndElement();

            writer.WriteStartElement("SampleParameterDescriptions", "http://lab.example/pal3/api/v1/");
            foreach (var parameterDescription in _sampleParameterDescriptions)
            {
                ParameterDescriptionXmlSerializer.WriteXml(writer, parameterDescription);
            }

            writer.WriteEndElement();
        }
        #endregion

        /// <summary>
        /// The API schema is added on every call, while the base schema is added only when no
        /// schema with its target namespace is in the set yet, so repeated calls for several types
        /// register it once.
        /// </summary>
        public static XmlQualifiedName GenerateSchema(XmlSchemaSet schemaSet)
        {
            // add schemas for the parameters
            schemaSet.Add(Base.XmlSerialization.PalPlusApiSchema);
            if (schemaSet.Schemas("http://lab.example/pal3/base/v1/").Count == 0)
            {
                schemaSet.Add(Base.XmlSerialization.PalPlusApiBaseSchema);
            }

            return new XmlQualifiedName("JobDescriptionType", "http://lab.example/pal3/api/v1/");
        }
    }
}
