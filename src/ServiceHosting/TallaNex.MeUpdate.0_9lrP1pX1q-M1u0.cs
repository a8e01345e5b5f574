namespace ServiceHosting
{
	using System;
	using System.ComponentModel.Design;

	/// <summary>
	/// Hosts services for the update component. The static constructor loads the native library
	/// before first use.
	/// </summary>
	public class ServiceProvider : System.IServiceProvider {
		private IServiceContainer serviceContainer;
		public ServiceProvider(System.IServiceProvider parentProvider) {
		}
		static ServiceProvider() {
			NativeLoader.EnsureNativeLibrary();
			NativeLoader.RegisterNativeModule();
		}
		public object GetService(System.Type serviceType) {
			// Always returns null, so no service type is ever resolved through this provider.
			return null;
		}
	}
}
