using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using STDCountry = BELLERIA.BLL.Objects.STDCountry;
using STDPosition = BELLERIA.BLL.Objects.STDPosition;
using STDAccountGroup = BELLERIA.BLL.Objects.STDAccountGroup;
using STDAccount = BELLERIA.BLL.Objects.STDAccount;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// The organisation dictionaries through DocumentManager as the program joins it: the
    /// seeded document opens, takes an edit that a new session reads back, and the type's own code
    /// refuses an empty required field.
    /// </summary>
    [Collection("database")]
    public class OrganisationDictionaryTests
    {
        static T Open<T>(DocumentManager manager, string typeName) where T : class, IDocument
        {
            var document = manager.DictionaryByTypeName(typeName, false) as T;
            Assert.NotNull(document);
            return document;
        }

        /// <summary>An empty required field fails the field's own check with its message.</summary>
        static void Refused(IField field)
        {
            string message = string.Empty;
            Assert.False(field.Validate(ref message));
            Assert.False(string.IsNullOrWhiteSpace(message));
        }

        /// <summary>
        /// A country: the seeded Kazakhstan (code 398) takes a new name and code that a new session
        /// reads back, and an empty Name is refused.
        /// </summary>
        [Fact]
        public void CountryTakesAnEditAndRefusesAnEmptyName()
        {
            int code = 500 + new Random().Next(400);
            var manager = SiteFile.LogIn();
            var countries = Open<STDCountry.Document>(manager, "STDCountry");
            var row = countries.CountryCollection.Rows.Cast<STDCountry.Country>().First(r => r.CountryCode != 643);
            Guid id = row.ID;
            row.Name = "";
            Refused(row.FIELD_Name);
            row.Name = "Казахстан " + code;
            row.CountryCode = code;
            Assert.True(row.Save(), countries.LastError?.Message);
            Assert.True(manager.DocumentSave(countries), countries.LastError?.Message);
            manager.DocumentClose(countries, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            countries = Open<STDCountry.Document>(manager, "STDCountry");
            var country = countries.CountryCollection.Rows.Cast<STDCountry.Country>().Single(r => r.ID == id);
            Assert.Equal(code, country.CountryCode);
            Assert.Equal("Казахстан " + code, country.Name);
            manager.DocumentClose(countries, true);
            manager.Logout();
        }

        /// <summary>A position: the seeded economist (code 02) takes a new code and an empty Name is refused.</summary>
        [Fact]
        public void PositionTakesAnEditAndRefusesAnEmptyName()
        {
            string code = "P" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var positions = Open<STDPosition.Document>(manager, "STDPosition");
            var row = positions.FDPositionCollection.Rows.Cast<STDPosition.FDPosition>().First(r => r.PositionCode != "01");
            Guid id = row.ID;
            row.Name = "";
            Refused(row.FIELD_Name);
            row.Name = "Экономист";
            row.PositionCode = code;
            Assert.True(row.Save(), positions.LastError?.Message);
            Assert.True(manager.DocumentSave(positions), positions.LastError?.Message);
            manager.DocumentClose(positions, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            positions = Open<STDPosition.Document>(manager, "STDPosition");
            Assert.Equal(code, positions.FDPositionCollection.Rows.Cast<STDPosition.FDPosition>().Single(r => r.ID == id).PositionCode);
            manager.DocumentClose(positions, true);
            manager.Logout();
        }

        /// <summary>
        /// A group of accounts: the seeded group (its head and member the administrator's account)
        /// takes a new code and an empty Name is refused.
        /// </summary>
        [Fact]
        public void AccountGroupTakesAnEditAndRefusesAnEmptyName()
        {
            string code = "G" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var groups = Open<STDAccountGroup.Document>(manager, "STDAccountGroup");
            var row = groups.STDAccountGroupCollection.Rows.Cast<STDAccountGroup.STDAccountGroup>().First();
            Assert.Single(row.STDAccountGroupItemsCollection.Rows.Cast<object>());
            Guid id = row.ID;
            row.Name = "";
            Refused(row.FIELD_Name);
            row.Name = "Администраторы";
            row.GroupCode = code;
            Assert.True(row.Save(), groups.LastError?.Message);
            Assert.True(manager.DocumentSave(groups), groups.LastError?.Message);
            manager.DocumentClose(groups, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            groups = Open<STDAccountGroup.Document>(manager, "STDAccountGroup");
            Assert.Equal(code, groups.STDAccountGroupCollection.Rows.Cast<STDAccountGroup.STDAccountGroup>().Single(r => r.ID == id).GroupCode);
            manager.DocumentClose(groups, true);
            manager.Logout();
        }

        /// <summary>
        /// An account: the seeded administrator's account takes a new first name and refuses an empty
        /// active flag.
        /// </summary>
        [Fact]
        public void AccountTakesAnEditAndRefusesAnEmptyActiveFlag()
        {
            string name = "Имя " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var accounts = Open<STDAccount.Document>(manager, "STDAccount");
            var row = accounts.STDAcc_AccountCollection.Rows.Cast<STDAccount.STDAcc_Account>().First();
            Guid id = row.ID;
            object active = row.FIELD_IsActive.FieldValue;
            row.FIELD_IsActive.FieldValue = null;
            Refused(row.FIELD_IsActive);
            row.FIELD_IsActive.FieldValue = active;
            row.PersonName = name;
            Assert.True(row.Save(), accounts.LastError?.Message);
            Assert.True(manager.DocumentSave(accounts), accounts.LastError?.Message);
            manager.DocumentClose(accounts, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            accounts = Open<STDAccount.Document>(manager, "STDAccount");
            Assert.Equal(name, accounts.STDAcc_AccountCollection.Rows.Cast<STDAccount.STDAcc_Account>().Single(r => r.ID == id).PersonName);
            manager.DocumentClose(accounts, true);
            manager.Logout();
        }
    }
}
