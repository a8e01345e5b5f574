/*
 * Checks that each LicenseManager operation hands its arguments to the handler attached to its
 * static event and returns that handler's answer, and that with no handler attached the operations
 * refuse. Each test attaches its handler inside try and detaches it in finally, so a failed
 * assertion leaves no handler behind for the other tests.
 */
using System.IO;
using Xunit;

// The handlers are static events, so these tests share one class and run one at a time.
public class LicenseManagerTests
{
	[Fact]
	public void InvalidateLicenseReturnsTheHandlersAnswer()
	{
		LicenseManager.InvalidateLicenseHandler handler = () => "invalidated";
		LicenseManager.InvalidateLicenseEvent += handler;
		try
		{
			Assert.Equal("invalidated", LicenseManager.InvalidateLicense());
		}
		finally
		{
			LicenseManager.InvalidateLicenseEvent -= handler;
		}
	}

	[Fact]
	public void CheckConfirmationCodeHandsOnBothArguments()
	{
		LicenseManager.CheckConfirmationCodeHandler handler = (hardwareID, code) => hardwareID == "HW-1" && code == "CODE-1";
		LicenseManager.CheckConfirmationCodeEvent += handler;
		try
		{
			Assert.True(LicenseManager.CheckConfirmationCode("HW-1", "CODE-1"));
			Assert.False(LicenseManager.CheckConfirmationCode("HW-1", "CODE-2"));
		}
		finally
		{
			LicenseManager.CheckConfirmationCodeEvent -= handler;
		}
	}

	[Fact]
	public void ReactivateLicenseHandsOnTheCode()
	{
		LicenseManager.ReactivateLicenseHandler handler = code => code == "CODE-1";
		LicenseManager.ReactivateLicenseEvent += handler;
		try
		{
			Assert.True(LicenseManager.ReactivateLicense("CODE-1"));
			Assert.False(LicenseManager.ReactivateLicense("CODE-2"));
		}
		finally
		{
			LicenseManager.ReactivateLicenseEvent -= handler;
		}
	}

	[Fact]
	public void LoadLicenseHandsOnTheBytesOrTheWholeFile()
	{
		byte[] received = null;
		LicenseManager.LoadLicenseHandler handler = license => received = license;
		byte[] bytes = { 1, 2, 3 };
		string file = Path.GetTempFileName();
		LicenseManager.LoadLicenseEvent += handler;
		try
		{
			LicenseManager.LoadLicense(bytes);
			Assert.Same(bytes, received);

			// A 100000-byte file with seeded random content checks that loading by path passes the
			// file's full content, compared element by element with Equal, while the byte-array
			// overload passes the very same array, checked with Same.
			byte[] content = new byte[100000];
			new System.Random(1).NextBytes(content);
			File.WriteAllBytes(file, content);
			LicenseManager.LoadLicense(file);
			Assert.Equal(content, received);
		}
		finally
		{
			LicenseManager.LoadLicenseEvent -= handler;
			File.Delete(file);
		}
	}

	[Fact]
	public void WithoutHandlersTheOperationsRefuse()
	{
		// With no handlers attached, invalidation answers an empty string and both code checks
		// answer false.
		Assert.Equal("", LicenseManager.InvalidateLicense());
		Assert.False(LicenseManager.CheckConfirmationCode(LicenseManager.HardwareID, "CODE-1"));
		Assert.False(LicenseManager.ReactivateLicense("CODE-1"));
		// This call asserts nothing; the test passes only if loading a path that does not exist
		// returns without throwing.
		LicenseManager.LoadLicense(Path.Combine(Path.GetTempPath(), "no-such-licence-file.lic"));
	}
}
