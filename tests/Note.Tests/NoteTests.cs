/*
 * xUnit tests for binary round trips of Note and NoteUser, for building a Note from a NoteUser,
 * for deep cloning of NoteLong, and for the storage names and class-type numbers held in
 * attributes. RoundTrip writes an item into a memory stream, reads it into a fresh instance and
 * checks that every written byte was consumed. NewNoteUser supplies a NoteUser with every property
 * set and distinct ids, so a value that lands in the wrong field shows up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Common;
using Xunit;

namespace PELDEBEX.ServerCluster.Note.Tests
{
    public class NoteTests
    {
        #region Helpers
        /// <summary>
        /// Gives the clone test a parent entity whose dictionary holds the same Note as the
        /// NoteLong, so the clone meets that object a second time through a collection.
        /// </summary>
        private class NotesEntity : EntityBase
        {
            public Dictionary<string, Note> Notes { get; set; } = new Dictionary<string, Note>();
        }

        /// <summary>
        /// The new() constraint lets RoundTrip create the empty target that SetDataFrom fills.
        /// </summary>
        private static T RoundTrip<T>(T item) where T : ICustomBinarySerializable, new()
        {
            MemoryStream stream = new MemoryStream();
            item.WriteDataTo(new CustomBinaryWriter(stream));
            stream.Position = 0;
            T copy = new T();
            copy.SetDataFrom(new CustomBinaryReader(stream));
            // Equal length and position means SetDataFrom read exactly as many bytes as
            // WriteDataTo wrote. Reading too few or too many would leave the position elsewhere or
            // throw.
            Assert.Equal(stream.Length, stream.Position);
            return copy;
        }

        private static NoteUser NewNoteUser()
        {
            NoteUser user = new NoteUser();
            user.Id = Guid.NewGuid();
            user.Version = 7;
            user.Timestamp = new DateTime(2026, 12, 10, 8, 30, 0, DateTimeKind.Utc);
            user.Subject = "Budget";
            user.OwnerId = Guid.NewGuid();
            user.BinaryFileId = Guid.NewGuid();
            user.CommentId = Guid.NewGuid();
            user.CheckoutUserId = Guid.NewGuid();
            // CreatedOn is Local, ModifiedOn Unspecified because no kind is given, and the other
            // times are Utc, so the kind byte is exercised with more than one value.
            user.CreatedOn = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Local);
            user.ModifiedOn = new DateTime(2026, 2, 3);
            user.ItemNewDirection = ItemDirection.Outgoing;
            user.ItemNewIsKnown = true;
            user.ItemNewIsRead = true;
            user.ItemNewTimestamp = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);
            return user;
        }
        #endregion

        #region Note
        [Fact]
        public void NoteRoundTripsWithIndexUpdate()
        {
            Note note = new Note(NoteTests.NewNoteUser());
            // A non-default IsRemoved shows that the flag is written and read rather than left at
            // false.
            note.IsRemoved = true;
            note.IndexUpdate = DBIndexUpdateMethod.Update;
            Note copy = NoteTests.RoundTrip(note);
            Assert.Equivalent(note, copy, true);
            Assert.Equal(DBIndexUpdateMethod.Update, copy.IndexUpdate);
            // DateTime equality compares ticks only, so the kinds are asserted separately to prove
            // that the kind byte survives.
            Assert.Equal(DateTimeKind.Utc, copy.Timestamp.Kind);
            Assert.Equal(DateTimeKind.Local, copy.CreatedOn.Kind);
        }

        [Fact]
        public void EmptyNoteRoundTripsUnset()
        {
            Note copy = NoteTests.RoundTrip(new Note());
            // A null subject comes back as null because the string writer puts a flag in front of
            // each string.
            Assert.Null(copy.Subject);
            // The test expects that reading IndexUpdate from a note that was never given one
            // throws ArgumentNullException, even after a round trip.
            Assert.Throws<ArgumentNullException>(() => copy.IndexUpdate);
        }
        #endregion

        #region NoteUser
        [Fact]
        public void NoteUserRoundTripsWithDirectionAndFlags()
        {
            NoteUser user = NoteTests.NewNoteUser();
            NoteUser copy = NoteTests.RoundTrip(user);
            Assert.Equivalent(user, copy, true);
            Assert.Equal(ItemDirection.Outgoing, copy.ItemNewDirection);
            Assert.True(copy.ItemNewIsKnown && copy.ItemNewIsRead);
        }

        [Fact]
        public void NoteUserWithoutDirectionReadsBackButDirectionThrows()
        {
            // Only Subject is set; the test expects the rest to read back without error while the
            // ItemNewDirection getter throws.
            NoteUser copy = NoteTests.RoundTrip(new NoteUser { Subject = "No direction" });
            Assert.Equal("No direction", copy.Subject);
            Assert.Throws<ArgumentNullException>(() => copy.ItemNewDirection);
        }
        #endregion

        #region Note from NoteUser
        [Fact]
        public void NoteIsMadeFromNoteUser()
        {
            NoteUser user = NoteTests.NewNoteUser();
            // IsRemoved is set on the user so that copying the flag into the Note is checked with
            // a non-default value.
            user.IsRemoved = true;
            Note note = new Note(user);
            Assert.Equal(user.Id, note.Id);
            Assert.Equal(user.Version, note.Version);
            Assert.Equal(user.Timestamp, note.Timestamp);
            Assert.True(note.IsRemoved);
            Assert.Equal(user.Subject, note.Subject);
            Assert.Equal(user.OwnerId, note.OwnerId);
            Assert.Equal(user.BinaryFileId, note.BinaryFileId);
            Assert.Equal(user.CommentId, note.CommentId);
            Assert.Equal(user.CheckoutUserId, note.CheckoutUserId);
            Assert.Equal(user.CreatedOn, note.CreatedOn);
            Assert.Equal(user.ModifiedOn, note.ModifiedOn);
        }
        #endregion

        #region NoteLong clone
        [Fact]
        public void NoteLongCloneIsDeepAndIndependent()
        {
            NoteLong original = new NoteLong();
            original.Note = new Note(NoteTests.NewNoteUser());
            original.Note.IndexUpdate = DBIndexUpdateMethod.Insert;
            NotesEntity parent = new NotesEntity();
            parent.Notes.Add("first", original.Note);
            original.ParentEntity = parent;
            original.ItemRelation.Add(new ItemRelation());
            original.NoteItemNew.Add(new ItemNew());
            original.FileUploadArgs = new FileUploadArgs();
            original.TempLoc = "/tmp/note";

            NoteLong clone = original.Clone();
            Assert.Equivalent(original, clone, true);
            Assert.Equal(DBIndexUpdateMethod.Insert, clone.Note.IndexUpdate);
            Assert.NotSame(original.Note, clone.Note);
            Assert.NotSame(original.ParentEntity, clone.ParentEntity);
            Assert.NotSame(original.ItemRelation[0], clone.ItemRelation[0]);
            Assert.NotSame(original.NoteItemNew[0], clone.NoteItemNew[0]);
            Assert.NotSame(original.FileUploadArgs, clone.FileUploadArgs);
            // The Note reached through the parent's dictionary must also be a new object, not the
            // one the original shares.
            Assert.NotSame(parent.Notes["first"], ((NotesEntity)clone.ParentEntity).Notes["first"]);

            // Changing the clone after copying must leave the original's subject, which
            // NewNoteUser set, and both of its one-entry lists as they were.
            clone.Note.Subject = "Changed";
            clone.ItemRelation.Add(new ItemRelation());
            clone.NoteItemNew.Clear();
            Assert.Equal("Budget", original.Note.Subject);
            Assert.Single(original.ItemRelation);
            Assert.Single(original.NoteItemNew);
        }
        #endregion

        #region Storage names
        [Fact]
        public void StorageNamesAreReadFromAttributes()
        {
            Assert.Equal(Constants.NoteTable, typeof(Note).GetCustomAttribute<ItemAttribute>().TableName);
            // NoteUser carries ItemAttribute built without a table name, so TableName is null.
            Assert.Null(typeof(NoteUser).GetCustomAttribute<ItemAttribute>().TableName);
            Assert.Equal(12, typeof(Note).GetCustomAttribute<BinaryClassTypeAttribute>().ClassType);
            Assert.Equal(11, typeof(NoteUser).GetCustomAttribute<BinaryClassTypeAttribute>().ClassType);
            // GetField returns null if the private field is renamed, which makes the next
            // assertion throw rather than fail cleanly.
            FieldInfo indexUpdate = typeof(Note).GetField("m_indexUpdate", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal("CVindexUpdate", indexUpdate.GetCustomAttribute<FieldAttribute>().FieldName);
            Assert.Equal("CVitemNewIsRead", typeof(NoteUser).GetProperty("ItemNewIsRead").GetCustomAttribute<FieldAttribute>().FieldName);
            Assert.Equal("CVcommentPath", typeof(NoteIndex).GetField("m_commentPath", BindingFlags.Instance | BindingFlags.NonPublic).GetCustomAttribute<FieldAttribute>().FieldName);
        }
        #endregion
    }
}
