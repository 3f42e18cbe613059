namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// The direction of a new-item entry.
    /// </summary>
    public enum ItemDirection
    {
        Incoming,
        Outgoing
    }
}
