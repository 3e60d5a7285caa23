/*
 * Holds the setup of one scheduled method: its definition, the sample description builder created
 * from it, and two parameter collections, the second for the right head. Every change to either
 * collection sets the dirty flag, and nothing here clears it. The collection objects are created
 * once and only their contents change, so references handed out by the getters stay valid.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using Telbezo.Palplus.SchedulerInterface.Sample;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
    internal class MethodConfiguration
    {
        private readonly ISampleDescriptionBuilder builder;
        private readonly ParameterCollection parameters = new ParameterCollection();
        private readonly ParameterCollection parametersRightHead = new ParameterCollection();
        private bool isDirty = true;

        internal MethodConfiguration(MethodDefinition definition)
        {
            if (definition == null)
                throw new ArgumentNullException(nameof(definition));
            Definition = definition;
            builder = definition.CreateBuilder();
        }

        public ISampleDescriptionBuilder Builder
        {
            get { return builder; }
        }

        internal MethodConfiguration(MethodConfiguration other)
        {
            if (other == null)
                throw new ArgumentNullException(nameof(other));
            Definition = other.Definition;
            // The copy shares the builder instance with the original but has its own collection
            // objects, filled through the setters.
            builder = other.Builder;
            Parameters = new ParameterCollection(other.Parameters);
            ParametersRightHead = new ParameterCollection(other.ParametersRightHead);
        }

        public bool IsDirty => isDirty;

        public ParameterCollection Parameters
        {
            get { return parameters; }
            internal set
            {
                isDirty = true;
                // Replaces the contents: the collection is cleared first, and a null value leaves
                // it empty.
                parameters.Clear();
                if (value != null)
                {
                    parameters.SetValues(value);
                }
            }
        }

        public ParameterCollection ParametersRightHead
        {
            get { return parametersRightHead; }
            private set
            {
                isDirty = true;
                parametersRightHead.Clear();
                if (value != null)
                {
                    parametersRightHead.SetValues(value);
                }
            }
        }

        public void UpdateParameters(ParameterCollection parameterCollection)
        {
            // Unlike the setter, this applies the given values on top of the current ones without
            // clearing. Null changes nothing but still marks the configuration dirty.
            isDirty = true;
            if (parameterCollection != null)
            {
                parameters.SetValues(parameterCollection);
            }
        }

        public void UpdateParametersRightHead(ParameterCollection parameterCollection)
        {
            isDirty = true;

            if (parameterCollection != null)
            {
                parametersRightHead.SetValues(parameterCollection);
            }
        }

        public MethodDefinition Definition { get; }

        /// <summary>
        /// Compares against a default collection fetched anew from the definition on every read,
        /// using ParameterCollection.Equals.
        /// </summary>
        public bool HasRightHeadDefaultValues => ParametersRightHead.Equals(DefaultValues);

        private ParameterCollection DefaultValues => Definition.GetDefaultConfiguration();

        public void RestoreDefaultConfiguration(HeadAssignment head)
        {
            // RightOnly resets only the right-head collection, LeftOnly resets only the main one,
            // and any other value resets both.
            if(head != HeadAssignment.RightOnly)
                Parameters = DefaultValues;
            if (head != HeadAssignment.LeftOnly)
                ParametersRightHead = DefaultValues;
        }
    }
}
