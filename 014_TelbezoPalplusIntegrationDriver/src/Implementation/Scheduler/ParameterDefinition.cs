/*
 * Describes one method or sample parameter: its metadata, bounds, default and option list. Its
 * display texts are looked up on every read through the owning method's translation context, or
 * through the shared no-translation context. Bounds and the default are stored as set. The public
 * value properties convert them to the parameter's unit symbol on read, while the internal Object
 * properties and GetValue give the stored value or a conversion to a chosen unit.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Telbezo.Palplus.Base.Units;
using Telbezo.Palplus.Integration.Driver.Scheduled;
using IScriptParameterDescription = Telbezo.Palplus.SchedulerInterface.Sample.IScriptParameterDescription;
using ParameterAttribute = Telbezo.Palplus.Integration.Driver.ParameterAttribute;
namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
	
	internal class ParameterDefinition : IParameterDefinition
	{
		private readonly IMethodDefinition methodDefinition;
		private object defaultValue;
		private object minValue;
		private object maxValue;
		private readonly ITranslationContext translationContext;
		private readonly List<IParameterOption> enumerationOptions = new List<IParameterOption>();

		public ParameterDefinition(IMethodDefinition methodDefinition)
		{
			if (methodDefinition == null)
			{
				throw new ArgumentNullException("methodDefinition");
			}
			this.methodDefinition = methodDefinition;
			// Owners that are not translation contexts fall back to the shared instance, so the
			// text properties always have a context to ask.
			translationContext = methodDefinition as ITranslationContext ?? NoTranslationContext.Instance;
		}

		internal IScriptParameterDescription ParameterDescription { get; set; }

		public bool IsMandatory { get; set; }

		public bool IsOptionsEnumeration
		{
			get { return enumerationOptions.Count > 0; }
		}

		public IEnumerable<IParameterOption> ParameterOptions
		{
			get
			{
				return enumerationOptions;
			}
			internal set
			{
				// Replaces the whole list, and null simply empties it, which makes
				// IsOptionsEnumeration false.
				enumerationOptions.Clear();
				if (value != null)
				{
					enumerationOptions.AddRange(value);
				}
			}
		}

		public string Name { get; internal set; }

		public string DisplayName
		{
			get
			{
				// A missing translation gives an empty string rather than null; Description and
				// HelpText below do the same with their own attribute names.
				return translationContext.ResolveText(Name, null) ?? string.Empty;
			}
		}

		public string Description
		{
			get
			{
				return translationContext.ResolveText(Name, "Description") ?? string.Empty;
			}
		}

		public string HelpText
		{
			get
			{
				return translationContext.ResolveText(Name, "HelpText") ?? string.Empty;
			}
		}

		public Unit Unit { get; internal set; }

		public string UnitFamily { get; internal set; }

		public bool HasBounds { get; internal set; }

		public bool HasDefault { get; internal set; }

		public string TypeName { get; internal set; }

		public string UnitSymbol
		{
			get { return Unit.UnitSymbol; }
		}

		public bool HasUnit
		{
			// A null unit and an empty symbol both count as no unit.
			get { return Unit != null && Unit.UnitSymbol != ""; }
		}

		public Type ValueType { get; internal set; }

		public object MinValue
		{
			// With no unit or an empty symbol, the stored value comes back unchanged; otherwise it
			// is converted to UnitSymbol. The MaxValue and DefaultValue getters follow the same
			// rule.
			get { return Unit == null || string.IsNullOrEmpty(UnitSymbol) ? minValue : UnitConverter.ConvertTo(minValue, UnitSymbol); }
			internal set { minValue = value; }
		}

		internal object MinValueObject
		{
			get { return minValue; }
		}


		public object MaxValue
		{
			get { return Unit == null || string.IsNullOrEmpty(UnitSymbol) ? maxValue : UnitConverter.ConvertTo(maxValue, UnitSymbol); }
			internal set { maxValue = value; }
		}

		internal object MaxValueObject
		{
			get { return maxValue; }
		}

		public object DefaultValue
		{
			get { return Unit == null || string.IsNullOrEmpty(UnitSymbol) ? defaultValue : UnitConverter.ConvertTo(defaultValue, UnitSymbol); }
			internal set { defaultValue = value; }
		}

		internal object DefaultValueObject
		{
			get
			{
				// A Quantity default is rebuilt in this parameter's Unit from its SI value. For
				// example, an SI value of 0.002 with a Unit whose ConvertFromSI multiplies by 1000
				// becomes Quantity(2, Unit); any other value is returned as stored.
				return defaultValue is Quantity ? new Quantity(Unit.ConvertFromSI(((Quantity)defaultValue).ValueSI), Unit) : defaultValue;
			}
		}

		public double GetValue(ParameterAttribute property, string unit)
		{
			// Reads the stored value for the chosen attribute and converts it to the requested
			// unit. An empty unit or any other attribute throws ArgumentException.
			if (string.IsNullOrEmpty(unit))
				throw new ArgumentException("The specified target unit is not valid.");
			object value;
			switch (property)
			{
				case ParameterAttribute.MinValue:
					value = minValue;
					break;
				case ParameterAttribute.MaxValue:
					value = maxValue;
					break;
				case ParameterAttribute.DefaultValue:
					value = defaultValue;
					break;
				default:
					throw new ArgumentException("The specified property type is not supported.");
			}
			return UnitConverter.ConvertTo(value, unit);
		}

		/// <summary>
		/// Returns a human-readable representation of this definition for debugging purposes.
		/// </summary>
		/// <returns>A <see cref="System.String"/> instance representing this definition.</returns>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("[ParameterDefinition: ");
			builder.Append("name=");
			builder.Append(Name);
			builder.AppendFormat(" type={0}", TypeName);
			builder.AppendFormat(" valueType={0}", ValueType);
			builder.Append("]");
			return builder.ToString();
		}
	}
}
