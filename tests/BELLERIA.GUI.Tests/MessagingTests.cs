using System;
using System.Linq;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using Xunit;

namespace BELLERIA.GUI.Tests
{
    /// <summary>
    /// The messaging and scheduling document types (mail, SMTP servers, schedules, tasks): each opens
    /// through the loaders MainMDI joins (DocumentManager, then GUIManager.DocumentTypedControl), takes
    /// an edit, saves, and reopens with it in a new session.
    /// </summary>
    public class MessagingTests
    {
        static DocumentManager LogIn()
        {
            var manager = new DocumentManager();
            Assert.True(manager.ConfigurationFileConnect("MITEBEXSites.xml"));
            Assert.Equal(LoginResult.Success, manager.Login("zalvevel", "admin", "admin", false, out ExecutionResult result));
            return manager;
        }

        /// <summary>Opens the first document of the type in its GUI control, hosted on a form as MainMDI hosts it.</summary>
        static IDocument Open(DocumentManager manager, string typeName, string controlName, out Form form)
        {
            IDocumentInfo info = manager.DocumentsList(typeName).First();
            IDocument document = manager.DocumentById(typeName, info.ID, false);
            Assert.Equal("BELLERIA.BLL.Objects." + typeName + ".Document", document.GetType().FullName);
            var control = new BELLERIA.GUI.Win.GUIManager(manager).DocumentTypedControl(document, false, false);
            Assert.Equal(controlName, control.GetType().Name);
            form = new Form();
            form.Controls.Add((Control)control);
            form.Show();
            return document;
        }

        static IRow First(IDocument document, string part) =>
            ((BELLERIA.BLL.Document.Document)document).PieceByKey(part).Rows.Cast<IRow>().First();

        /// <summary>A field of a row as a new session reads it.</summary>
        static object Reopen(string typeName, Guid documentId, string part, Guid rowId, string field)
        {
            var manager = LogIn();
            var document = manager.DocumentById(typeName, documentId, false);
            object value = ((BELLERIA.BLL.Document.Document)document).PieceByKey(part).Rows.Cast<IRow>()
                .First(r => r.ID == rowId).FieldByName(field).FieldValue;
            manager.DocumentClose(document, true);
            manager.Logout();
            return value;
        }

