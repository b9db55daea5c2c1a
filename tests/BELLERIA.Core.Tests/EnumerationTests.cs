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
        [Fact]
        public void AValueAddedToTheEnumerationsFieldTypeIsOfferedInItsList()
        {
            string name = "Посёлок " + Guid.NewGuid().ToString("N").Substring(0, 6);
            int value = new Random().Next(100, int.MaxValue);
            var id = (Guid)Database.Scalar("SELECT documentid FROM fieldtype WHERE code = 'IXRIFEN_CITYTYPE'");
            var manager = SiteFile.LogIn();
            var cityType = (FT.Document)manager.DocumentById("FIELDTYPE", id, false);
            var item = cityType.ENUMITEMCollection.NewRow();
            item.Name = name;
            item.NameValue = value;
            Assert.True(item.Save(), cityType.LastError?.Message);
            Assert.True(manager.DocumentSave(cityType), cityType.LastError?.Message);
            manager.DocumentClose(cityType, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            var list = manager.EnumeratorToDataTable("IXRIFEN_CITYTYPE", false);
            Assert.Contains(list.Rows.Cast<DataRow>(), r => (string)r["Name"] == name && (int)r["Value"] == value);
            manager.Logout();
        }
    }
}
