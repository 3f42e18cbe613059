/*
 * Holds the note fields together with the new-item state: a direction, known and read flags, and a
 * timestamp. It is binary class type 11 and writes and reads itself through the custom binary
 * writer and reader. The Note constructor that takes a NoteUser copies its shared fields into a
 * stored Note. Column names come from Constants.NoteUser, except ModifiedOn and CommentId, which
 * come from Constants.Note because NoteUser's own constants do not list them.
 */
using System;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Note
{
    [Serializable]
    [ItemAttribute()]
    [BinaryClassType(11)]
    public class NoteUser : ObjectBase<NoteUser>, ICustomBinarySerializable
    {
        #region Privates
        /// <summary>
        /// Backing text for ItemNewDirection, stored as an enum member name so that it maps and
        /// serializes as a string.
        /// </summary>
        [FieldAttribute(Constants.NoteUser.ItemNewDirection)]
        private string m_itemNewDirection;
        #endregion

        #region Fields
        [FieldAttribute(Constants.Note.ModifiedOn)]
        public DateTime ModifiedOn { get; set; }

        [FieldAttribute(Constants.NoteUser.BinaryFileId)]
        public Guid BinaryFileId { get; set; }

        [FieldAttribute(Constants.NoteUser.OwnerId)]
        public Guid OwnerId { get; set; }

        [FieldAttribute(Constants.NoteUser.Subject)]
        public string Subject { get; set; }

        [FieldAttribute(Constants.NoteUser.CreatedOn)]
        public DateTime CreatedOn { get; set; }
        #endregion

        #region Properties
        public ItemDirection ItemNewDirection
        {
            // The false argument makes parsing case-sensitive, so the text must be an exact
            // ItemDirection member name or a number. Null or other text makes Enum.Parse throw, so
            // an instance made with the default constructor needs the direction set before it is
            // read.
            get { return (ItemDirection)Enum.Parse(typeof(ItemDirection), m_itemNewDirection, false); }
            set { m_itemNewDirection = value.ToString(); }
        }
        #endregion

        #region Fields
        [FieldAttribute(Constants.NoteUser.ItemNewIsKnown)]
        public bool ItemNewIsKnown { get; set; }

        [FieldAttribute(Constants.NoteUser.ItemNewIsRead)]
        public bool ItemNewIsRead { get; set; }

        [FieldAttribute(Constants.NoteUser.ItemNewTimestamp)]
        public DateTime ItemNewTimestamp { get; set; }

        [FieldAttribute(Constants.Note.CommentId)]
        public Guid CommentId { get; set; }

        [FieldAttribute(Constants.NoteUser.CheckoutUserId)]
        public Guid CheckoutUserId { get; set; }
        #endregion

        #region Serialization
        /// <summary>
        /// The NoteUser will be serialized.
        /// By default it will be serialized using reflection if this method is not implemented.
        /// To increase performance, implement ICustomBinarySerializable to accelerate the process
        /// </summary>
        /// <param name="writer"></param>
        public void WriteDataTo(CustomBinaryWriter writer)
        {
            // The first twelve writes follow the same order and types as Note.WriteDataTo, with
            // the direction text in the slot where Note writes its index-update text. The three
            // item-new values come at the end.
            writer.Write(this.Id);
            // Stored as a 16-bit unsigned number, so only a Version from 0 to 65535 reads back
            // unchanged.
            writer.Write((ushort)this.Version);
            writer.Write(this.Timestamp);
            writer.Write(this.IsRemoved);
            writer.Write(this.ModifiedOn);
            writer.Write(this.m_itemNewDirection);
            writer.Write(this.Subject);
            writer.Write(this.BinaryFileId);
            writer.Write(this.OwnerId);
            writer.Write(this.CreatedOn);
            writer.Write(this.CommentId);
            writer.Write(this.CheckoutUserId);
            writer.Write(this.ItemNewIsKnown);
            writer.Write(this.ItemNewIsRead);
            writer.Write(this.ItemNewTimestamp);
        }

        /// <summary>
        /// The NoteUser will be deserialized.
        /// By default it will be serialized using reflection if this method is not implemented.
        /// To increase performance, implement ICustomBinarySerializable to accelerate the process
        /// </summary>
        /// <param name="reader"></param>
        public void SetDataFrom(CustomBinaryReader reader)
        {
            // Reads back the exact sequence WriteDataTo produces. Changing the order or types in
            // one method without the other shifts every later field, so the flags and the final
            // timestamp would be taken from the wrong bytes.
            this.Id = reader.ReadGuid();
            this.Version = reader.ReadUInt16();
            this.Timestamp = reader.ReadDateTime();
            this.IsRemoved = reader.ReadBoolean();
            this.ModifiedOn = reader.ReadDateTime();
            this.m_itemNewDirection = reader.ReadString();
            this.Subject = reader.ReadString();
            this.BinaryFileId = reader.ReadGuid();
            this.OwnerId = reader.ReadGuid();
            this.CreatedOn = reader.ReadDateTime();
            this.CommentId = reader.ReadGuid();
            this.CheckoutUserId = reader.ReadGuid();
            this.ItemNewIsKnown = reader.ReadBoolean();
            this.ItemNewIsRead = reader.ReadBoolean();
            this.ItemNewTimestamp = reader.ReadDateTime();
        }
        #endregion
    }
}