        /// <summary>
        /// The SMTP server of the approval mail opens in its control, takes a new sender address,
        /// and refuses an empty server name (its field allows no null).
        /// </summary>
        [Fact]
        public void SmtpServerOpensTakesAnEditAndRefusesAnEmptyServer()
        {
            var manager = LogIn();
            var document = Open(manager, "STDSMTPServer", "STDSMTPServerObjectControlTab", out Form form);
            IRow server = First(document, "STD_SMTPServerMain");
            Guid documentId = document.DocumentID, rowId = server.ID;
            string from = "zalvevel" + DateTime.Now.Ticks % 10000 + "@localhost";
            server.FieldByName("SMTPServerMailFrom").FieldValue = from;
            Assert.True(server.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);

            string message = string.Empty;
            server.FieldByName("SMTPServer").FieldValue = "";
            Assert.False(server.FieldByName("SMTPServer").Validate(ref message));
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            Assert.Equal(from, Reopen("STDSMTPServer", documentId, "STD_SMTPServerMain", rowId, "SMTPServerMailFrom"));
        }
            /// <summary>
        /// The schedule types open in their control and take a renamed type.
        /// </summary>
        [Fact]
        public void ScheduleTypeOpensAndTakesAnEdit()
        {
            var manager = LogIn();
            var document = Open(manager, "STDSheduleType", "STDSheduleTypeObjectControlTab", out Form form);
            IRow type = First(document, "STDScheduleTypeMain");
            Guid documentId = document.DocumentID, rowId = type.ID;
            string name = "Ежедневно " + DateTime.Now.Ticks % 10000;
            type.FieldByName("ScheduleTypeName").FieldValue = name;
            Assert.True(type.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            Assert.Equal(name, Reopen("STDSheduleType", documentId, "STDScheduleTypeMain", rowId, "ScheduleTypeName"));
        }
            /// <summary>
        /// The seeded schedule, with its type, repeat period and stop, opens in its control, takes a
        /// new name, and refuses a schedule without a name (its field allows no null).
        /// </summary>
        [Fact]
        public void ScheduleOpensWithItsPeriodAndStopAndTakesAnEdit()
        {
            var manager = LogIn();
            var document = Open(manager, "STDSchedule", "STDScheduleObjectControlTab", out Form form);
            IRow schedule = First(document, "STDScheduleMain");
            Guid documentId = document.DocumentID, rowId = schedule.ID;
            Assert.Equal("Каждые 5 минут", schedule.FieldByName("ScheduleRepeatPeriod").ViewValue);
            Assert.Equal("Через час", schedule.FieldByName("ScheduleStopAfter").ViewValue);
            string name = "Рассылка " + DateTime.Now.Ticks % 10000;
            schedule.FieldByName("ScheduleName").FieldValue = name;
            Assert.True(schedule.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);

            string message = string.Empty;
            schedule.FieldByName("ScheduleName").FieldValue = "";
            Assert.False(schedule.FieldByName("ScheduleName").Validate(ref message));
            form.Close();
            manager.DocumentClose(document, true);
            manager.Logout();

            Assert.Equal(name, Reopen("STDSchedule", documentId, "STDScheduleMain", rowId, "ScheduleName"));
        }
            /// <summary>
        /// The seeded message opens through the document loader (its GUI part, 053, is not built yet),
        /// takes a new text, and reopens with it; its receivers are listed.
        /// </summary>
        [Fact]
        public void MessageOpensWithItsReceiverAndTakesAnEdit()
        {
            var manager = LogIn();
            IDocumentInfo info = manager.DocumentsList("STDMessage").First();
            IDocument document = manager.DocumentById("STDMessage", info.ID, false);
            Assert.Equal("BELLERIA.BLL.Objects.STDMessage.Document", document.GetType().FullName);
            Assert.Single(((BELLERIA.BLL.Document.Document)document).PieceByKey("STDMessageAccRec").Rows);
            IRow message = First(document, "STDMessageMain");
            Guid documentId = document.DocumentID, rowId = message.ID;
            string text = "Отчёт согласован " + DateTime.Now.Ticks % 10000;
            message.FieldByName("MessageText").FieldValue = text;
            Assert.True(message.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            manager.DocumentClose(document, true);
            manager.Logout();

            Assert.Equal(text, Reopen("STDMessage", documentId, "STDMessageMain", rowId, "MessageText")?.ToString());
        }
            /// <summary>
        /// The seeded mail opens through the document loader (its GUI part, 195, is not built yet) with
        /// its address, takes a new subject, and reopens with it.
        /// </summary>
        [Fact]
        public void MailOpensWithItsAddressAndTakesAnEdit()
        {
            var manager = LogIn();
            IDocumentInfo info = manager.DocumentsList("STDMail").First(d => !d.Brief.StartsWith("mail "));
            IDocument document = manager.DocumentById("STDMail", info.ID, false);
            Assert.Equal("BELLERIA.BLL.Objects.STDMail.Document", document.GetType().FullName);
            Assert.Equal("admin@localhost", First(document, "STDMail_To").FieldByName("TheTo").FieldValue);
            IRow mail = First(document, "STDMail_Info");
            Guid documentId = document.DocumentID, rowId = mail.ID;
            string subject = "Отчёт согласован " + DateTime.Now.Ticks % 10000;
            mail.FieldByName("Subject").FieldValue = subject;
            Assert.True(mail.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            manager.DocumentClose(document, true);
            manager.Logout();

            Assert.Equal(subject, Reopen("STDMail", documentId, "STDMail_Info", rowId, "Subject"));
        }

        /// <summary>
        /// The mail of the approval path (MailHelper.CreateMessage, which the report helper's
        /// SendMessage calls) is an STDMail document sent through the STDSMTPServer row: it reaches the
        /// local SMTP sink and the mail is kept, marked sent.
        /// </summary>
        [Fact]
        public void ApprovalMailIsAMailDocumentSentThroughTheSmtpServer()
        {
            string sink = Environment.GetEnvironmentVariable("ZALVEVEL_SMTP_DIR") ?? "/tmp/zalvevel-mail";
            System.IO.Directory.CreateDirectory(sink);
            var before = System.IO.Directory.GetFiles(sink, "*.eml");
            string subject = "mail " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var manager = LogIn();
            Assert.True(BELLERIA.BLL.Common.Mail.MailHelper.CreateMessage(manager, "drarolio@localhost", subject, "body"));

            Assert.Contains(System.IO.Directory.GetFiles(sink, "*.eml").Except(before),
                f => System.IO.File.ReadAllText(f).Contains(subject));
            IDocumentInfo info = manager.DocumentsList("STDMail").First(d => d.Brief.Trim() == subject);
            IDocument document = manager.DocumentById("STDMail", info.ID, false);
            IRow mail = First(document, "STDMail_Info");
            Assert.Equal(-1, Convert.ToInt32(mail.FieldByName("Sended").FieldValue));
            Assert.Equal("drarolio@localhost", First(document, "STDMail_To").FieldByName("TheTo").FieldValue);
            manager.DocumentClose(document, true);
            manager.Logout();
        }
            /// <summary>
        /// The application server's dictionaries open through the document loader (their GUI part, 205,
        /// is not built yet) and take a renamed task type.
        /// </summary>
        [Fact]
        public void AppServerTaskTypeOpensAndTakesAnEdit()
        {
            var manager = LogIn();
            IDocument document = manager.DictionaryByTypeName("STDAppSrvRef", false);
            Assert.Equal("BELLERIA.BLL.Objects.STDAppSrvRef.Document", document.GetType().FullName);
            IRow type = First(document, "STDAppSrvTaskType");
            Guid documentId = document.DocumentID, rowId = type.ID;
            string code = "MAIL" + DateTime.Now.Ticks % 10000;
            type.FieldByName("TheCode").FieldValue = code;
            Assert.True(type.Save(), document.LastError?.Message);
            Assert.True(manager.DocumentSave(document), document.LastError?.Message);
            manager.DocumentClose(document, true);
            manager.Logout();

            Assert.Equal(code, Reopen("STDAppSrvRef", documentId, "STDAppSrvTaskType", rowId, "TheCode"));
        }
    }
}
