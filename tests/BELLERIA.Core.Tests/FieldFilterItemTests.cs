/*
 * Adds a filter group and a filter item under the Code field of the SOLMERA part in an OBJECTTYPE
 * document, and saves the document. In a new session it finds the item again by its text and
 * checks the summary of its condition. The group is saved before the item is created under it, and
 * every row is saved before the document.
 */
using System;
using System.Linq;
using Xunit;
using OT = BELLERIA.BLL.Objects.OBJECTTYPE;

namespace BELLERIA.Core.Tests
{
    /// <summary>A field filter item of the seeded SOLMERA description (99_z21_objecttype.sql), whose «Условие» lists FilterOperator.</summary>
    [Collection("database")]
    public class FieldFilterItemTests
    {
        /// <summary>
        /// The document is opened by this fixed id, so the seed must contain it.
        /// </summary>
        static readonly Guid SolmeraType = new Guid("4478bc08-e0eb-4e13-8588-6b162768dcf1");

        /// <summary>
        /// Walks from the part named SOLMERA to its field named Code; Single throws if either name
        /// is missing or repeated.
        /// </summary>
        static OT.FIELD CodeField(OT.Document type) =>
            type.PARTCollection.Rows.Cast<OT.PART>().Single(p => p.Name == "SOLMERA")
                .FIELDCollection.Rows.Cast<OT.FIELD>().Single(f => f.Name == "Code");

        [Fact]
        public void AFilterItemIsSavedWithItsConditionAndReadBack()
        {
            // Random text that tells this item apart from any other item under the same field.
            string text = Guid.NewGuid().ToString("N");
            var manager = SiteFile.LogIn();
            var type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, false);
            var group = CodeField(type).FIELDFILTERGROUPCollection.NewRow();
            Assert.True(group.Save(), type.LastError?.Message);
            var item = group.FIELDFILTERITEMCollection.NewRow();
            // Stores condition value 6; the read-back expects its summary to be «Содержит».
            item.FIELD_Condition.Value = 6;
            item.TXTValue = text;
            Assert.True(item.Save(), type.LastError?.Message);
            Assert.True(manager.DocumentSave(type), type.LastError?.Message);
            manager.DocumentClose(type, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            type = (OT.Document)manager.DocumentById("OBJECTTYPE", SolmeraType, false);
            // Gathers the items of every filter group under the field and requires exactly one
            // with this text.
            item = CodeField(type).FIELDFILTERGROUPCollection.Rows.Cast<OT.FIELDFILTERGROUP>()
                .SelectMany(g => g.FIELDFILTERITEMCollection.Rows.Cast<OT.FIELDFILTERITEM>()).Single(i => i.TXTValue == text);
            Assert.Equal("Содержит", item.Condition_Summary);
            manager.DocumentClose(type, true);
            manager.Logout();
        }
    }
}
