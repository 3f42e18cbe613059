/*
 * Defines the stored note record, whose properties are tied to column names through field
 * attributes and whose class is tied to the note table with binary class type 12. A note can be
 * built from a NoteUser by copying the fields the two share. It writes and reads itself in a fixed
 * field order through the custom binary writer and reader. The index-update setting is kept as an
 * enum name string, so it is mapped, written and read as text and parsed back only when the
 * property is read.
 */
using System;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Note
{
    [Serializable]
    [ItemAttribute(Constants.NoteTable)]
    [BinaryClassType(12)]
    public sealed class Note : ObjectBase<Note>, ICustomBinarySerializable, IIndexItem
    {
        #region Privates
        /// <summary>
        /// Backing text for IndexUpdate; it holds an enum member name and is the value the mapping,
        /// WriteDataTo and SetDataFrom handle.
        /// </summary>
        [FieldAttribute(Constants.Note.IndexUpdate)]
        private string m_indexUpdate;
        #endregion

        #region Ctors
        public Note() { }

        /// <summary>
        /// Create a new Note from NoteUser
        /// </summary>
        /// <param name="note"></param>
        public Note(NoteUser note)
            : this()
        {
            // Copies only the fields both types share, so the NoteUser item-new values are
            // dropped. m_indexUpdate stays unset, so IndexUpdate cannot be read until it is
            // assigned, because parsing an unset value throws.
            this.Id = note.Id;
            this.BinaryFileId = note.BinaryFileId;
            this.OwnerId = note.OwnerId;
            this.Subject = note.Subject;
            this.CreatedOn = note.CreatedOn;
            this.ModifiedOn = note.ModifiedOn;
            this.CommentId = note.CommentId;
            this.CheckoutUserId = note.CheckoutUserId;
            this.Timestamp = note.Timestamp;
            this.IsRemoved = note.IsRemoved;
            this.Version = note.Version;
        }

        #endregion
        #region Fields

        [FieldAttribute(Constants.Note.ModifiedOn)]
        public DateTime ModifiedOn { get; set; }

        [FieldAttribute(Constants.Note.CheckoutUserId)]
        public Guid CheckoutUserId { get; set; }

        [FieldAttribute(Constants.Note.BinaryFileId)]
        public Guid BinaryFileId { get; set; }

        [FieldAttribute(Constants.Note.OwnerId)]
        public Guid OwnerId { get; set; }

        [FieldAttribute(Constants.Note.Subject)]
        public string Subject { get; set; }

        [FieldAttribute(Constants.Note.CreatedOn)]
        public DateTime CreatedOn { get; set; }

        [FieldAttribute(Constants.Note.CommentId)]
        public Guid CommentId { get; set; }

        #endregion

        #region Properties
        public DBIndexUpdateMethod IndexUpdate
        {
            // Enum.Parse is case-sensitive here, so the stored text must be an exact
            // DBIndexUpdateMethod member name, such as the one the setter writes, or a number.
            // Null or any other text makes Enum.Parse throw.
            get { return (DBIndexUpdateMethod)Enum.Parse(typeof(DBIndexUpdateMethod), m_indexUpdate); }
            set { m_indexUpdate = value.ToString(); }
        }
        #endregion

        #region Serialization
        /// <summary>
        /// The Note will be serialized.
        /// By default it will be serialized using reflection if this method is not implemented.
        /// To increase performance, implement ICustomBinarySerializable to accelerate the process
        /// </summary>
        /// <param name="writer"></param>
        public void WriteDataTo(CustomBinaryWriter writer)
        {
            // Fields are written in a fixed order that SetDataFrom reads back one for one. Adding,
            // removing or reordering a field here needs the same change there, or every later
            // field is read from the wrong bytes.
            writer.Write(this.Id);
            // Version is stored as a 16-bit unsigned number and read back with ReadUInt16, so only
            // values from 0 to 65535 round-trip unchanged.
            writer.Write((ushort)this.Version);
            writer.Write(this.Timestamp);
            writer.Write(this.IsRemoved);
            writer.Write(this.ModifiedOn);
            writer.Write(this.m_indexUpdate);
            writer.Write(this.Subject);
            writer.Write(this.BinaryFileId);
            writer.Write(this.OwnerId);
            writer.Write(this.CreatedOn);
            writer.Write(this.CommentId);
            writer.Write(this.CheckoutUserId);
        }

        /// <summary>
        /// The Note will be deserialized.
        /// By default it will be serialized using reflection if this method is not implemented.
        /// To increase performance, implement ICustomBinarySerializable to accelerate the process
        /// </summary>
        /// <param name="reader"></param>
        public void SetDataFrom(CustomBinaryReader reader)
        {
            // Mirrors WriteDataTo step for step, with each read matching the type its write used:
            // for example, the ushort Version comes back through ReadUInt16 and m_indexUpdate
            // comes back as a string.
            this.Id = reader.ReadGuid();
            this.Version = reader.ReadUInt16();
            this.Timestamp = reader.ReadDateTime();
            this.IsRemoved = reader.ReadBoolean();
            this.ModifiedOn = reader.ReadDateTime();
            this.m_indexUpdate = reader.ReadString();
            this.Subject = reader.ReadString();
            this.BinaryFileId = reader.ReadGuid();
            this.OwnerId = reader.ReadGuid();
            this.CreatedOn = reader.ReadDateTime();
            this.CommentId = reader.ReadGuid();
            this.CheckoutUserId = reader.ReadGuid();

        }
        #endregion
    }
}
