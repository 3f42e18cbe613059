namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// The ways an item's index entry is updated.
    /// </summary>
    public enum DBIndexUpdateMethod
    {
        None,
        Insert,
        Update,
        Delete
    }
}
