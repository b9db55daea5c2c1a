/*
 * Opens the type designer's seeded documents (the SOLMERA object type, the String field type and a
 * part journal) through SiteFile.LogIn and checks what they hold and refuse. A test that stores a
 * value saves the row, then the document, closes it and logs out, then reads the value back in a
 * second session, so the value comes from the database rather than from the open document. Stored
 * values carry a random suffix or are flipped, so each run writes something different from the
 * previous run. The "database" collection keeps xUnit from running these tests in parallel with
 * the other tests in that collection.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common.ResourceManager;
using Xunit;
using OT = BELLERIA.BLL.Objects.OBJECTTYPE;
using FT = BELLERIA.BLL.Objects.FIELDTYPE;
using PJ = BELLERIA.BLL.Objects.FDPartJournal;

namespace BELLERIA.Core.Tests
{
    /// <summary>The type designer's documents (99_z21_objecttype.sql), opened as the program opens a document.</summary>
    [Collection("database")]
    public class TypeDesignerTests
    {
        /// <summary>
        /// Ids of seeded documents; each test that uses one needs that row to exist in the test
        /// database.
        /// </summary>
        static readonly Guid SolmeraType = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1");
        static readonly Guid StringFieldType = new Guid("3897a307-dedf-4018-8538-c90a9686f7f9");
        static readonly Guid SolmeraPartJournal = new Guid("87f1603f-d05c-4cd5-8b4a-bf65e69b3114");

        /// <summary>
        /// Single throws when the type has no part named SOLMERA, or more than one.
        /// </summary>
        static OT.PART SolmeraPart(OT.Document type) =>
            type.PARTCollection.Rows.Cast<OT.PART>().Single(p => p.Name == "SOLMERA");

        [Fact]
        public void TheDescribedDictionaryShowsItsPartFieldsAndViewAndKeepsAFieldCaption()
        {
            // Six random hex characters make the caption differ from any earlier run, so the
            // read-back below cannot pass on a value that was already stored.
            string caption = "Код " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, false);
            Assert.NotNull(type);
            Assert.Equal("SOLMERA", type.OBJECTTYPECollection.Rows.Cast<OT.OBJECTTYPE>().Single().Name);
            var part = SolmeraPart(type);
            // Sorted so that the comparison does not depend on the order the field rows come back
            // in.
            Assert.Equal(new[] { "Code", "Name" }, part.FIELDCollection.Rows.Cast<OT.FIELD>().Select(f => f.Name).OrderBy(n => n));
            var view = part.PARTVIEWCollection.Rows.Cast<OT.PARTVIEW>().Single();
            Assert.Equal(2, view.ViewColumnCollection.Rows.Cast<IRow>().Count());
            var code = part.FIELDCollection.Rows.Cast<OT.FIELD>().Single(f => f.Name == "Code");
            code.Caption = caption;
            // Row first, then document: this order is kept in every test here that stores a value,
            // and LastError's message becomes the failure text.
            Assert.True(code.Save(), type.LastError?.Message);
            Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            manager.DocumentClose(type, true);
            manager.Logout();

            // A new session, so the caption has to be read from storage.
            manager = SiteFile.LogIn();
            type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, false);
            Assert.Equal(caption, SolmeraPart(type).FIELDCollection.Rows.Cast<OT.FIELD>().Single(f => f.Name == "Code").Caption);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        [Fact]
        public void APartNameThatIsNoIdentifierIsRefused()
        {
            var manager = SiteFile.LogIn();
            var type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, false);
            var part = SolmeraPart(type);
            // A digit first and a space make a name that is not an identifier.
            part.Name = "1 раздел";
            string message = string.Empty;
            // Validate reports the failure through the ref message as well as through its result;
            // nothing is saved in this test.
            Assert.False(part.FIELD_Name.Validate(ref message));
            Assert.Equal(FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.ERROR_VALUE_REGEXP), message);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        [Fact]
        public void AFieldTypeKeepsItsCaption()
        {
            string name = "Строка " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var fieldType = (FT.Document)manager.DocumentById("FIELDTYPE", StringFieldType, false);
            // The first row's Code is checked to make sure the fixed id opened the String type.
            var row = fieldType.FIELDTYPECollection[0];
            Assert.Equal("String", row.Code);
            row.Name = name;
            Assert.True(row.Save(), fieldType.LastError?.Message);
            Assert.True(manager.DocumentSave(fieldType), fieldType.LastError?.Message);
            manager.DocumentClose(fieldType, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            fieldType = (FT.Document)manager.DocumentById("FIELDTYPE", StringFieldType, false);
            Assert.Equal(name, fieldType.FIELDTYPECollection[0].Name);
            manager.DocumentClose(fieldType, true);
            manager.Logout();
        }

        /// <summary>A field's numerator given the id of another numerator is that numerator, not the one it held before.</summary>
        [Fact]
        public void AFieldsNumeratorGivenAnotherIdIsThatNumerator()
        {
            // Ordering by documentid gives a stable first and second numerator, so the test needs
            // at least two STDNumerator documents.
            Guid first = (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = 'STDNumerator' ORDER BY documentid LIMIT 1");
            Guid second = (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = 'STDNumerator' ORDER BY documentid OFFSET 1 LIMIT 1");
            var manager = SiteFile.LogIn();
            var type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, true);
            var numerator = SolmeraPart(type).FIELDCollection.Rows.Cast<OT.FIELD>().Single(f => f.Name == "Code").FIELD_TheNumerator;
            // Setting the id twice checks that Value follows the latest id instead of keeping the
            // numerator loaded for the first one; the document is closed without a save.
            numerator.DocumentID = first;
            Assert.Equal(first, numerator.Value.DocumentID);
            numerator.DocumentID = second;
            Assert.Equal(second, numerator.Value.DocumentID);
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        [Fact]
        public void APartJournalKeepsWhatItAllows()
        {
            var manager = SiteFile.LogIn();
            var journal = (PJ.Document)manager.DocumentById("FDPartJournal", SolmeraPartJournal, false);
            var row = journal.FDPartJournalCollection.Rows.Cast<PJ.FDPartJournal>().Single();
            Assert.Equal("SOLMERA", row.PART_Summary);
            // Flips the stored flag: Yes becomes No and any other value becomes Yes, so each run
            // writes a change.
            var allowAdd = row.AllowAdd == PJ.enumBoolean.Yes ? PJ.enumBoolean.No : PJ.enumBoolean.Yes;
            row.AllowAdd = allowAdd;
            Assert.True(row.Save(), journal.LastError?.Message);
            Assert.True(manager.DocumentSave(journal), journal.LastError?.Message);
            manager.DocumentClose(journal, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            journal = (PJ.Document)manager.DocumentById("FDPartJournal", SolmeraPartJournal, false);
            Assert.Equal(allowAdd, journal.FDPartJournalCollection.Rows.Cast<PJ.FDPartJournal>().Single().AllowAdd);
            manager.DocumentClose(journal, true);
            manager.Logout();
        }

        [Fact]
        public void ABackReferenceToAPartJournalThatIsNotThereIsNotReportedWritten()
        {
            var manager = SiteFile.LogIn();
            var type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, true);
            // A fresh Guid names no document, so adding the back reference must return false.
            Assert.False(manager.BackReferenceAdd(Guid.NewGuid(), "FDPartJournal", "FDPartJournal", "PART", true, false, (IRow)SolmeraPart(type)));
            manager.DocumentClose(type, true);
            manager.Logout();
        }

        /// <summary>
        /// Two field types based on each other: the walk up their base types ends, and lists each type once.
        /// </summary>
        [Fact]
        public void BaseTypesOfAChainThatLoopsBackEnd()
        {
            var manager = SiteFile.LogIn();
            var x = (FT.Document)manager.DocumentNew(Guid.NewGuid(), "FIELDTYPE", "LoopX");
            var y = (FT.Document)manager.DocumentNew(Guid.NewGuid(), "FIELDTYPE", "LoopY");
            // Each new type is based on the other (LoopX on LoopY, LoopY on LoopX), so a walk up
            // the base types that does not stop on a repeat would never end.
            var rx = x.FIELDTYPECollection.NewRow();
            var ry = y.FIELDTYPECollection.NewRow();
            rx.Code = "LoopX";
            ry.Code = "LoopY";
            rx.TypeStyle = FT.enumTypeStyle.Int;
            ry.TypeStyle = FT.enumTypeStyle.Int;
            rx.BasedOnField = y;
            ry.BasedOnField = x;
            string codes = null;
            Guid[] types = null;
            // The walk runs on another task so that an endless loop fails the test after 30
            // seconds instead of hanging it.
            var walk = System.Threading.Tasks.Task.Run(() =>
            {
                codes = rx.GetBaseTypesCodes();
                types = rx.GetBaseTypes().Select(t => t.ID).ToArray();
            });
            Assert.True(walk.Wait(TimeSpan.FromSeconds(30)), "the walk up the base types did not end");
            // The codes start with the type's own code, then LoopY, then Base, each once.
            Assert.Equal("LoopX;LoopY;Base", codes);
            // The type ids hold only the two loop types, in walk order, with no entry for Base.
            Assert.Equal(new[] { rx.ID, ry.ID }, types);
            // Neither new type was saved; both are only closed.
            manager.DocumentClose(x, true);
            manager.DocumentClose(y, true);
            manager.Logout();
        }
    }
}
