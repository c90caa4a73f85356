/*
 * Reports internet connectivity as available on every call, without checking anything.
 */
namespace CALVOTRO.Utils {
    internal class INet {
        public static bool bIsConnectedToInternet( ) {
            return true;
        }
    }
}
