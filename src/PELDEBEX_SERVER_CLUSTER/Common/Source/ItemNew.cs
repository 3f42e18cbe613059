using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// An entry that marks an item as new for a user.
    /// </summary>
    [Serializable]
    public class ItemNew
    {
    }
}
