/*
 * Passed to CallRestFunction; every REST wrapper here passes Service.
 */
namespace fenlaNex.Core.Rest
{
    public enum RemoteImplementationType
    {
        Api,
        Service
    }
}
