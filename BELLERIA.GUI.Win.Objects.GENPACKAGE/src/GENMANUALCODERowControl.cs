/*
 * Edits one GENMANUALCODE row through three field controls for its Name, the_Alias and Code
 * fields. Init first builds a layout helper from the row, or from the parent collection's document
 * when no row is given, and then hands over to the base class; both properties-file names come
 * from that helper. ControlCollectionInit binds each field control to its row field, hooks its
 * change and error events, and registers it in FieldControls under the field's name. When a
 * document control exists, it also subscribes the field control there. Setting values, changing
 * rows and validating all pass over the same three controls in the same order, and
 * doControlCollectionClear unhooks and disposes whatever FieldControls holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GENPACKAGE;
using BELLERIA.GUI.Common;

namespace BELLERIA.GUI.Win.Objects.GENPACKAGE
{
	/// <summary>
	/// Row editor for one GENMANUALCODE entry: three field controls (Name, the_Alias, Code)
	/// inside one docked panel, which PanelMain returns to the base class.
	/// </summary>
	public class GENMANUALCODERowControl: PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Passes a null manager, so the other constructor skips localization.
		/// </summary>
		public GENMANUALCODERowControl() : this(null)
		{
		}

		protected string prop_extra_prefix = string.Empty;

		private System.Windows.Forms.Panel GENPACKAGERowPanelMain;
		public  BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlName ;
		public  BELLERIA.GUI.Win.Fields.FieldControlString  fieldControlthe_Alias ;
		public  BELLERIA.GUI.Win.Fields.FieldControlMemo  fieldControlCode ;

		private System.ComponentModel.IContainer components = null;

		public GENMANUALCODERowControl(IGUIObjectManager manager):
			base(manager)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Localization runs only at run time with a manager; the designer and the
			// parameterless constructor get the unlocalized layout.
			if (DesignMode == false && manager != null)
			{
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {        
            // A null row takes the language and layout path from the parent collection's document,
            // which must then not be null; otherwise the row's own language and manager are used.
            if (rowToEdit==null)
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "GENMANUALCODE", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "GENMANUALCODE", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            
            // layoutHelper_ is set before base.Init; propertiesFileName and propertiesFullFileName
            // dereference it and throw if read before Init has run.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        public void setPropertiesPrefix(string prefix)
        {	
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return  layoutHelper_.FileName;
            }
        }

		/// <summary>
		/// Row must be a GENMANUALCODE; otherwise the "as" cast yields null and the first field
		/// access throws.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			 fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name;
			 // Each field control gets its value plus this editor's document type mode and struct
			 // name; the base call follows once all three are set.
			 fieldControlName.DocumentTypeMode = this.DocumentTypeMode;
			 fieldControlName.DocumentStructName = this.DocumentStructName;
			 fieldControlthe_Alias.FieldValue = (Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias;
			 fieldControlthe_Alias.DocumentTypeMode = this.DocumentTypeMode;
			 fieldControlthe_Alias.DocumentStructName = this.DocumentStructName;
			 fieldControlCode.FieldValue = (Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code;
			 fieldControlCode.DocumentTypeMode = this.DocumentTypeMode;
			 fieldControlCode.DocumentStructName = this.DocumentStructName;
			base.ControlCollectionSetValues(Row);

		}

		/// <summary>
		/// Maps a field name to its control by exact, case-sensitive match: "Code" gives the memo
		/// control, while "code" or any other name gives null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			 BELLERIA.GUI.Win.Fields.IFieldControl result = null;
			
			switch(fieldName)
			{
			   case "Name":
				   result = fieldControlName;
				   break;
			   case "the_Alias":
				   result = fieldControlthe_Alias;
				   break;
			   case "Code":
				   result = fieldControlCode;
				   break;
			   default:
				   break;
			}

			return result;
		}

		/// <summary>
		/// Rebinds the existing controls to another row's fields without recreating them; the same
		/// cast rule applies as in ControlCollectionSetValues.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			 fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name, Row);
			 fieldControlthe_Alias.ChangeField((Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias, Row);
			 fieldControlCode.ChangeField((Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code, Row);
			base.ControlCollectionChangeValues(Row);
		}
		
		protected override void ControlCollectionInit()
		{
			// For each field: read both tooltips from this type's resources (GetString gives null
			// for a missing key), clear XmlValue, set the parent, and initialize with the field's
			// null rule and caption. Then hook the change and error events, register the control,
			// and subscribe it to the document control if there is one.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODERowControl));
			string setting;
			string fieldCaptionToolTip=string.Empty;
			string fieldEditToolTip=string.Empty;
            
			fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlName.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError+=new EventHandler(fieldControl_OnSetError);
			// Keyed by the field's own Name; IDictionary.Add rejects a key already present, so a
			// second pass needs doControlCollectionClear first.
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name.Name, fieldControlName);
			// Without a document control the field is still registered in FieldControls but not
			// subscribed.
			if(documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlName, (Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Name);

			fieldCaptionToolTip = resources.GetString("fieldControlthe_Alias.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlthe_Alias.FieldEditToolTip");
			fieldControlthe_Alias.XmlValue = "";
			fieldControlthe_Alias.ParentControl = this;
			fieldControlthe_Alias.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlthe_Alias.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlthe_Alias.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias.Name, fieldControlthe_Alias);
			if(documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlthe_Alias, (Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_the_Alias);

			fieldCaptionToolTip = resources.GetString("fieldControlCode.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlCode.FieldEditToolTip");
			fieldControlCode.XmlValue = "";
			fieldControlCode.ParentControl = this;
			fieldControlCode.ControlInit(GUIManager, this.Row, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code, this.ReadOnly, this.Manager, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code.AllowDBNull, (this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code.Caption,toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCode.OnDataChanged+=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlCode.OnSetError+=new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((this.Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code.Name, fieldControlCode);
			if(documentControl_!= null) documentControl_.SubScribe_Field(Row, fieldControlCode, (Row as BELLERIA.BLL.Objects.GENPACKAGE.GENMANUALCODE).FIELD_Code);


			// The base runs only after all three controls are in FieldControls.
			base.ControlCollectionInit();
            
		}
		
		/// <summary>
		/// Returns false if any step throws; the loop then stops, leaving later controls undisposed
		/// and FieldControls not cleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ResultValue=true;
			try
			{
				foreach (DictionaryEntry pair in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)pair.Value;
					fieldControl.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					this.GENPACKAGERowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
                FieldControls.Clear();
			}
			catch
			{
				ResultValue=false;
			}
			return ResultValue;
		}

		/// <summary>
		/// &amp;&amp; short-circuits, so fields after the first failure are not validated: if Name
		/// fails, the_Alias and Code are never checked.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool Result=true;
			Result=Result&&fieldControlName.ValidateFieldValue();
			Result=Result&&fieldControlthe_Alias.ValidateFieldValue();
			Result=Result&&fieldControlCode.ValidateFieldValue();

			// Runs whatever the validation result.
			AfterControlCollectionValidate();
			return Result;
		}

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// This is to avoid excutation of this handler in the designer
			if (DesignMode == true) return;

			// Entering the panel reports this editor as the active item, typed as IRowControl.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
		}

		/// <summary>
		/// The single panel holding all field controls; doControlCollectionClear removes the
		/// disposed controls from this same panel.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return GENPACKAGERowPanelMain;
			}
		}

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localizes first; then the row's summary template and each existing field
			// control take this type's resources and the same parameters.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GENMANUALCODERowControl));
			// The summary template is set only when a row is bound.
			if(Row!=null)Row.SummaryTemplate=resources.GetString("SummaryTemplate");

			if(fieldControlName!=null)
			{
				fieldControlName.InterfaceResourceSet=resources;
				fieldControlName.Localize(localizeParameters);
			}
			if(fieldControlthe_Alias!=null)
			{
				fieldControlthe_Alias.InterfaceResourceSet=resources;
				fieldControlthe_Alias.Localize(localizeParameters);
			}
			if(fieldControlCode!=null)
			{
				fieldControlCode.InterfaceResourceSet=resources;
				fieldControlCode.Localize(localizeParameters);
			}
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GENPACKAGERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlthe_Alias = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.GENPACKAGERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// GENPACKAGERowPanelMain
			// 
			this.GENPACKAGERowPanelMain.AutoScroll = true;
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlName);
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlthe_Alias);
            this.GENPACKAGERowPanelMain.Controls.Add(this.fieldControlCode);
			this.GENPACKAGERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GENPACKAGERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.GENPACKAGERowPanelMain.Name = "GENPACKAGERowPanelMain";
			this.GENPACKAGERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.GENPACKAGERowPanelMain.TabIndex = 0;
			this.GENPACKAGERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			this.fieldControlName.Value = null;
			// 
			// fieldControlthe_Alias
			// 
			this.fieldControlthe_Alias.AllowNull = true;
			this.fieldControlthe_Alias.IsFieldReadOnly = false;
			this.fieldControlthe_Alias.Location = new System.Drawing.Point(20, 70);
            this.fieldControlthe_Alias.Name = "fieldControlthe_Alias";
			this.fieldControlthe_Alias.Row = null;
			this.fieldControlthe_Alias.Size = new System.Drawing.Size(450, 50);
			this.fieldControlthe_Alias.TabIndex = 1;
			this.fieldControlthe_Alias.Value = null;
			// 
			// fieldControlCode
			// 
			this.fieldControlCode.AllowNull = true;
			this.fieldControlCode.IsFieldReadOnly = false;
			this.fieldControlCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCode.Name = "fieldControlCode";
			this.fieldControlCode.Row = null;
			this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCode.TabIndex = 1;
			this.fieldControlCode.Value = null;
			// 
			// 
			// 
			// GENMANUALCODERowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GENPACKAGERowPanelMain);
			this.Name = "GENMANUALCODERowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.GENPACKAGERowPanelMain, 0);
			this.GENPACKAGERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// This and the following _CustomCode overrides have empty bodies, so these hooks add no
		/// behaviour for GENMANUALCODE rows.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{

		}

		protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{

		}

		protected override void AfterControlCollectionValidate_CustomCode()
		{

		}

		protected override void AfterFormDesign_CustomCode() 
		{ 

		}

		protected override void AfterSetButtons_CustomCode()
		{
		
		}

		protected override void AfterDelete_CustomCode()
		{
		
		}

		protected override void AfterEdit_CustomCode()
		{
		
		}

		protected override void AfterSelection_CustomCode()
		{
		
		}
		protected override void BeforeEdit_CustomCode()
		{
		
		}
	}
}
