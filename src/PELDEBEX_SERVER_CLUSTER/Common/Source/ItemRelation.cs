using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// A relation between an item and another.
    /// </summary>
    [Serializable]
    public class ItemRelation
    {
    }
}
