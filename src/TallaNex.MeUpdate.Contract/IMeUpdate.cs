/*
 * Declares the update service contract: configuring it through SetProperties, starting and
 * stopping a checker, reading its version, last check date and check result, and fetching an
 * update.
 */
namespace TallaNex.MeUpdate.Contract
{
	/// <summary>
	/// The update service, as ServiceHosting.ServiceProvider hands it out.
	/// </summary>
	public interface IMeUpdate {
		void SetProperties(int InitialCheckTime, int CheckInterval_Dezimal, int CheckInterval_Current, int CheckInterval_Unit, string SharePath, string RegistryRoot, string RegistryPath, string RegistryStructure, string RegistryDescription, string ToolBoxArgumentsBeforeUpdate, string ToolBoxArgumentsAfterUpdate, string CheckRole, string RunAfterCheck);
		int GetCheckResult();
		void StartUpdateChecker();
		void StopUpdateChecker();
		string GetLastCheckDate();
		string GetVersion();
		void GetUpdate(bool Extract, bool StartBroFTP);
	}
}
