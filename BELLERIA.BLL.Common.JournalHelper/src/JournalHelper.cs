using System;
using System.Data;
using System.Linq;
using BELLERIA.BLL.Document;
using OT = BELLERIA.BLL.Objects.OBJECTTYPE;
using ST = BELLERIA.BLL.Objects.FDSTATUS;
using FJ = BELLERIA.BLL.Objects.FDJournal;
using FF = BELLERIA.BLL.Objects.FDFilter;

/// @file
/// Объявление и определение класса BELLERIA::BLL::Common::JournalHelper.

namespace BELLERIA.BLL.Common
{
    /// <summary>
    /// Builds the journal definition (FDJournal document) of a view of a document type and keeps it and its default
    /// filter (FDFilter document) in step with the view. Written from its callers (JournalBuildHelper, the view's
    /// add-journal action, the FDJournal actions update, add-source and open-new, the filter-update action), with
    /// only the members they call: a journal is named by the alias of its view (and status), has one source per
    /// view it reads, one column per column of its views, and a default filter with one field per column.
    /// </summary>
    public class JournalHelper
    {
        private readonly IDocumentManager manager_;
        private readonly OT.PARTVIEW view_;
        private readonly ST.FDSTATUS status_;

        public JournalHelper(IDocument document, OT.PARTVIEW view, ST.FDSTATUS status)
        {
            manager_ = document.Manager;
            view_ = view;
            status_ = status;
        }

        /// <summary>The alias of the journal: "journal_" and the view's alias, with the status's code after it.</summary>
        public string JournalAlias
        {
            get
            {
                string alias = "journal_" + (string.IsNullOrWhiteSpace(view_.the_Alias) ? view_.Name : view_.the_Alias);
                if (status_ != null && !string.IsNullOrWhiteSpace(status_.CodeName)) alias += "_" + status_.CodeName;
                return alias;
            }
        }

        public IDocumentInfo IsJournalPersists()
        {
            return IsJournalPersists(JournalAlias);
        }

        /// <summary>The stored journal with the alias, or null.</summary>
        public IDocumentInfo IsJournalPersists(string alias)
        {
            DataView rows = manager_.GetView(FJ.Document.JournalKey + "_DefView", FilterHelper.CreateSimpleFilter("the_alias", FDFilter_operand.equal, alias));
            if (rows == null || rows.Count == 0) return null;
            return new DocumentInfo((Guid)rows[0]["documentid"], "FDJournal", Convert.ToString(rows[0]["document_name"]));
        }

        /// <summary>A new journal of the view, with its default filter, saved.</summary>
        public FJ.Document JournalCreate()
        {
            var journal = (FJ.Document)manager_.DocumentNew(Guid.NewGuid(), "FDJournal", view_.Name);
            FillJournal(journal, JournalAlias);
            manager_.DocumentSave(journal);
            StaticCreateFilter(journal);
            return journal;
        }

        /// <summary>Names the journal by the alias and gives it the view as its source with the view's columns.</summary>
        public void FillJournal(FJ.Document journal, string alias)
        {
            FJ.Journal head = journal.JournalCollection.UnfilteredCount > 0 ? journal.JournalCollection[0, true] : journal.JournalCollection.NewRow();
            head.FieldByName("Name").FieldValue = view_.Name;
            head.FieldByName("the_Alias").FieldValue = alias;
            head.Save();
            AppendJournalSource(manager_, journal, view_, status_);
        }

        /// <summary>Adds the view as a source of the journal and a column for each of its columns the journal lacks.</summary>
        public static void AppendJournalSource(IDocumentManager manager, FJ.Document journal, OT.PARTVIEW view, ST.FDSTATUS status)
        {
            if (view == null) return;
            FJ.JournalSrc source = journal.JournalSrcCollection.NewRow();
            source.PartView = view;
            source.FieldByName("ViewAlias").FieldValue = view.the_Alias;
            if (status != null) source.DocumentState = status;
            source.Save();
            AppendColumns(journal, source, view);
        }

        private static void AppendColumns(FJ.Document journal, FJ.JournalSrc source, OT.PARTVIEW view)
        {
            foreach (OT.ViewColumn viewColumn in view.ViewColumnCollection.UnfilteredRows)
            {
                string name = string.IsNullOrWhiteSpace(viewColumn.the_Alias) ? viewColumn.Name : viewColumn.the_Alias;
                if (journal.JournalColumnCollection.UnfilteredRows.Cast<IRow>().Any(c => Equals(c.FieldByName("Name").FieldValue, name)))
                    continue;
                FJ.JournalColumn column = journal.JournalColumnCollection.NewRow();
                column.Name = name;
                column.Caption = viewColumn.Name;
                column.SrcPartView = source;
                column.ViewField = viewColumn;
                column.Save();
            }
        }

        public static void UpdateJournal(FJ.Document journal)
        {
            UpdateJournal(journal, true);
        }

        /// <summary>Gives the journal a column for each column of its source views that it lacks.</summary>
        public static void UpdateJournal(FJ.Document journal, bool updateView)
        {
            foreach (FJ.JournalSrc source in journal.JournalSrcCollection.UnfilteredRows)
            {
                var view = source.PartView as OT.PARTVIEW;
                if (view != null) AppendColumns(journal, source, view);
            }
            journal.Manager.DocumentSave(journal);
        }

        public void CreateFilter(FJ.Document journal)
        {
            StaticCreateFilter(journal);
        }

        /// <summary>A new filter of the journal, with a field for each column, made the journal's default filter.</summary>
        public static FF.Document StaticCreateFilter(FJ.Document journal)
        {
            IDocumentManager manager = journal.Manager;
            FJ.Journal head = journal.JournalCollection[0, true];
            var filter = (FF.Document)manager.DocumentNew(Guid.NewGuid(), "FDFilter", journal.Name);
            FF.Filters filterHead = filter.FiltersCollection.NewRow();
            filterHead.FieldByName("Name").FieldValue = head.FieldByName("the_Alias").FieldValue;
            filterHead.FieldByName("TheCaption").FieldValue = head.FieldByName("Name").FieldValue;
            filterHead.Journal = journal;
            filterHead.Save();
            StaticUpdateFilter(filter, journal);
            head.DefaultFilter = filter;
            head.Save();
            manager.DocumentSave(journal);
            return filter;
        }

        /// <summary>Gives the filter a field for each column of the journal that it lacks, in its first field group.</summary>
        public static void StaticUpdateFilter(FF.Document filter, FJ.Document journal)
        {
            FF.FilterFieldGroup group = filter.FilterFieldGroupCollection.UnfilteredCount > 0
                ? (FF.FilterFieldGroup)filter.FilterFieldGroupCollection[0, true]
                : filter.FilterFieldGroupCollection.NewRow();
            if (group.IsNew)
            {
                group.FieldByName("Sequence").FieldValue = 1;
                group.FieldByName("Name").FieldValue = "Fields";
                group.Save();
            }
            foreach (FJ.JournalColumn column in journal.JournalColumnCollection.UnfilteredRows)
            {
                if (group.FilterFieldCollection.UnfilteredRows.Cast<IRow>().Any(f => Equals(f.FieldByName("Name").FieldValue, column.Name)))
                    continue;
                IRow field = group.FilterFieldCollection.NewRow();
                field.FieldByName("Sequence").FieldValue = column.sequence;
                field.FieldByName("Name").FieldValue = column.Name;
                field.FieldByName("Caption").FieldValue = column.Caption;
                field.Save();
            }
            filter.Manager.DocumentSave(filter);
        }
    }
}
