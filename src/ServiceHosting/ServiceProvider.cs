/*
 * Builds a service container by scanning this assembly for classes marked with ServiceAttribute.
 * Each marked class is registered under every interface it implements, either as an instance
 * created right away or as a creation callback. Lookups go to that container, which defers to the
 * parent provider for types it lacks.
 */
namespace ServiceHosting
{
	using System;
	using System.ComponentModel.Design;
	using System.Reflection;
	using TallaNex.MeUpdate.ServiceLib;

	public class ServiceProvider : System.IServiceProvider {
		private IServiceContainer serviceContainer;
		public ServiceProvider(System.IServiceProvider parentProvider) {
			serviceContainer = new ServiceContainer(parentProvider);
			// Registers each [Service] class of this assembly under each interface it implements.
			foreach (Type type in typeof(ServiceProvider).Assembly.GetTypes()) {
				ServiceAttribute attribute = (ServiceAttribute)Attribute.GetCustomAttribute(type, typeof(ServiceAttribute));
				if (attribute == null) {
					continue;
				}
				// The callback creates the class through a public or non-public constructor that
				// takes this provider; the container invokes it on demand.
				ServiceCreatorCallback create = delegate {
					return Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
				};
				// An eager instance is shared by every interface key. A lazy class registers the
				// same callback under each key, so separate keys may receive separate instances.
				object service = attribute.LazyCreation ? null : create(serviceContainer, type);
				foreach (Type serviceType in type.GetInterfaces()) {
					if (service == null) {
						serviceContainer.AddService(serviceType, create, attribute.Promote);
					} else {
						serviceContainer.AddService(serviceType, service, attribute.Promote);
					}
				}
			}
		}
		/// <summary>
		/// Runs the native setup before any instance or static member of this class is used.
		/// </summary>
		static ServiceProvider() {
			NativeLoader.EnsureNativeLibrary();
			NativeLoader.RegisterNativeModule();
		}
		public object GetService(System.Type serviceType) {
			return serviceContainer.GetService(serviceType);
		}
	}
}
