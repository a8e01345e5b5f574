/*
 * Holds license state in static fields behind a private constructor, so every caller shares one
 * copy and no instance is made. Invalidating, loading or reactivating a license and checking a
 * confirmation code are forwarded to handlers attached to static events. When no handler is
 * attached, each operation returns a neutral value (an empty string or false) or does nothing. The
 * status properties are plain get/set wrappers with no validation, so whatever caller or handler
 * sets them decides what they hold.
 */
using System;

	public partial class LicenseManager 
    {
		/// <summary>
		/// Private and empty: every member is static, so the class acts only as a shared holder.
		/// </summary>
		private LicenseManager()
		{
		}

		#region InvalidateLicense
		public delegate string InvalidateLicenseHandler();

		public static event InvalidateLicenseHandler InvalidateLicenseEvent;

		/// <summary>
		/// Raising a multicast event runs every subscriber but returns only the last one's result,
		/// so earlier handlers' strings are discarded.
		/// </summary>
		public static string InvalidateLicense()
		{
			if(InvalidateLicenseEvent != null)
			{
				return InvalidateLicenseEvent();
			}
			else
			{
				return "";
			}
		}
    #endregion InvalidateLicense

	#region CheckConfirmationCode, LoadLicense and ReactivateLicense

	public delegate bool CheckConfirmationCodeHandler(string harwareID, string confirmationCode);

	public static event CheckConfirmationCodeHandler CheckConfirmationCodeEvent;

	/// <summary>
	/// Returns false when no handler is subscribed, so an unhandled check reads as a failed
	/// confirmation.
	/// </summary>
	public static bool CheckConfirmationCode(string harwareID, string confirmationCode)
	{
		if(CheckConfirmationCodeEvent != null)
		{
			return CheckConfirmationCodeEvent(harwareID, confirmationCode);
		}
		else
		{
			return false;
		}
	}

	public delegate void LoadLicenseHandler(byte[] license);

	public static event LoadLicenseHandler LoadLicenseEvent;

	/// <summary>
	/// Passes the bytes to subscribers as given; with no subscriber the call is silently ignored.
	/// </summary>
	public static void LoadLicense(byte[] license)
	{
		if(LoadLicenseEvent != null)
		{
			LoadLicenseEvent(license);
		}
	}

	public delegate bool ReactivateLicenseHandler(string code);

	public static event ReactivateLicenseHandler ReactivateLicenseEvent;

	public static bool ReactivateLicense(string code)
	{
		if(ReactivateLicenseEvent != null)
		{
			return ReactivateLicenseEvent(code);
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Opens the file only when a handler is attached, so without one the file is never touched.
	/// The buffer is sized from the stream length and filled in one Read before being passed to the
	/// byte-array overload. If opening throws, the exception propagates and no handler runs.
	/// </summary>
	public static void LoadLicense(string filename)
	{
		if(LoadLicenseEvent != null)
		{
			System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);

			byte[] license = new byte[fs.Length];

			fs.Read(license, 0, license.Length);

			fs.Close();

			LoadLicense(license);
		}
	}
	#endregion CheckConfirmationCode, LoadLicense and ReactivateLicense

	#region License status

	#region Licensed

	/// <summary>
	/// Defaults to false, and nothing in this class sets it, so the state stays unlicensed until a
	/// caller or handler assigns it.
	/// </summary>
	private static bool licensed = false;

	public static bool Licensed
	{
		get{return licensed;}
		set{licensed = value;}
	}
	#endregion Licensed
	#region HardwareID

	/// <summary>
	/// Both hardware IDs start as the same mask of five four-character groups of '#', so they
	/// compare equal until one is set.
	/// </summary>
	private static string hardwareID = "####-####-####-####-####";

	public static string HardwareID
	{
		get{return hardwareID;}
		set{hardwareID = value;}
	}
	#endregion HardwareID
	#region License_HardwareID

	private static string licenseHardwareID = "####-####-####-####-####";

	public static string License_HardwareID
	{
		get{return licenseHardwareID;}
		set{licenseHardwareID = value;}
	}
	#endregion License_HardwareID
	#region Evaluation_Lock_Enabled

	/// <summary>
	/// Every lock flag defaults to false, so each lock starts disabled until it is assigned.
	/// </summary>
	private static bool evaluationLockEnabled = false;

	public static bool Evaluation_Lock_Enabled
	{
		get{return evaluationLockEnabled;}
		set{evaluationLockEnabled = value;}
	}
	#endregion Evaluation_Lock_Enabled
	#region Expiration_Date_Lock_Enable

	private static bool expirationDateLockEnable = false;

	public static bool Expiration_Date_Lock_Enable
	{
		get{return expirationDateLockEnable;}
		set{expirationDateLockEnable = value;}
	}
	#endregion Expiration_Date_Lock_Enable
	#region Number_Of_Uses_Lock_Enable

	private static bool numberOfUsesLockEnable = false;

	public static bool Number_Of_Uses_Lock_Enable
	{
		get{return numberOfUsesLockEnable;}
		set{numberOfUsesLockEnable = value;}
	}
	#endregion Number_Of_Uses_Lock_Enable
	#region Number_Of_Instances_Lock_Enable

	private static bool numberOfInstancesLockEnable = false;

	public static bool Number_Of_Instances_Lock_Enable
	{
		get{return numberOfInstancesLockEnable;}
		set{numberOfInstancesLockEnable = value;}
	}
	#endregion Number_Of_Instances_Lock_Enable
	#region Hardware_Lock_Enabled

	private static bool hardwareLockEnabled = false;

	public static bool Hardware_Lock_Enabled
	{
		get{return hardwareLockEnabled;}
		set{hardwareLockEnabled = value;}
	}
	#endregion Hardware_Lock_Enabled
	#region Evaluation_Time

	/// <summary>
	/// Starts at 0 and is only stored; nothing in this class compares it with
	/// Evaluation_Time_Current.
	/// </summary>
	private static int evaluationTime = 0;

	public static int Evaluation_Time
	{
		get{return evaluationTime;}
		set{evaluationTime = value;}
	}
	#endregion Evaluation_Time
	#region Evaluation_Time_Current

	private static int evaluationTimeCurrent = 0;

	public static int Evaluation_Time_Current
	{
		get{return evaluationTimeCurrent;}
		set{evaluationTimeCurrent = value;}
	}
	#endregion Evaluation_Time_Current
	#region Number_Of_Uses_Current

	/// <summary>
	/// Both use counters start at 1, unlike the evaluation and instance counters, which start at 0.
	/// </summary>
	private static int numberOfUsesCurrent = 1;

	public static int Number_Of_Uses_Current
	{
		get{return numberOfUsesCurrent;}
		set{numberOfUsesCurrent = value;}
	}
	#endregion Number_Of_Uses_Current
	#region Number_Of_Uses

	private static int numberOfUses = 1;

	public static int Number_Of_Uses
	{
		get{return numberOfUses;}
		set{numberOfUses = value;}
	}
	#endregion Number_Of_Uses
	#region Number_Of_Instances

	private static int numberOfInstances = 0;

	public static int Number_Of_Instances
	{
		get{return numberOfInstances;}
		set{numberOfInstances = value;}
	}
	#endregion Number_Of_Instances
	#region Evaluation_Type

	/// <summary>
	/// Defaults to Trial_Days, the enum's zero value.
	/// </summary>
	private static EvaluationType evaluationType = EvaluationType.Trial_Days;

	public static EvaluationType Evaluation_Type
	{
		get{return evaluationType;}
		set{evaluationType = value;}
	}
	#endregion Evaluation_Type
	#region License

	/// <summary>
	/// Starts as an empty array rather than null, so readers can take Length without a null check.
	/// The getter returns the same array reference, so changes to its contents are shared by all
	/// readers.
	/// </summary>
	private static byte[] license = new byte[0];

	public static byte[] License
	{
		get{return license;}
		set{license = value;}
	}
	#endregion License
	#region Expiration_Date

	/// <summary>
	/// Set by the static initializer from DateTime.Now, so the default is the local time when the
	/// class is first used, not a fixed date.
	/// </summary>
	private static System.DateTime expirationDate = System.DateTime.Now;

	public static System.DateTime Expiration_Date
	{
		get{return expirationDate;}
		set{expirationDate = value;}
	}
	#endregion Expiration_Date
	#region KeyValueList

	/// <summary>
	/// A non-generic SortedList, kept ordered by key; Add throws on a duplicate key, and the setter
	/// replaces the whole list.
	/// </summary>
	private static System.Collections.SortedList keyValueList = new System.Collections.SortedList();

	public static System.Collections.SortedList KeyValueList
	{
		get{return keyValueList;}
		set{keyValueList = value;}
	}
	#endregion KeyValueList

	#endregion License status
    }
