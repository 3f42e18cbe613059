namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// An item that has an entry in the index.
    /// </summary>
    public interface IIndexItem
    {
    }
}
