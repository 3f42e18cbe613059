using System;
using System.Collections.Generic;

using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Note
{
    /// <summary>
    /// Holds a note together with its relations, new-item entries and upload state. Because it is
    /// [Serializable], every referenced object, such as the parent EntityBase and FileUploadArgs,
    /// must itself be serializable when set, or serializing an instance fails.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "PELDEBEX")]    
    [Serializable]
    public class NoteLong : CloneableItem<NoteLong>
    {
        #region Privates

        private FileUploadArgs m_fileUploadArgs;
        private string m_tempLoc;
        private IList<ItemRelation> m_NoteItemRelation;
        private IList<ItemNew> m_NoteItemNew;
        private Note m_note;
        private EntityBase m_parentEntity;

        #endregion

        #region Ctor

        /// <summary>
        /// Both lists start empty so callers can add to them without a null check. Note,
        /// ParentEntity, TempLoc and FileUploadArgs stay null until assigned.
        /// </summary>
        public NoteLong()
        {
            this.ItemRelation = new List<ItemRelation>();
            this.NoteItemNew = new List<ItemNew>();
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets or sets the note's data.
        /// </summary>
        /// <value>The note.</value>
        public Note Note
        {
            get { return m_note; }
            set { m_note = value; }
        }

        /// <summary>
        /// Gets or sets the parent entity of the note.
        /// </summary>
        /// <value>A parent entity.</value>
        public EntityBase ParentEntity
        {
            get { return m_parentEntity; }
            set { m_parentEntity = value; }
        }

        /// <summary>
        /// Gets or sets the item relations of the note.
        /// </summary>
        public IList<ItemRelation> ItemRelation
        {
            get { return m_NoteItemRelation; }
            // The setter accepts null, which undoes the empty list the constructor made.
            set { m_NoteItemRelation = value; }
        }

        /// <summary>
        /// Gets or sets the new-item entries of the note.
        /// </summary>
        public IList<ItemNew> NoteItemNew
        {
            get { return m_NoteItemNew; }
            set { m_NoteItemNew = value; }
        }

        /// <summary>
        /// Gets or sets the temporary upload location of the note.
        /// </summary>
        public string TempLoc
        {
            get { return m_tempLoc; }
            set { m_tempLoc = value; }
        }

        /// <summary>
        /// Gets or sets the upload arguments to be used when uploading a note.
        /// </summary>
        /// <value>A set of upload args.</value>
        public FileUploadArgs FileUploadArgs
        {
            get { return m_fileUploadArgs; }
            set { m_fileUploadArgs = value; }
        }
        #endregion
    }
}
