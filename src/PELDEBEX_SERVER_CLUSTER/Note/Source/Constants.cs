/*
 * Holds the string names that the mapping attributes on the note types use for their table and
 * columns. NoteTable names the table that Note is mapped to, and each nested class lists column
 * names for one type. Columns shared between Note and NoteUser carry identical strings, so one
 * stored column maps onto both types.
 */
namespace PELDEBEX.ServerCluster.Note
{
    public class Constants
    {
        #region Tables
        public const string NoteTable = "Note";
        #endregion

        #region Note
        /// <summary>
        /// Column names for Note. NoteIndex and NoteUser also take these for the columns they share
        /// with Note, such as ModifiedOn and CommentId.
        /// </summary>
        public class Note
        {
            #region Fields
            public const string ModifiedOn = "CVmodifiedOn";
            public const string CheckoutUserId = "CVcheckoutUserId";
            public const string BinaryFileId = "CVbinaryFileId";
            public const string OwnerId = "CVownerId";
            public const string Subject = "CVsubject";
            public const string CreatedOn = "CVcreatedOn";
            public const string CommentId = "CVcommentId";
            public const string IndexUpdate = "CVindexUpdate";
            #endregion
        }

        #endregion

        #region NoteIndex
        /// <summary>
        /// Only the depot and path columns that belong to the index alone. NoteIndex takes its
        /// other column names from Note, plus a literal id name.
        /// </summary>
        public class NoteIndex
        {
            // NoteIndex

            #region Fields
            public const string CommentPath = "CVcommentPath";
            public const string CommentDepotId = "CVcommentDepotId";
            public const string BinaryFileDepotId = "CVbinaryFileDepotId";
            public const string BinaryFilePath = "CVbinaryFilePath";
            #endregion
        }

        #endregion

        #region NoteUser
        /// <summary>
        /// Repeats Note's values for the shared columns. If one copy changes without the other, the
        /// two types stop mapping to the same column.
        /// </summary>
        public class NoteUser
        {
            #region Fields
            public const string CheckoutUserId = "CVcheckoutUserId";
            public const string BinaryFileId = "CVbinaryFileId";
            public const string OwnerId = "CVownerId";
            public const string Subject = "CVsubject";
            public const string CreatedOn = "CVcreatedOn";
            public const string ItemNewDirection = "CVitemNewDirection";
            public const string ItemNewIsKnown = "CVitemNewIsKnown";
            public const string ItemNewIsRead = "CVitemNewIsRead";
            public const string ItemNewTimestamp = "CVitemNewTimestamp";
            #endregion
        }
        
        #endregion
    }
}
