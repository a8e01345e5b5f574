using System;

	public partial class LicenseManager 
    {
		/// <summary>
		/// The private constructor prevents instances. All state and operations are static.
		/// </summary>
		private LicenseManager()
		{
		}

		#region 318c5d3ef3304f6f934243854fd312d9
		/// <summary>
		/// Each operation below forwards to a static event. When no handler is attached, it returns
		/// a fixed default instead of throwing.
		/// </summary>
		public delegate string InvalidateLicenseHandler();

		public static event InvalidateLicenseHandler InvalidateLicenseEvent;

		public static string InvalidateLicense()
		{
			if(InvalidateLicenseEvent != null)
			{
				// If several handlers are attached, only the last handler's return value is kept.
				return InvalidateLicenseEvent();
			}
			else
			{
				// With no handler attached, the result is an empty string.
				return "";
			}
		}
    #endregion 318c5d3ef3304f6f934243854fd312d9

	#region bb5dd0f79fbf4f3eb5d4c4ab1b156ef6

	public delegate bool CheckConfirmationCodeHandler(string harwareID, string confirmationCode);

	public static event CheckConfirmationCodeHandler CheckConfirmationCodeEvent;

	public static bool CheckConfirmationCode(string harwareID, string confirmationCode)
	{
		if(CheckConfirmationCodeEvent != null)
		{
			return CheckConfirmationCodeEvent(harwareID, confirmationCode);
		}
		else
		{
			// With no handler attached, every code is rejected.
			return false;
		}
	}

	public delegate void LoadLicenseHandler(byte[] license);

	public static event LoadLicenseHandler LoadLicenseEvent;

	/// <summary>
	/// Does nothing when no handler is attached.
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
			// With no handler attached, reactivation always reports false.
			return false;
		}
	}

	public static void LoadLicense(string filename)
	{
		// The file is opened only when a handler is attached, so a missing file goes unnoticed in
		// that case.
		if(LoadLicenseEvent != null)
		{
			System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);

			// The buffer is sized from the stream length, so files over int.MaxValue bytes cannot
			// be held here.
			byte[] license = new byte[fs.Length];

			// A single Read call may return fewer bytes than requested. The return value is not
			// checked.
			fs.Read(license, 0, license.Length);

			// Close is skipped if Read throws, which leaves the file handle open until
			// finalization.
			fs.Close();

			LoadLicense(license);
		}
	}
	#endregion bb5dd0f79fbf4f3eb5d4c4ab1b156ef6

	#region 816c4a5313d5408ea72235448cd32fdf

	#region 14285df8d6154b85859bb61ef24fc45b

	/// <summary>
	/// Defaults to unlicensed until a caller sets this flag.
	/// </summary>
	private static bool licensed = false;

	public static bool Licensed
	{
		get{return licensed;}
		set{licensed = value;}
	}
	#endregion 14285df8d6154b85859bb61ef24fc45b
	#region e4cd1d68936c4fcf896ec0202ed41d74

	/// <summary>
	/// Both hardware IDs start as the same mask of five groups of four '#'.
	/// </summary>
	private static string hardwareID = "####-####-####-####-####";

	public static string HardwareID
	{
		get{return hardwareID;}
		set{hardwareID = value;}
	}
	#endregion e4cd1d68936c4fcf896ec0202ed41d74
	#region 4f6bdb801c2340d1b38575229f517c58

	private static string licenseHardwareID = "####-####-####-####-####";

	public static string License_HardwareID
	{
		get{return licenseHardwareID;}
		set{licenseHardwareID = value;}
	}
	#endregion 4f6bdb801c2340d1b38575229f517c58
	#region 494c03a97e604b748337eb0cfa09fb9e

	private static bool evaluationLockEnabled = false;

	public static bool Evaluation_Lock_Enabled
	{
		get{return evaluationLockEnabled;}
		set{evaluationLockEnabled = value;}
	}
	#endregion 494c03a97e604b748337eb0cfa09fb9e
	#region 2456c197fa1145f59815cadafc142222

	private static bool expirationDateLockEnable = false;

	public static bool Expiration_Date_Lock_Enable
	{
		get{return expirationDateLockEnable;}
		set{expirationDateLockEnable = value;}
	}
	#endregion 2456c197fa1145f59815cadafc142222
	#region 08ecacacb420414abc519c05962be363

	private static bool numberOfUsesLockEnable = false;

	public static bool Number_Of_Uses_Lock_Enable
	{
		get{return numberOfUsesLockEnable;}
		set{numberOfUsesLockEnable = value;}
	}
	#endregion 08ecacacb420414abc519c05962be363
	#region 3da6c5686ab041fb883ac9cbfc2e53b9

	private static bool numberOfInstancesLockEnable = false;

	public static bool Number_Of_Instances_Lock_Enable
	{
		get{return numberOfInstancesLockEnable;}
		set{numberOfInstancesLockEnable = value;}
	}
	#endregion 3da6c5686ab041fb883ac9cbfc2e53b9
	#region f6a64a75871f4e6faab690c9a58027ba

	private static bool hardwareLockEnabled = false;

	public static bool Hardware_Lock_Enabled
	{
		get{return hardwareLockEnabled;}
		set{hardwareLockEnabled = value;}
	}
	#endregion f6a64a75871f4e6faab690c9a58027ba
	#region 04107b3c26d544efa424ab2ef9f96446

	private static int evaluationTime = 0;

	public static int Evaluation_Time
	{
		get{return evaluationTime;}
		set{evaluationTime = value;}
	}
	#endregion 04107b3c26d544efa424ab2ef9f96446
	#region 7c8553caf29f432a8b10078e3e65b8d6

	private static int evaluationTimeCurrent = 0;

	public static int Evaluation_Time_Current
	{
		get{return evaluationTimeCurrent;}
		set{evaluationTimeCurrent = value;}
	}
	#endregion 7c8553caf29f432a8b10078e3e65b8d6
	#region 77c1318598dd4fd2a579a8fbec41d71b

	/// <summary>
	/// Both use counts start at 1, not 0.
	/// </summary>
	private static int numberOfUsesCurrent = 1;

	public static int Number_Of_Uses_Current
	{
		get{return numberOfUsesCurrent;}
		set{numberOfUsesCurrent = value;}
	}
	#endregion 77c1318598dd4fd2a579a8fbec41d71b
	#region 7eecb1ee0ca44faa9b3d3f43d203f9c3

	private static int numberOfUses = 1;

	public static int Number_Of_Uses
	{
		get{return numberOfUses;}
		set{numberOfUses = value;}
	}
	#endregion 7eecb1ee0ca44faa9b3d3f43d203f9c3
	#region 5ed383016b01409ba56746ac18757f10

	private static int numberOfInstances = 0;

	public static int Number_Of_Instances
	{
		get{return numberOfInstances;}
		set{numberOfInstances = value;}
	}
	#endregion 5ed383016b01409ba56746ac18757f10
	#region 40c9a3466ea64eed95cee47f5c7f8d63

	/// <summary>
	/// Evaluation_Type decides whether Evaluation_Time counts days or minutes.
	/// </summary>
	private static EvaluationType evaluationType = EvaluationType.Trial_Days;

	public static EvaluationType Evaluation_Type
	{
		get{return evaluationType;}
		set{evaluationType = value;}
	}
	#endregion 40c9a3466ea64eed95cee47f5c7f8d63
	#region 7da0dc7f86674c2f9b966c4411e96c23

	/// <summary>
	/// An empty array, not null, so callers can read Length without a null check.
	/// </summary>
	private static byte[] license = new byte[0];

	public static byte[] License
	{
		get{return license;}
		set{license = value;}
	}
	#endregion 7da0dc7f86674c2f9b966c4411e96c23
	#region e56035347afc4396bb850c4bec539b11

	/// <summary>
	/// Evaluated once when the class is first used, so it records that moment and does not follow
	/// the clock afterwards.
	/// </summary>
	private static System.DateTime expirationDate = System.DateTime.Now;

	public static System.DateTime Expiration_Date
	{
		get{return expirationDate;}
		set{expirationDate = value;}
	}
	#endregion e56035347afc4396bb850c4bec539b11
	#region 469a487e86dc40ab882f4d4242ba8634

	/// <summary>
	/// The setter replaces the whole list, and SortedList is not synchronized, so concurrent users
	/// must coordinate.
	/// </summary>
	private static System.Collections.SortedList keyValueList = new System.Collections.SortedList();

	public static System.Collections.SortedList KeyValueList
	{
		get{return keyValueList;}
		set{keyValueList = value;}
	}
	#endregion 469a487e86dc40ab882f4d4242ba8634

	#endregion 816c4a5313d5408ea72235448cd32fdf
    }
