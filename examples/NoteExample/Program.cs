/*
 * Demonstrates the Note module on the console. It fills a NoteUser and builds a Note from it, then
 * writes both into one memory stream and reads them back in the same order. It then clones a
 * NoteLong holding the read Note and prints the table name and class-type number taken from Note's
 * attributes. An optional first argument replaces the default subject.
 */
using System;
using System.IO;
using System.Reflection;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Note.Example
{
    /// <summary>
    /// Shows the Note module at work: a Note made from a NoteUser, written and read back, cloned, and its storage names.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">An optional subject.</param>
        public static void Main(string[] args)
        {
            NoteUser user = new NoteUser();
            user.Id = Guid.NewGuid();
            // The first command-line argument, when there is one, becomes the subject; with no
            // arguments the fixed default is used.
            user.Subject = args.Length > 0 ? args[0] : "My first note";
            user.CreatedOn = DateTime.UtcNow;
            user.ItemNewDirection = ItemDirection.Incoming;
            user.ItemNewIsKnown = true;
            Note note = new Note(user);
            // IndexUpdate is set after construction so that it is part of what WriteDataTo writes
            // and what the first line of output shows.
            note.IndexUpdate = DBIndexUpdateMethod.Insert;

            MemoryStream stream = new MemoryStream();
            CustomBinaryWriter writer = new CustomBinaryWriter(stream);
            note.WriteDataTo(writer);
            user.WriteDataTo(writer);
            // Flush pushes any bytes the writer still holds into the memory stream before it is
            // rewound and read.
            writer.Flush();
            // Rewinding is needed because writing left the position at the end, where the reader
            // would find no data.
            stream.Position = 0;
            CustomBinaryReader reader = new CustomBinaryReader(stream);
            Note noteRead = new Note();
            // Reads must mirror the write order, the Note first and the NoteUser second, because
            // both share one stream and each item reads its values in sequence.
            noteRead.SetDataFrom(reader);
            NoteUser userRead = new NoteUser();
            userRead.SetDataFrom(reader);
            Console.WriteLine("Note read back: {0} \"{1}\", index update {2}", noteRead.Id, noteRead.Subject, noteRead.IndexUpdate);
            Console.WriteLine("NoteUser read back: \"{0}\", {1}, known {2}, read {3}", userRead.Subject, userRead.ItemNewDirection, userRead.ItemNewIsKnown, userRead.ItemNewIsRead);

            NoteLong noteLong = new NoteLong();
            noteLong.Note = noteRead;
            noteLong.ItemRelation.Add(new ItemRelation());
            noteLong.NoteItemNew.Add(new ItemNew());
            // Clone gives a copy whose lists are separate from noteLong's, so the counts printed
            // are those of the copy.
            NoteLong copy = noteLong.Clone();
            Console.WriteLine("Clone: \"{0}\", {1} relation(s), {2} new-item entr(ies)", copy.Note.Subject, copy.ItemRelation.Count, copy.NoteItemNew.Count);

            // GetCustomAttribute returns null when a type lacks the attribute, so this line throws
            // if Note loses either attribute.
            Console.WriteLine("Note table: {0}, binary class type: {1}",
                typeof(Note).GetCustomAttribute<ItemAttribute>().TableName,
                typeof(Note).GetCustomAttribute<BinaryClassTypeAttribute>().ClassType);
        }
    }
}
