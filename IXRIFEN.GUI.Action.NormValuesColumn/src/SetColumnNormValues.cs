/*
 * A grid action that rebuilds the norm rules for one report header. It asks the user in turn for
 * three things: a report table from the template referenced by the owning document, a header of
 * that table, and a norms dictionary entry. If the user dismisses any dialog, the action returns
 * without changes. It then removes every rule pointing at the chosen header and creates one active
 * rule per table row, each linking the table, header, row and dictionary entry. A wait cursor
 * shows while this runs.
 */
namespace IXRIFEN.GUI.Action.NormValuesColumn
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using BELLERIA.BLL;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using SelroTro = BELLERIA.BLL.Objects.SELROTRO;
    using BrareLor = BELLERIA.BLL.Objects.BRARELOR;
    using PrivoNex = BELLERIA.BLL.Objects.PRIVONEX;
    using StatResource = IXRIFEN.Resources.IXRIFEN.GUI.Action.NormValuesColumn.Resource;

    #endregion

    public class SetColumnNormValues : BELLERIA.GUI.Win.Actions.GUIRowCollectionActionBase.GUIRowCollectionActionBase
    {
        protected override string getCaption => StatResource.Caption;

        protected override string getName => StatResource.Name;

        protected override Image getLocalIcon => IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTNormativeSet.ToBitmap();

        /// <summary>
        /// Returns at once unless the bound collection has type name "BRARELOR_NORM", which keeps
        /// the cast below valid.
        /// </summary>
        protected override void doRunAction()
        {
            //получить выбранный вариант расчета
            if ((rowCollection_ == null) || (rowCollection_.TypeName != "BRARELOR_NORM"))
                return;

            var normRules = ((BrareLor.BRARELOR_NORMCollection)rowCollection_);

            //выбрать таблицу
            PrivoNex.LORRANIA_REPORT_TABLE repTab = null;
            // Tables are filtered to the report template document of the first entry in the
            // document's BRARELOR collection, so that collection must not be empty.
            IRowInfo ROWINFO = guiManager_.ShowRowReferenceDialog("PRIVONEX", "LORRANIA_REPORT_TABLE",
                FilterHelper.CreateSimpleFilter("DocumentID", FDFilter_operand.equal,
                (normRules.Document as BrareLor.Document).BRARELORCollection[0].FIELD_ReportTemplate.DocumentID));

            if (ROWINFO == null)
                return;

            repTab = (PrivoNex.LORRANIA_REPORT_TABLE)base.Manager.GetRow(
                 ROWINFO.ID
                 , ROWINFO.TypeName
                 , ROWINFO.DocumentID
                 , ROWINFO.DocumentTypeName
                 , true);
            if (repTab == null)
                return;

            //выбрать заголовок
            PrivoNex.LORRANIA_REPORT_TABLE_HEADER repHead = null;
            ROWINFO = null;
            // Filtering on the parent row ID offers only headers that belong to the table just
            // chosen.
            ROWINFO = guiManager_.ShowRowReferenceDialog("PRIVONEX", "LORRANIA_REPORT_TABLE_HEADER",
                FilterHelper.CreateSimpleFilter("Row_ParentRowID", FDFilter_operand.equal,
                repTab.ID));

            if (ROWINFO == null)
                return;

            repHead = (PrivoNex.LORRANIA_REPORT_TABLE_HEADER)base.Manager.GetRow(
                 ROWINFO.ID
                 , ROWINFO.TypeName
                 , ROWINFO.DocumentID
                 , ROWINFO.DocumentTypeName
                 , true);
            if (repHead == null)
                return;

            //выбрать нормативы
            SelroTro.SELROTRO normDict = null;
            ROWINFO = null;

            ROWINFO = guiManager_.ShowRowReferenceDialog("SELROTRO", "SELROTRO");
            if (ROWINFO == null)
                return;

            normDict = (SelroTro.SELROTRO)base.Manager.GetRow(
                 ROWINFO.ID
                 , ROWINFO.TypeName
                 , ROWINFO.DocumentID
                 , ROWINFO.DocumentTypeName
                 , true);

            // объекты для удалениЯ
            List<IRow> DeleteObject = new List<IRow>();
            // The current cursor is kept so it can be put back once the rules have been rebuilt.
            Cursor currCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;


            // UnfilteredRows also reaches rules hidden by the grid's current filter. Matches are
            // gathered first and removed in a second loop, because removing from the collection
            // while enumerating it would break the enumeration.
            foreach (BrareLor.BRARELOR_NORM saveRow in normRules.UnfilteredRows)
            {
                if (saveRow.FIELD_HeaderRef.RowID == repHead.ID)
                    DeleteObject.Add(saveRow);
            }
            foreach (IRow row in DeleteObject)
            {
                normRules.Remove(row);
            }

            // One rule is created per table row, so a table with 5 rows gets 5 new rules for the
            // chosen header.
            foreach (PrivoNex.LORRANIA_REPORT_TABLE_ROW row in repTab.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
            {
                BrareLor.BRARELOR_NORM newRow = normRules.NewRow();

                newRow.IsActive = BrareLor.enumBoolean.Yes;
                newRow.TableRef = repTab;
                newRow.HeaderRef = repHead;
                newRow.RowRef = row;
                newRow.TheNormaRef = normDict;
                // Each new rule is saved as soon as its references are set.
                newRow.Save();

            }


            // Puts back the cursor captured before the wait cursor was shown.
            Cursor.Current = currCursor;
        }
    }
}
