/*
 * Declares an empty interface; the provider tests show that no service is registered under it.
 */
namespace TallaNex.MeUpdate.Contract
{
	public interface IUpdateStatus {
	}
}
