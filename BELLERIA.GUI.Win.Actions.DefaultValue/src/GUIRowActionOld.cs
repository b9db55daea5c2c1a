/*
 * Older IGUIRowAction implementation that opens a OneFieldValue form for a FIELD row and relays
 * that form's OK and Cancel as its own events. Init stores the managers and the row; a null row
 * makes RunAction prompt the user for one. DialogStyle chooses between a modal form, which
 * RunAction disposes itself, and a modeless form, which the event handlers dispose. Close shuts a
 * modeless form that is still open.
 */
using System;
using System.Text;

namespace BELLERIA.GUI.Win.Actions.DefaultValue
{
	public class GUIRowActionOld: BELLERIA.GUI.Win.IGUIRowAction
	{
		#region Variables
		protected BELLERIA.GUI.Win.IGUIManager guimanager_ = null;

		protected BELLERIA.BLL.IDocumentManager manager_ = null;

		protected bool readonly_ = false;

		protected bool inited = false;

		protected string typeName_ = "FIELD";

		/// <summary>
		/// Set when Init receives no row; RunAction then asks the user to pick one each time it
		/// runs.
		/// </summary>
		protected bool row_self_getted = false;
		protected BELLERIA.BLL.Document.IRow row_ = null;

		protected OneFieldValue ffvalue = null;
		protected bool dialogStyle_ = false;
		protected bool closeEvent_ = false;
		#endregion

		#region Constructor
		public GUIRowActionOld()
		{
		}
		#endregion

		#region Properties
		public virtual bool CloseEvent
		{
			get { return closeEvent_; }
		}

		public bool IsActivate(BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.IRowControl rowControl)
		{
			// Always true, so this action is offered for any row.
			return true;
		}

		public BELLERIA.GUI.Win.IGUIManager GUIManager
		{
			get { return guimanager_; }
		}

		public BELLERIA.BLL.IDocumentManager Manager
		{
			get { return manager_; }
		}

		public bool ReadOnly
		{
			get { return readonly_; }
		}
		#endregion

		#region Init
		public void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IRow row)
		{
			Init(guiManager, manager, row, false);
		}

		public void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IRow row, bool ReadOnly)
		{
			row_ = row;
			if (row == null)
				row_self_getted = true;

			manager_ = manager;

			guimanager_ = guiManager;

			readonly_ = ReadOnly;

			// A missing manager raises OnCancel at once, but the arguments are still stored.
			if (manager_ == null || guiManager == null)
			{
				if (OnCancel != null)
					OnCancel(this, new EventArgs());
			}
		}

		public void Init(BELLERIA.GUI.Win.IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, BELLERIA.BLL.Document.IRow row, BELLERIA.GUI.Win.IRowControl row_control, bool ReadOnly)
		{
			Init(guiManager, manager, row, ReadOnly);
		}

		#endregion

		#region RunAction
		public void RunAction()
		{
			if (row_self_getted)
			{
				row_ = null;
				BELLERIA.BLL.Document.IRowInfo rowInfo = guimanager_.ShowRowReferenceDialog("OBJECTTYPE", "FIELD");
				if (rowInfo != null)
				{
					if (rowInfo.ID != Guid.Empty)
						row_ = manager_.GetRow(rowInfo.ID, rowInfo.TypeName, rowInfo.DocumentID, rowInfo.DocumentTypeName);
				}
			}

			if (row_ == null)
				return;

			// A new form is created on each run and initialised as editable.
			ffvalue = new OneFieldValue();
			ffvalue.Init(guimanager_, manager_, row_, false);
			ffvalue.OnCancel += new EventHandler(fvbuilder_OnCancel);
			ffvalue.OnOK += new EventHandler(fvbuilder_OnOK);

			try
			{
				// In modal mode ShowDialog blocks, and the form is disposed and released right
				// after it returns.
				if (dialogStyle_)
				{
					ffvalue.ShowDialog();
					ffvalue.Dispose();
					ffvalue = null;
				}
				else
					ffvalue.Show();
			}

			catch (Exception e)
			{
				// Errors while showing the form are only reported in a message box. In modal mode,
				// OnOK is still raised afterwards.
				System.Windows.Forms.MessageBox.Show(e.Message);
			}
			if (dialogStyle_)
				if (OnOK != null)
					OnOK(this, new EventArgs());

		}

		private void fvbuilder_OnOK(object sender, EventArgs e)
		{
			// Only the modeless path relays OK here, because the modal path raises OnOK from
			// RunAction, so it is not raised twice.
			if (!dialogStyle_)
			{
				if (OnOK != null)
					OnOK(this, new EventArgs());
				ffvalue.Dispose();
				ffvalue = null;
			}
		}

		private void fvbuilder_OnCancel(object sender, EventArgs e)
		{
			// Cancel is always relayed; disposal happens here only in modeless mode, because
			// RunAction disposes the modal form.
			if (OnCancel != null)
				OnCancel(this, new EventArgs());

			if (!dialogStyle_)
			{
				ffvalue.Dispose();
				ffvalue = null;
			}
		}
		#endregion

		#region Close
		public void Close()
		{
			// Does nothing after a modal run, because ffvalue is already null by then.
			if (ffvalue != null)
			{
				ffvalue.Close();
				ffvalue = null;
			}
		}
		#endregion

		#region IGUIRowAction Members

		public event EventHandler OnOK;

		public event EventHandler OnCancel;

		public bool Initialized
		{
			get { return inited; }
		}

		public System.Drawing.Image GetIcon()
		{
			return BELLERIA.Common.IconExManager.DefaultValueScriptBuilder_Image;
		}

		public string Name
		{
			get { return BELLERIA.Common.ResourceManager.Actions_DefaultValue_ResourceManager.GetString("APP_NAME"); }
		}

		public string Caption
		{
			get { return BELLERIA.Common.ResourceManager.Actions_DefaultValue_ResourceManager.GetString("ACTION_CAPTION"); }
		}

		public bool DialogStyle
		{
			get { return dialogStyle_; }
			set { dialogStyle_ = value; }
		}

		public bool SelfCreate
		{
			get { return false; }
		}

		public bool CancelEvent
		{
			get { return false; }
		}

		public System.Windows.Forms.ToolStripItem AddToolStripButton(System.Windows.Forms.ToolStrip menu)
		{
			// The item shows only the icon, with Name as its text and Caption as its tooltip.
			System.Windows.Forms.ToolStripItem menuItem = menu.Items.Add(this.Name, GetIcon());
			menuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			menuItem.ToolTipText = this.Caption;

			return menuItem;
		}

		#endregion
	}
}
