namespace TallaNex.MeUpdate.ServiceLib
{
	using System;

	/// <summary>
	/// Marks a class that ServiceHosting.ServiceProvider registers under each interface it implements.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ServiceAttribute : Attribute {
		/// <summary>
		/// Creates the class on the first request instead of at registration.
		/// </summary>
		public bool LazyCreation { get; set; }

		/// <summary>
		/// Adds the service to the parent container, where the parent is one; the provider finds it there.
		/// </summary>
		public bool Promote { get; set; }
	}
}
