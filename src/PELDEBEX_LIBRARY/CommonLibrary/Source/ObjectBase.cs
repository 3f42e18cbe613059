using System;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// The base of every stored item: its id, version, timestamp and removed flag.
    /// </summary>
    /// <typeparam name="T">The item's own type.</typeparam>
    [Serializable]
    public abstract class ObjectBase<T>
    {
        #region Properties
        /// <summary>
        /// Gets or sets the item's id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the item's version.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the time the item was last stored.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets whether the item is removed.
        /// </summary>
        public bool IsRemoved { get; set; }
        #endregion
    }
}
