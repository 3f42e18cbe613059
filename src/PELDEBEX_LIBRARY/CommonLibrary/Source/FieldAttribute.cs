using System;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Names the storage field that a field or property of an item is kept in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class FieldAttribute : Attribute
    {
        #region Ctors
        /// <summary>
        /// Create a new FieldAttribute for the given storage field.
        /// </summary>
        /// <param name="fieldName">The storage field name.</param>
        public FieldAttribute(string fieldName)
        {
            // The name is given as it stands; the tests expect, for example, "CVindexUpdate" on
            // Note.m_indexUpdate, a private field.
            this.FieldName = fieldName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the storage field name.
        /// </summary>
        public string FieldName { get; private set; }
        #endregion
    }
}
