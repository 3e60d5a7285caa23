/*
 * A single shared translation context for parameter definitions whose owner provides none; each
 * lookup passes String.Empty as the cycle name to the text resources.
 */
using System;

namespace Telbezo.Palplus.Integration.Driver.Implementation.Scheduler
{
	internal class NoTranslationContext : ITranslationContext
	{
		private static readonly ITranslationContext instance = new NoTranslationContext();

		public string ResolveText(string element, string attribute)
		{
			return TextResources.ResolveText(String.Empty, element, attribute);
		}

		private NoTranslationContext()
		{
		}

		internal static ITranslationContext Instance
		{
			get
			{
				return instance;
			}
		}
	}
}
