/*
 * Two exception types: one whose fixed message tells callers to initialize Insights first, and one
 * carrying the caller's message.
 */
using System;

namespace Xamarin.InsightsCore
{
	internal class InsightsIsNotInitialized : Exception
	{
		public InsightsIsNotInitialized() : base("You MUST call Xamarin.Insights.Initialize(); prior to using it.")
		{
		}
	}

	internal class InvalidInitialization : Exception
	{
		public InvalidInitialization(string message) : base(message)
		{
		}
	}
}
