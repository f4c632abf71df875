/*
 * Body encoding for web posts; IWebPoster posts default to GZip.
 */
namespace Xamarin.InsightsCore.States
{
	internal enum CompressionType
	{
		None,
		GZip
	}
}
