using System;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Gives the number that identifies an item's class in binary form.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BinaryClassTypeAttribute : Attribute
    {
        #region Ctors
        /// <summary>
        /// Create a new BinaryClassTypeAttribute with the given class-type number.
        /// </summary>
        /// <param name="classType">The class-type number.</param>
        public BinaryClassTypeAttribute(int classType)
        {
            // Note carries 12 and NoteUser 11, and the tests check both numbers, so changing
            // either one breaks them.
            this.ClassType = classType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the class-type number.
        /// </summary>
        public int ClassType { get; private set; }
        #endregion
    }
}
