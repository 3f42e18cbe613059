using System;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Marks a class as a stored item, with the table it is kept in when one is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ItemAttribute : Attribute
    {
        #region Ctors
        /// <summary>
        /// Create a new ItemAttribute with no table name.
        /// </summary>
        public ItemAttribute() { ;}

        /// <summary>
        /// Create a new ItemAttribute for the given table.
        /// </summary>
        /// <param name="tableName">The storage table name.</param>
        public ItemAttribute(string tableName)
        {
            // Only this constructor sets TableName. The parameterless one, which NoteUser uses,
            // leaves it null, and the tests check for that null.
            this.TableName = tableName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the storage table name, or null when none was given.
        /// </summary>
        public string TableName { get; private set; }
        #endregion
    }
}
