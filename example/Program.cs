/*
 * Resolves the update service through a provider built over an empty container, prints its
 * version, last check date and check result, then prints the licence state and whether the first
 * argument is accepted as this machine's confirmation code.
 */
using System;
using System.ComponentModel.Design;
using TallaNex.MeUpdate.Contract;

/// <summary>
/// Does the host program's part: hosts the update service and reads the licence status.
/// </summary>
internal class Program
{
	private static void Main(string[] args)
	{
		ServiceContainer parent = new ServiceContainer();
		ServiceHosting.ServiceProvider provider = new ServiceHosting.ServiceProvider(parent);
		IMeUpdate update = (IMeUpdate)provider.GetService(typeof(IMeUpdate));

		Console.WriteLine("Version: " + update.GetVersion());
		Console.WriteLine("Last check date: " + update.GetLastCheckDate());
		Console.WriteLine("Check result: " + update.GetCheckResult());

		// With no argument, an empty code is checked.
		string confirmationCode = args.Length > 0 ? args[0] : "";
		Console.WriteLine("Licensed: " + LicenseManager.Licensed);
		Console.WriteLine("Confirmation code accepted: " + LicenseManager.CheckConfirmationCode(LicenseManager.HardwareID, confirmationCode));
	}
}
