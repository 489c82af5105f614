/*
 * Holds the "Fire" name used for both the remote service and the module.
 */
namespace Zalvotia.Ics.Fire
{
    public class FireRemoteServiceConsts
    {
        public const string RemoteServiceName = "Fire";

        public const string ModuleName = "Fire";
    }
}
