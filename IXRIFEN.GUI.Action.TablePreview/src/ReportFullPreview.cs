/*
 * Opens the full report preview dialog for the current document as a document-level action.
 * RunAction keeps the document locked while the modal dialog is open and releases the lock only
 * after the form has been disposed.
 */
using System;
using System.Drawing;

using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Actions;

using IXRIFEN.BLL;
using Res = IXRIFEN.Resources.IXRIFEN.GUI.Action.TablePreview.Resource;

namespace IXRIFEN.GUI.Action.TablePreview
{
    /// <summary>
    /// Работа с предпросмотром оперативного отчета
    /// </summary>
    class ReportFullPreview : BELLERIA.GUI.Win.Actions.GUIDocumentActionBase.GUIDocumentActionBase
    {
        public override string Caption
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Action.TablePreview.Resource.CaptionFull; }
        }

        public override string Name
        {
            get { return IXRIFEN.Resources.IXRIFEN.GUI.Action.TablePreview.Resource.Name; }
        }

        public override Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTablePreview.ToBitmap();
        }

        /// <summary>
        /// Runs only for PRIVONEX documents.
        /// </summary>
        public override void RunAction()
        {
            if (document_ == null)
                return;
            if (document_.TypeName != "PRIVONEX")
                return;

            IXRIFEN.GUI.Helper.FormReportPreview ReportPreview = new IXRIFEN.GUI.Helper.FormReportPreview();
            ReportPreview.DocumentControl = documentControl_;
            // The action instance is the lock owner, and UnLock below is called with the same
            // instance, so the two calls must stay paired.
            document_.FDDisposable.Lock(this);
            ReportPreview.SelectMode = false;
            // Casting through object with 'as' gives null instead of throwing when the document is
            // not a PRIVONEX Document.
            ReportPreview.Init(manager_, guimanager_, (object)document_ as BELLERIA.BLL.Objects.PRIVONEX.Document);
            // ShowDialog is modal, so nothing below runs until the user closes the preview.
            ReportPreview.ShowDialog();
            ReportPreview.Dispose();
            ReportPreview = null;
            GC.Collect();

            document_.FDDisposable.UnLock(this);
            CloseEvent_ = false;
        }
    }
}
