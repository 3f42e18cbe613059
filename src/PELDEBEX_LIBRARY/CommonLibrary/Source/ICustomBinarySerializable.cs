namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// An item that writes and reads its own binary form.
    /// </summary>
    public interface ICustomBinarySerializable
    {
        /// <summary>
        /// Writes the item's data to the writer.
        /// </summary>
        /// <param name="writer"></param>
        void WriteDataTo(CustomBinaryWriter writer);

        /// <summary>
        /// Sets the item's data from what the reader reads.
        /// </summary>
        /// <param name="reader"></param>
        void SetDataFrom(CustomBinaryReader reader);
    }
}
