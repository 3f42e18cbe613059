/*
 * Describes the flat row used for note indexing: the note's identity, owner, subject and dates,
 * together with the depot id and path of both its binary file and its comment. Column names come
 * from the field attributes on the private fields. These reuse Note's names for the shared columns
 * and the index-only names for depots and paths, while each public property just reads or writes
 * its field. Unlike Note and NoteUser, it has no base class and no custom binary serialization.
 */
using System;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Note
{
    [Serializable]
    [ItemAttribute()]
    public class NoteIndex
    {
        #region Privates

        /// <summary>
        /// The mapping attributes sit on the backing fields here rather than on properties.
        /// Guid.Empty is the value a Guid field would start with anyway.
        /// </summary>
        [FieldAttribute(Constants.Note.BinaryFileId)]
        private Guid m_binaryFileId = Guid.Empty;
        [FieldAttribute(Constants.Note.CommentId)]
        private Guid m_commentId;
        [FieldAttribute(Constants.Note.OwnerId)]
        private Guid m_ownerId;
        /// <summary>
        /// Mapped to the binary file depot column but exposed as BinaryDepotId, so the property
        /// name and the column name differ.
        /// </summary>
        [FieldAttribute(Constants.NoteIndex.BinaryFileDepotId)]
        private Guid m_binaryDepotId;
        [FieldAttribute(Constants.NoteIndex.BinaryFilePath)]
        private string m_binaryFilePath;
        [FieldAttribute(Constants.NoteIndex.CommentDepotId)]
        private Guid m_commentDepotId;
        [FieldAttribute(Constants.NoteIndex.CommentPath)]
        private string m_commentPath;
        /// <summary>
        /// The id column name is a literal here instead of a name taken from Constants.
        /// </summary>
        [FieldAttribute("CVid")]
        private Guid m_id;
        [FieldAttribute(Constants.Note.Subject)]
        private string m_subject;
        [FieldAttribute(Constants.Note.CreatedOn)]
        private DateTime m_createdOn;
        [FieldAttribute(Constants.Note.ModifiedOn)]
        private DateTime m_modifiedOn;

        #endregion

        #region Properties

        public Guid BinaryFileId
        {
            get { return m_binaryFileId; }
            set { m_binaryFileId = value; }
        }
        
        public Guid CommentId
        {
            get { return m_commentId; }
            set { m_commentId = value; }
        }

        public Guid OwnerId
        {
            get { return m_ownerId; }
            set { m_ownerId = value; }
        }
        
        public Guid BinaryDepotId
        {
            get { return m_binaryDepotId; }
            set { m_binaryDepotId = value; }
        }

        public string BinaryFilePath
        {
            get { return m_binaryFilePath; }
            set { m_binaryFilePath = value; }
        }
        
        public Guid CommentDepotId
        {
            get { return m_commentDepotId; }
            set { m_commentDepotId = value; }
        }
        
        public string CommentPath
        {
            get { return m_commentPath; }
            set { m_commentPath = value; }
        }
        
        public Guid Id
        {
            get { return m_id; }
            set { m_id = value;}
        }
        
        public string Subject
        {
            get { return m_subject; }
            set { m_subject = value; }
        }

        public DateTime CreatedOn
        {
            get { return m_createdOn; }
            set { m_createdOn = value; }
        }
        public DateTime ModifiedOn
        {
            get { return m_modifiedOn; }
            set { m_modifiedOn = value; }
        }
        #endregion
    }
}
