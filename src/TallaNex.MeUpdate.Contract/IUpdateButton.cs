/*
 * Declares an interface with no members to implement.
 */
namespace TallaNex.MeUpdate.Contract
{
	public interface IUpdateButton {
	}
}
