/*
 * Nests two enums in Utility, both declared without members.
 */
namespace TallaNex.MeUpdate.ServiceLib
{
	public class Utility {
		public enum UpdateStatusTypeEnum {
		}

		public enum UpdateButtonTypeEnum {
		}
	}
}
