/*
 * Checks how ServiceHosting.ServiceProvider resolves services: IMeUpdate yields one
 * Updates.ImplMeUpdate instance, the same one on a second request and in the parent container,
 * while an unregistered type yields null.
 */
using System.ComponentModel.Design;
using TallaNex.MeUpdate.Contract;
using Xunit;

public class ServiceProviderTests
{
	[Fact]
	public void IMeUpdateResolvesToOneImplMeUpdatePromotedToTheParent()
	{
		ServiceContainer parent = new ServiceContainer();
		ServiceHosting.ServiceProvider provider = new ServiceHosting.ServiceProvider(parent);

		object service = provider.GetService(typeof(IMeUpdate));

		Assert.Equal("Updates.ImplMeUpdate", service.GetType().FullName);
		Assert.Same(service, provider.GetService(typeof(IMeUpdate)));
		Assert.Same(service, parent.GetService(typeof(IMeUpdate)));
	}

	[Fact]
	public void AnUnregisteredTypeResolvesToNull()
	{
		ServiceHosting.ServiceProvider provider = new ServiceHosting.ServiceProvider(new ServiceContainer());

		Assert.Null(provider.GetService(typeof(IUpdateStatus)));
	}
}
