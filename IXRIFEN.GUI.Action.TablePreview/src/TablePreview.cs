/*
 * A row action that opens the report preview dialog for a single report table row and passes that
 * table's code to the dialog. doRunAction locks the row's owning document while the modal dialog
 * is open, then disposes the form, forces a garbage collection and unlocks.
 */
using BELLERIA;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions;

using IXRIFEN.BLL;
using Res = IXRIFEN.Resources.IXRIFEN.GUI.Action.TablePreview.Resource;

namespace IXRIFEN.GUI.Action.TablePreview
{
    /// <summary>
    /// Работа с предпросмотром оперативного отчета
    /// </summary>
    public class TablePreview : GUIRowActionBase
    {
        protected override string getCaption
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Action.TablePreview.Resource.Caption; }
        }

        protected override string getName
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Action.TablePreview.Resource.Name; }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager,
            BELLERIA.BLL.Document.IRow row, IRowControl rowControl, bool ReadOnly)
        {
            base.Init(guiManager, manager, row, rowControl, ReadOnly);
        }

        protected override System.Drawing.Image getLocalIcon
        {
            get { return IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTablePreview.ToBitmap(); }
           
        }

        /// <summary>
        /// Runs only for LORRANIA_REPORT_TABLE rows. The lock is taken on the owning document, not on
        /// the row.
        /// </summary>
        protected override void doRunAction()
        {
            if (row_ == null)
                return;
            if (row_.TypeName != "LORRANIA_REPORT_TABLE")
                return;

            // The form is created before the lock is taken, but Init and ShowDialog run only while
            // the document is locked.
            IXRIFEN.GUI.Helper.FormReportPreview TablePreview = new IXRIFEN.GUI.Helper.FormReportPreview();
            row_.Document.FDDisposable.Lock(this);
            TablePreview.SelectMode = false;
            // The direct cast throws InvalidCastException if the row object is not a
            // LORRANIA_REPORT_TABLE; its DBCode goes to SelectTable.
            TablePreview.SelectTable = ((BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE)(object)row_).DBCode;
            // Init receives the whole document, not the row; 'as' gives null if it is not a
            // PRIVONEX Document.
            TablePreview.Init(documentManager_, guiManager_, (object)row_.Document as BELLERIA.BLL.Objects.PRIVONEX.Document);
            TablePreview.ShowDialog();
            TablePreview.Dispose();
            TablePreview = null;
            System.GC.Collect();

            // UnLock uses the same owner instance as Lock above and runs only after ShowDialog has
            // returned.
            row_.Document.FDDisposable.UnLock(this);
        }
    }
}
