using System;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using Xunit;
using STDPerson = BELLERIA.BLL.Objects.STDPerson;
using STDLegalEntity = BELLERIA.BLL.Objects.STDLegalEntity;
using STDDivisions = BELLERIA.BLL.Objects.STDDivisions;

namespace BELLERIA.Core.Tests
{
    /// <summary>
    /// Persons, legal entities and their divisions, each a document of its own, through DocumentManager as
    /// the program joins it: the seeded document opens, takes an edit that a new session reads
    /// back, and the type's own code refuses an empty required field.
    /// </summary>
    [Collection("database")]
    public class PersonLegalEntityTests
    {
        static Guid Seeded(string typeName) =>
            (Guid)Database.Scalar("SELECT documentid FROM fd_document WHERE typename = @t ORDER BY created LIMIT 1", ("t", typeName));

        static void Refused(IField field)
        {
            string message = string.Empty;
            Assert.False(field.Validate(ref message));
            Assert.False(string.IsNullOrWhiteSpace(message));
        }

        /// <summary>A person: the seeded Ivanov takes a new phone number and an empty Surname is refused.</summary>
        [Fact]
        public void PersonTakesAnEditAndRefusesAnEmptySurname()
        {
            Guid id = Seeded("STDPerson");
            string phone = "+7 900 " + new Random().Next(1000000, 9999999);
            var manager = SiteFile.LogIn();
            var person = (STDPerson.Document)manager.DocumentById("STDPerson", id, false);
            var main = person.STDPersonMainCollection.Rows.Cast<STDPerson.STDPersonMain>().Single();
            string surname = main.Surname;
            main.Surname = "";
            Refused(main.FIELD_Surname);
            main.Surname = surname;
            main.PhoneNumber = phone;
            Assert.True(main.Save(), person.LastError?.Message);
            Assert.True(manager.DocumentSave(person), person.LastError?.Message);
            manager.DocumentClose(person, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            person = (STDPerson.Document)manager.DocumentById("STDPerson", id, false);
            Assert.Equal(phone, person.STDPersonMainCollection.Rows.Cast<STDPerson.STDPersonMain>().Single().PhoneNumber);
            manager.DocumentClose(person, true);
            manager.Logout();
        }

        /// <summary>
        /// The default view of a person's registrations: its AddressCountry reference column names the
        /// countries (Country rows of STDCountry), the rows a country value is looked up in.
        /// </summary>
        [Fact]
        public void RegistrationCountryColumnRefersToCountries()
        {
            var column = STDPerson.STDPersonPassportRegistration_Constants.GetDefaultViewColumns(null)
                .Single(c => c.Name == STDPerson.STDPersonPassportRegistration_Constants.AddressCountry);
            Assert.Equal("STDCountry", column.CustomAttributeGet("DocumentTypeName"));
            Assert.Equal("Country", column.CustomAttributeGet("RowTypeName"));
        }

        /// <summary>A legal entity: the seeded one takes a new INN and an empty full name is refused.</summary>
        [Fact]
        public void LegalEntityTakesAnEditAndRefusesAnEmptyFullName()
        {
            Guid id = Seeded("STDLegalEntity");
            string inn = "77" + new Random().Next(10000000, 99999999);
            var manager = SiteFile.LogIn();
            var entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", id, false);
            var main = entity.STDLegalEntityMainCollection.Rows.Cast<STDLegalEntity.STDLegalEntityMain>().Single();
            string name = main.EntityFullName;
            main.EntityFullName = "";
            Refused(main.FIELD_EntityFullName);
            main.EntityFullName = name;
            main.EntityINN = inn;
            Assert.True(main.Save(), entity.LastError?.Message);
            Assert.True(manager.DocumentSave(entity), entity.LastError?.Message);
            manager.DocumentClose(entity, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", id, false);
            Assert.Equal(inn, entity.STDLegalEntityMainCollection.Rows.Cast<STDLegalEntity.STDLegalEntityMain>().Single().EntityINN);
            manager.DocumentClose(entity, true);
            manager.Logout();
        }

        /// <summary>A leadership («Руководство», a tree row) added to the seeded legal entity is saved and read back.</summary>
        [Fact]
        public void LegalEntityTakesANewLeadershipRow()
        {
            Guid id = Seeded("STDLegalEntity");
            string name = "Сидоров " + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", id, false);
            var leader = entity.STDEntityLeaderShipCollection.NewRow();
            leader.PositionName = "Заместитель директора";
            leader.FullName = name;
            Assert.True(leader.Save(), entity.LastError?.Message);
            Assert.True(manager.DocumentSave(entity), entity.LastError?.Message);
            manager.DocumentClose(entity, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", id, false);
            Assert.Contains(entity.STDEntityLeaderShipCollection.Rows.Cast<STDLegalEntity.STDEntityLeaderShip>(), r => r.FullName == name);
            manager.DocumentClose(entity, true);
            manager.Logout();
        }

        /// <summary>
        /// A division, reached from the seeded legal entity's division reference: its one division
        /// (holding the seeded position) takes a new code and an empty Name is refused.
        /// </summary>
        [Fact]
        public void DivisionTakesAnEditAndRefusesAnEmptyName()
        {
            string code = "D" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var manager = SiteFile.LogIn();
            var entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", Seeded("STDLegalEntity"), false);
            Guid id = entity.STDLegalEntityMainCollection.Rows.Cast<STDLegalEntity.STDLegalEntityMain>().Single().FIELD_EntityDivision.DocumentID;
            manager.DocumentClose(entity, true);
            var divisions = (STDDivisions.Document)manager.DocumentById("STDDivisions", id, false);
            var division = divisions.STDDivisionCollection.Rows.Cast<STDDivisions.STDDivision>().Single();
            string name = division.Name;
            division.Name = "";
            Refused(division.FIELD_Name);
            division.Name = name;
            division.Code = code;
            Assert.True(division.Save(), divisions.LastError?.Message);
            Assert.True(manager.DocumentSave(divisions), divisions.LastError?.Message);
            manager.DocumentClose(divisions, true);
            manager.Logout();

            manager = SiteFile.LogIn();
            divisions = (STDDivisions.Document)manager.DocumentById("STDDivisions", id, false);
            Assert.Equal(code, divisions.STDDivisionCollection.Rows.Cast<STDDivisions.STDDivision>().Single().Code);
            manager.DocumentClose(divisions, true);
            manager.Logout();
        }

        /// <summary>
        /// The seeded legal entity's division reference, emptied and then given the divisions'
        /// document, is cleared again by setting it to null.
        /// </summary>
        [Fact]
        public void DivisionReferenceGivenADocumentIsClearedByNull()
        {
            var manager = SiteFile.LogIn();
            var entity = (STDLegalEntity.Document)manager.DocumentById("STDLegalEntity", Seeded("STDLegalEntity"), false);
            var main = entity.STDLegalEntityMainCollection.Rows.Cast<STDLegalEntity.STDLegalEntityMain>().Single();
            var divisions = manager.DocumentById("STDDivisions", main.FIELD_EntityDivision.DocumentID, false);
            main.FIELD_EntityDivision.AssignValue((object)null);
            main.EntityDivision = divisions;
            Assert.Equal(divisions.DocumentID, main.FIELD_EntityDivision.DocumentID);
            main.EntityDivision = null;
            Assert.Equal(Guid.Empty, main.FIELD_EntityDivision.DocumentID);
            Assert.Null(main.EntityDivision);
            manager.DocumentClose(entity, true);
            manager.DocumentClose(divisions, true);
            manager.Logout();
        }
    }
}
