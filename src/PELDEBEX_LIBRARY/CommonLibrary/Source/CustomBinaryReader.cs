using System;
using System.IO;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Reads an item's values from a stream, as CustomBinaryWriter wrote them.
    /// </summary>
    public class CustomBinaryReader : BinaryReader
    {
        #region Ctors
        /// <summary>
        /// Create a new CustomBinaryReader over the given stream.
        /// </summary>
        /// <param name="input"></param>
        public CustomBinaryReader(Stream input)
            : base(input)
        {
        }
        #endregion

        #region Read
        /// <summary>
        /// Reads a Guid from its 16 bytes.
        /// </summary>
        public Guid ReadGuid()
        {
            // Guid(byte[]) needs exactly 16 bytes; at the end of the stream ReadBytes returns
            // fewer, and the constructor then throws ArgumentException.
            return new Guid(this.ReadBytes(16));
        }

        /// <summary>
        /// Reads a DateTime from its ticks and its kind.
        /// </summary>
        public DateTime ReadDateTime()
        {
            // Ticks come first and then the kind byte, as CustomBinaryWriter writes them, so Utc
            // and Local survive the round trip.
            return new DateTime(this.ReadInt64(), (DateTimeKind)this.ReadByte());
        }

        /// <summary>
        /// Reads a string, or null when it was written as null.
        /// </summary>
        public override string ReadString()
        {
            // The flag byte comes first; false means null and nothing more is read.
            return this.ReadBoolean() ? base.ReadString() : null;
        }
        #endregion
    }
}
