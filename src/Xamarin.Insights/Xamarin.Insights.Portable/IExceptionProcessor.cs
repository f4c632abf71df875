namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Platform processing of the exceptions reported
	/// </summary>
	internal interface IExceptionProcessor
	{
	}

	/// <summary>
	/// Has no members, so it stands in wherever no platform-specific processing exists.
	/// </summary>
	internal class DefaultExceptionProcessor : IExceptionProcessor
	{
	}
}
