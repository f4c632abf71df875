namespace Xamarin.InsightsCore.Attributes
{
	using System;

	/// <summary>
	/// Member that TinyJson leaves out
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal class JsonIgnore : Attribute
	{
	}

	/// <summary>
	/// Kind of data a member collects; TinyJson leaves it out while that kind is disabled
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	internal class JsonFieldType : Attribute
	{
		/// <summary>
		/// Compared with the enabled collection types when an envelope is serialized.
		/// </summary>
		public readonly Insights.CollectionTypes CollectionType;

		/// <summary>
		/// Attribute arguments must be compile-time constants, so this is fixed per field.
		/// </summary>
		public JsonFieldType(Insights.CollectionTypes collectionType)
		{
			this.CollectionType = collectionType;
		}
	}
}
