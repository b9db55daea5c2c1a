using System;
using System.Data;
using System.Linq;
using Xunit;
using FT = BELLERIA.BLL.Objects.FIELDTYPE;

namespace BELLERIA.Core.Tests
{
    /// <summary>The enumerations: FIELDTYPE documents of TypeStyle 2 and their ENUMITEM rows.</summary>
    [Collection("database")]
    public class EnumerationTests
    {
        /// <summary>
        /// FieldConstrainTtype, seeded with no values, is a FIELDTYPE document of the enumeration style; a value added
        /// on it is offered in its list (CONSTRAINTFIELD's «Условие») in a new session.
        /// </summary>
        [Fact]
        public void AValueAddedToTheEnumerationsFieldTypeIsOfferedInItsList()
        {
            string name = "Условие " + Guid.NewGuid().ToString("N").Substring(0, 6);
            int value = new Random().Next(100, int.MaxValue);
            var id = (Guid)Database.Scalar("SELECT documentid FROM fieldtype WHERE code = 'FieldConstrainTtype'");
            var manager = SiteFile.LogIn();
            var condition = (FT.Document)manager.DocumentById("FIELDTYPE", id, false);
            Assert.Equal(FT.enumTypeStyle.Enum, condition.FIELDTYPECollection[0].TypeStyle);
            var item = condition.ENUMITEMCollection.NewRow();
            item.Name = name;
            item.NameValue = value;
            Assert.True(item.Save(), condition.LastError?.Message);
            Assert.True(manager.DocumentSave(condition), condition.LastError?.Message);
            manager.DocumentClose(condition, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            var list = manager.EnumeratorToDataTable("FieldConstrainTtype", false);
            Assert.Contains(list.Rows.Cast<DataRow>(), r => (string)r["Name"] == name && (int)r["Value"] == value);
            manager.Logout();
        }
    }
}
