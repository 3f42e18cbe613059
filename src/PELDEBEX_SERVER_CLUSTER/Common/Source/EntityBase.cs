using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// An entity that an item belongs to.
    /// </summary>
    [Serializable]
    public class EntityBase
    {
    }
}
