/*
 * Identity envelope sent at API revision 1; the identifier is also passed up as the envelope's
 * linked identity.
 */
namespace Xamarin.InsightsCore.Json
{
	using System.Collections.Generic;

	internal class Identity : Envelope
	{
		public string Identifier;
		public IDictionary<string, string> Traits;

		public Identity(string identifier, IDictionary<string, string> traits)
			: base(1, identifier)
		{
			this.Traits = traits;
			this.Identifier = identifier;
		}
	}
}
