using System;
using System.IO;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Writes an item's values to a stream, in the form that CustomBinaryReader reads.
    /// </summary>
    public class CustomBinaryWriter : BinaryWriter
    {
        #region Ctors
        /// <summary>
        /// Create a new CustomBinaryWriter over the given stream.
        /// </summary>
        /// <param name="output"></param>
        public CustomBinaryWriter(Stream output)
            : base(output)
        {
        }
        #endregion

        #region Write
        /// <summary>
        /// Writes a Guid as its 16 bytes.
        /// </summary>
        /// <param name="value"></param>
        public void Write(Guid value)
        {
            // These are the 16 bytes in the order that Guid(byte[]) takes back.
            this.Write(value.ToByteArray());
        }

        /// <summary>
        /// Writes a DateTime as its ticks and its kind.
        /// </summary>
        /// <param name="value"></param>
        public void Write(DateTime value)
        {
            // Ticks alone would lose Kind; the extra byte keeps it, so each DateTime takes 9
            // bytes.
            this.Write(value.Ticks);
            this.Write((byte)value.Kind);
        }

        /// <summary>
        /// Writes a string, null included, behind a flag that tells whether it is set.
        /// </summary>
        /// <param name="value"></param>
        public override void Write(string value)
        {
            // A one-byte flag goes before the text, so null and "" differ: null is 1 byte, and ""
            // is the flag followed by a zero length.
            this.Write(value != null);
            if (value != null)
            {
                base.Write(value);
            }
        }
        #endregion
    }
}
