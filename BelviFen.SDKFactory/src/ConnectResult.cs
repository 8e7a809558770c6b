namespace BelviFen.SDKFactory
{
    /// <summary>
    /// Result of BaseSDK.Connect: above 0 connected (PullSDK hands back its handle), 0 and below
    /// not connected.
    /// </summary>
    public enum ConnectResult
    {
        Succeed = 1,
        Failed = 0,
        ConnectionLimited = -1,
        UnsupportPlatform = -2,
        MismatchedSN = -3,
        Disposed = -4
    }
}
