/*
 * Adds only a stored context to the inherited default exception processing.
 */
namespace Xamarin.InsightsCore
{
	using Android.Content;

	internal class ExceptionProcessor : DefaultExceptionProcessor, IExceptionProcessor
	{
		private readonly Context context;

		public ExceptionProcessor(Context context)
		{
			this.context = context;
		}
	}
}
