/*
 * Opens the seeded ZalveVel workplace by its fixed id and checks its header and its single IXRIFEN
 * application row. The first test renames the Exit entry point, saves it and reads the caption
 * back in a new session, and it also checks that a new application row with no application fails
 * validation. The second test checks that a new library row's reference is filtered with a
 * not_in_block condition on RowID, so libraries already attached are left out of its choices.
 */
using System;
using System.Linq;
using BELLERIA.BLL;
using Xunit;
using BELLERIA.Common.ResourceManager;
using FDWorkPlace = BELLERIA.BLL.Objects.FDWorkPlace;

namespace BELLERIA.Core.Tests
{
    /// <summary>The workplace document: ZalveVel's workplace under the id its code names, its entry points and applications.</summary>
    [Collection("database")]
    public class WorkPlaceDocumentTests
    {
        static readonly Guid ZalveVelWorkPlace = new Guid("bfe820b3-f1e7-469e-bdd1-f93bf5ab2930"); // WorkPlace.MainMenu.cs WORKPLACEID
        static readonly Guid ExitEntryPoint = new Guid("da200f9b-e52d-4a0e-a0fb-5dcb77b03af4");    // WorkPlace.MainMenu.cs, Exit.Tag

        /// <summary>An entry point's caption changed in the document is read back in a new session; an application row without its application is refused.</summary>
        [Fact]
        public void AnEntryPointTakesANewCaptionAndAnApplicationRowRefusesAnEmptyApplication()
        {
            // The random suffix makes each run store a caption that differs from the previous one.
            string caption = "Выход " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            var header = wp.WorkPlace2_2Collection.Rows.Cast<FDWorkPlace.WorkPlace2_2>().Single();
            Assert.Equal("ZalveVel", header.Name);
            Assert.Equal("IXRIFEN", wp.WP2_FDApplicationCollection.Rows.Cast<FDWorkPlace.WP2_FDApplication>().Single().FDApplicationRef_Summary);
            var exit = header.WP2_2EntryPointsCollection.Rows.Cast<FDWorkPlace.WP2_2EntryPoints>().Single(e => e.ID == ExitEntryPoint);
            exit.Caption = caption;
            Assert.True(exit.Save(), wp.LastError?.Message);
            Assert.True(manager.DocumentSave(wp), wp.LastError?.Message);

            // The new row is made after the save, so it is not stored; the document is closed
            // without saving again.
            var fresh = wp.WP2_FDApplicationCollection.NewRow();
            string message = string.Empty;
            Assert.False(fresh.FIELD_FDApplicationRef.Validate(ref message));
            // The refusal text must be the not-null resource message.
            Assert.Equal(FieldBase_ResourceManager.GetString(FieldBase_ResourceManager.VALUE_NOTBENULL), message);
            manager.DocumentClose(wp, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            header = wp.WorkPlace2_2Collection.Rows.Cast<FDWorkPlace.WorkPlace2_2>().Single();
            Assert.Equal(caption, header.WP2_2EntryPointsCollection.Rows.Cast<FDWorkPlace.WP2_2EntryPoints>().Single(e => e.ID == ExitEntryPoint).Caption);
            manager.DocumentClose(wp, true);
            manager.Logout();
        }

        /// <summary>A new library row of the workplace is offered the libraries the workplace does not have yet.</summary>
        [Fact]
        public void ANewLibraryRowIsOfferedTheLibrariesNotYetAttached()
        {
            var manager = SiteFile.LogIn();
            var wp = (FDWorkPlace.Document)manager.DocumentById("FDWorkPlace", ZalveVelWorkPlace, false);
            var filter = wp.WP2_2LibsCollection.NewRow().FIELD_LibRef.Filter;
            // Looks two group levels down the filter; Single requires exactly one RowID condition
            // at that depth.
            var item = filter.ChildGroups.SelectMany(g => g.ChildGroups).SelectMany(g => g.Filters).Single(f => f.Left_value == "RowID");
            manager.DocumentClose(wp, true);
            manager.Logout();

            // The filter item was taken before the close, so it is checked after logout.
            Assert.Equal(FDFilter_operand.not_in_block, item.Operand);
        }
    }
}
