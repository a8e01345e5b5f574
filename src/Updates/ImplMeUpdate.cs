/*
 * Implements the update service contract and is marked for lazy, promoted registration. Its
 * constructor and its setup, start, stop, timer and helper methods have empty bodies. The query
 * methods return 0 or an empty string, and the fields for forms, the check timer, the process,
 * registry names and proxy settings keep their default values. The static constructor still loads
 * the native library and registers the module before first use.
 */
namespace Updates
{
	using System;
	using TallaNex.MeUpdate.ServiceLib;

	/// <summary>
	/// Service implementation.
	/// </summary>
	[ServiceAttribute(LazyCreation = true, Promote = true)]
	internal class ImplMeUpdate : TallaNex.MeUpdate.Contract.IMeUpdate {
		const string LANGUAGE_ID_GERMAN = "1031"; // "1031": German
		const string LANGUAGE_ID_DEFAULT = "1033"; // "1033": English
		const string QUOTE = "\""; // "\"" quotation mark

		//Private variables
		private TallaNex.MeUpdate.Contract.IUpdateStatus _updateStatusForm;
		private TallaNex.MeUpdate.Contract.IUpdateButton _UpdateButtonForm;
		private System.Windows.Forms.Timer _updateCheckTimer;
		private System.Diagnostics.Process _metoolbox;
		private int _LanguageID;
		private System.DateTime LastCheck;
		
        private string _SharePath;
        
        private string _RegistryDescription;
        
        private string _RegistryStructure;
        
        private string _RegistryPath;
        
        private string _RegistryRoot;
        
        private string _ToolBoxArgumentsAfterUpdate;
        
        private string _ToolBoxArgumentsBeforeUpdate;
        
        private bool m_blnIsRunning;
        
		//WA_Variables
		private int _InitialCheckTime;
		private int _CheckInterval_Current;
		private int _CheckInterval_Dezimal;
		private int _CheckInterval_Unit;
		private string _RegSharePath;
		private string _RegCheckInterval;
		private string _RegProxyURL;
		private string _RegProxyPort;
		private string _RegProxyUserName;
		private string _RegProxyPwd;
		private string _RegLastCheckDate;

		/// <summary>
		/// Matches the one-argument constructor that ServiceProvider calls with itself; the
		/// argument is not stored.
		/// </summary>
		internal ImplMeUpdate(System.IServiceProvider provider) {
		}

		static ImplMeUpdate() {
			NativeLoader.EnsureNativeLibrary();
			NativeLoader.RegisterNativeModule();
		}
		
        /// <summary>
        /// Accepts every check setting in one call, but its body is empty, so calling it changes no
        /// state.
        /// </summary>
        public void SetProperties(int InitialCheckTime, int CheckInterval_Dezimal, int CheckInterval_Current, int CheckInterval_Unit, string SharePath, string RegistryRoot, string RegistryPath, string RegistryStructure, string RegistryDescription, string ToolBoxArgumentsBeforeUpdate, string ToolBoxArgumentsAfterUpdate, string CheckRole, string RunAfterCheck)
		{
		}

		/// <summary>
		/// Returns 0 whatever calls came before.
		/// </summary>
		public int GetCheckResult()
        {
            return 0;
        }

		public void StartUpdateChecker()
		{
		}

		public void StopUpdateChecker()
		{
		}

		private void _UpdateStatus(TallaNex.MeUpdate.ServiceLib.Utility.UpdateStatusTypeEnum UpdateStatusType)
        {
        }

        private void _UpdateButton(TallaNex.MeUpdate.ServiceLib.Utility.UpdateButtonTypeEnum UpdateButtonType)
        {
        }

		/// <summary>
		/// Has the EventHandler signature used for a Windows Forms Timer Tick; its body is empty.
		/// </summary>
		private void _UpdateCheckTimerOnTick(object sender, System.EventArgs e)
		{
		}

		private int _RunUpdate()
		{
            return 0;
		}

        /// <summary>
        /// Returns an empty string rather than a formatted date.
        /// </summary>
        public string GetLastCheckDate()
        {
            return "";
        }

        public string GetVersion()
        {
            return "";
        }

        /// <summary>
        /// Both flags are accepted and ignored, so the call has no effect.
        /// </summary>
        public void GetUpdate(bool Extract, bool StartBroFTP)
        {
        }
	}
}
