/*
 * Row editor for a piece whose rows carry no fields. Init builds the layout helper, then hands off
 * to the base Init. The two settings-file properties read that helper, field lookups always return
 * nothing, and clearing or validating succeeds at once. Entering the main panel raises an
 * item-select event so the surrounding tab learns this editor is active.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FIELDTYPE
{
	/// <summary>
	/// Edits one row of the piece FIELDTYPEKEY, the tab's row editor (FIELDTYPEKEYControlTab). The BLL row has
	/// no fields of its own, so the editor holds none.
	/// </summary>
	public class FIELDTYPEKEYRowControl : PieceRowControlBase
	{
		private System.Windows.Forms.Panel FIELDTYPEKEYRowPanelMain;

		public FIELDTYPEKEYRowControl()
			: this(null)
		{ }

		public FIELDTYPEKEYRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The layout path and language come from the row itself, or from the parent collection's
		/// document when the row is new (null).
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no row object yet, so the language and layout path come from the
			// parent collection's document.
			if (rowToEdit == null)
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELDTYPEKEY", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FIELDTYPEKEY", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Both settings-file properties dereference layoutHelper_, so they can only be used once
		/// Init has assigned it.
		/// </summary>
		protected override string propertiesFileName
		{
			get { return this.layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			get { return this.layoutHelper_.FileName; }
		}

		/// <summary>
		/// No field names exist, so every lookup returns null and callers must expect that.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			return null;
		}

		/// <summary>
		/// FieldControls is emptied even though this editor creates none, and true reports the
		/// clear as done.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			this.FieldControls.Clear();
			return true;
		}

		/// <summary>
		/// With no fields there is nothing to check, so validation always succeeds once the
		/// after-validate hook has run.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			AfterControlCollectionValidate();
			return true;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// The event is skipped at design time. At run time, entering the panel marks this
			// editor as the active IRowControl item.
			if (this.DesignMode)
				return;
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get { return this.FIELDTYPEKEYRowPanelMain; }
		}

		private void InitializeComponent()
		{
			this.FIELDTYPEKEYRowPanelMain = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// FIELDTYPEKEYRowPanelMain
			// 
			this.FIELDTYPEKEYRowPanelMain.AutoScroll = true;
			this.FIELDTYPEKEYRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FIELDTYPEKEYRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FIELDTYPEKEYRowPanelMain.Name = "FIELDTYPEKEYRowPanelMain";
			this.FIELDTYPEKEYRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FIELDTYPEKEYRowPanelMain.TabIndex = 0;
			this.FIELDTYPEKEYRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// FIELDTYPEKEYRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FIELDTYPEKEYRowPanelMain);
			this.Name = "FIELDTYPEKEYRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FIELDTYPEKEYRowPanelMain, 0);
			this.ResumeLayout(false);
		}
	}
}
