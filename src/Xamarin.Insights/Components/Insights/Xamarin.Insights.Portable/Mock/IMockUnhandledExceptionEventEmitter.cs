/*
 * Declares one unhandled-exception event for an emitter to raise.
 */
namespace Xamarin.InsightsCore
{
	using System;

	internal interface IMockUnhandledExceptionEventEmitter
	{
		event EventHandler<PortableUnhandledExceptionEventArgs> UnhandledException;
	}
}
