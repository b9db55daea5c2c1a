/*
 * Offers an action that opens a `TableReaderWizard` for one row and can appear as an icon-only
 * toolbar button. `Init` stores the managers, the row and the read-only flag, and raises
 * `OnCancel` when either manager is null. `RunAction` then shows the wizard modally with the
 * stored row. When `DialogStyle` is true, `RunAction` raises `OnOK` after the wizard closes;
 * `fvbuilder_OnOK` raises it only when `DialogStyle` is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;

using IXRIFEN.Resources.IXRIFEN;

namespace TelleMex
{

    public class ExcelHelper : IGUIRowAction
    {
        #region IGUIRowAction Members
        protected IRow row_ = null;

		public bool CloseEvent
		{
			get { return closeEvent_; }
		}

        public bool IsActivate(IRow row_in, IRowControl rowControl_in)
        {            
            // Returns true for any row and control, so the action's availability never depends on
            // row state.
            return true;
        }
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                return guimanager_;
            }
        }
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }
        public bool ReadOnly
        {
            get
            {
                return readonly_;
            }
        }
        public void Init
        (
            IGUIManager guiManager,
            IDocumentManager manager,
            IRow row,
            IRowControl row_control,
            bool ReadOnly
        )
        {
        	row_ = row;
        	// A null row is accepted and stored as is; it only sets `row_self_getted`.
        	if (row == null) row_self_getted = true;
        
            manager_ = manager;
            guimanager_ = guiManager;
            readonly_ = ReadOnly;
            
            // The fields are already assigned before this check, so a listener handling `OnCancel`
            // still sees the stored values; with no subscribers nothing is raised.
            if (manager_ == null || guiManager == null)
            {
                if(OnCancel != null)
                    OnCancel(this, new System.EventArgs());
            }
        }
        public void RunAction()
        {

            TableReaderWizard wizard = new TableReaderWizard();
            wizard.row = row_;
            // `ShowDialog` blocks until the wizard closes, so any `OnOK` below fires only
            // afterwards, and its dialog result is not checked.
            wizard.ShowDialog();

            if (dialogStyle_)
                if (OnOK != null)
                            OnOK(this, new System.EventArgs());
        }
        private void fvbuilder_OnOK(object sender, System.EventArgs e) {

			// Raises `OnOK` only outside dialog style, the opposite case to `RunAction`, so the
			// two paths never both raise it for the same flag value.
			if (!dialogStyle_) 

			{

	            if( OnOK!=null)

		            OnOK(this, new System.EventArgs());

        	}

		}



        private void fvbuilder_OnCancel(object sender, System.EventArgs e) {

            if( OnCancel!=null)

	            OnCancel(this, new System.EventArgs());

		}

        
        /// <summary>
        /// Does nothing, since the wizard is a local in `RunAction` and nothing else is held open.
        /// </summary>
        public void Close()
        {
        }
        public event EventHandler OnOK;
        public event EventHandler OnCancel;
        public bool Initialized
        {
            get
            {
                return inited;
            }            
        }
        public System.Drawing.Image GetIcon()
        {
            return IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTLoadDefinitionExcel.ToBitmap();
        }
        public string Name
        {
            get
            {
                // `Name` and `Caption` return the same text; `AddToolStripButton` uses `Name` as
                // the item text and `Caption` as its tooltip.
                return "Чтение таблицы из Excel";
            }
        }

        public string Caption
        {
            get
            {
                return "Чтение таблицы из Excel";
            }
        }
        public bool DialogStyle
        {
            get
            {
                return dialogStyle_;
            }
            set
            {
                dialogStyle_ = value;
            }
        }

        public bool SelfCreate
        {
            get
            {
                return false;
            }
        }

        public bool CancelEvent
        {
            get
            {
                return false;
            }
        }

        public ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            ToolStripItem item_ = menu.Items.Add(Name, GetIcon());
            // Image-only display hides the `Name` text on the button, so the label is seen only
            // through the tooltip.
            item_.DisplayStyle = ToolStripItemDisplayStyle.Image;
            item_.ToolTipText = Caption;
            return item_;
        }
        #endregion
        protected IGUIManager guimanager_ = null;
        protected IDocumentManager manager_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected string typeName_ = "FIELD";
        protected bool row_self_getted = false;
        protected bool dialogStyle_ = false;
		protected bool closeEvent_ = false;
    }
}
