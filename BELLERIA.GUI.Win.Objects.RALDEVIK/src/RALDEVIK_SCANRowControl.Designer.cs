using System;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	public class RALDEVIK_SCANRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
	private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
	public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
	public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBy;
	public BELLERIA.GUI.Win.Fields.FieldControlImage fieldControlTheImage;
	public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;

		public RALDEVIK_SCANRowControl() : this(null)
		{
		}

		protected string prop_extra_prefix = String.Empty;
		private System.ComponentModel.IContainer components = null;

		public RALDEVIK_SCANRowControl(IGUIObjectManager manager) : base(manager)
		{
		InitializeComponent();
				if(!DesignMode && manager != null)
				{
					Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
	    }
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
		   if (rowToEdit == null)
		   {
			  layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_SCAN", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
		   }
		   else
		   {
			  layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_SCAN", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
		   }
		   
		   base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(String prefix)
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
		      return layoutHelper_.FileName;
		   }
		}

		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_SCAN).FIELD_CreatedDT;
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;
			fieldControlCreatedBy.FieldValue = (Row as RALDEVIK_SCAN).FIELD_CreatedBy;
			fieldControlCreatedBy.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedBy.DocumentStructName = DocumentStructName;
			fieldControlTheImage.FieldValue = (Row as RALDEVIK_SCAN).FIELD_TheImage;
			fieldControlTheImage.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheImage.DocumentStructName = DocumentStructName;
			fieldControlTheNote.FieldValue = (Row as RALDEVIK_SCAN).FIELD_TheNote;
			fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheNote.DocumentStructName = DocumentStructName;
		base.ControlCollectionSetValues(Row);
		}

		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl ctl = null;

			switch(fieldName)
			{
				case "CreatedDT":
					ctl = fieldControlCreatedDT;
					break;
				case "CreatedBy":
					ctl = fieldControlCreatedBy;
					break;
				case "TheImage":
					ctl = fieldControlTheImage;
					break;
				case "TheNote":
					ctl = fieldControlTheNote;
					break;
			}
			return ctl;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlCreatedDT.ChangeField((Row as RALDEVIK_SCAN).FIELD_CreatedDT, Row);
			fieldControlCreatedBy.ChangeField((Row as RALDEVIK_SCAN).FIELD_CreatedBy, Row);
			fieldControlTheImage.ChangeField((Row as RALDEVIK_SCAN).FIELD_TheImage, Row);
			fieldControlTheNote.ChangeField((Row as RALDEVIK_SCAN).FIELD_TheNote, Row);
		base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			   System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_SCANRowControl));
			   string caption = String.Empty;
			   string fieldCaptionToolTip = String.Empty;
			   string fieldEditToolTip = String.Empty;
			   
			   // fieldControlCreatedDT
			   fieldCaptionToolTip = resources.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			   fieldEditToolTip = resources.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.XmlValue = "";
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(GUIManager, Row, ((RALDEVIK_SCAN)Row).FIELD_CreatedDT, ReadOnly, Manager, ((RALDEVIK_SCAN)Row).FIELD_CreatedDT.AllowDBNull, ((RALDEVIK_SCAN)Row).FIELD_CreatedDT.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_SCAN)Row).FIELD_CreatedDT.Name, fieldControlCreatedDT);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, ((RALDEVIK_SCAN)Row).FIELD_CreatedDT);
			fieldControlCreatedDT.IsFieldReadOnly = true;
			   
			   // fieldControlCreatedBy
			   fieldCaptionToolTip = resources.GetString("fieldControlCreatedBy.FieldCaptionToolTip");
			   fieldEditToolTip = resources.GetString("fieldControlCreatedBy.FieldEditToolTip");
			fieldControlCreatedBy.XmlValue = "";
			fieldControlCreatedBy.ParentControl = this;
			fieldControlCreatedBy.ControlInit(GUIManager, Row, ((RALDEVIK_SCAN)Row).FIELD_CreatedBy, ReadOnly, Manager, ((RALDEVIK_SCAN)Row).FIELD_CreatedBy.AllowDBNull, ((RALDEVIK_SCAN)Row).FIELD_CreatedBy.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlCreatedBy.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedBy.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_SCAN)Row).FIELD_CreatedBy.Name, fieldControlCreatedBy);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlCreatedBy, ((RALDEVIK_SCAN)Row).FIELD_CreatedBy);
			fieldControlCreatedBy.IsFieldReadOnly = true;
			   
			   // fieldControlTheImage
			   fieldCaptionToolTip = resources.GetString("fieldControlTheImage.FieldCaptionToolTip");
			   fieldEditToolTip = resources.GetString("fieldControlTheImage.FieldEditToolTip");
			fieldControlTheImage.XmlValue = "";
			fieldControlTheImage.ParentControl = this;
			fieldControlTheImage.ControlInit(GUIManager, Row, ((RALDEVIK_SCAN)Row).FIELD_TheImage, ReadOnly, Manager, ((RALDEVIK_SCAN)Row).FIELD_TheImage.AllowDBNull, ((RALDEVIK_SCAN)Row).FIELD_TheImage.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlTheImage.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheImage.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_SCAN)Row).FIELD_TheImage.Name, fieldControlTheImage);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheImage, ((RALDEVIK_SCAN)Row).FIELD_TheImage);

			   
			   // fieldControlTheNote
			   fieldCaptionToolTip = resources.GetString("fieldControlTheNote.FieldCaptionToolTip");
			   fieldEditToolTip = resources.GetString("fieldControlTheNote.FieldEditToolTip");
			fieldControlTheNote.XmlValue = "";
			fieldControlTheNote.ParentControl = this;
			fieldControlTheNote.ControlInit(GUIManager, Row, ((RALDEVIK_SCAN)Row).FIELD_TheNote, ReadOnly, Manager, ((RALDEVIK_SCAN)Row).FIELD_TheNote.AllowDBNull, ((RALDEVIK_SCAN)Row).FIELD_TheNote.Caption, toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlTheNote.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheNote.OnSetError += new System.EventHandler(fieldControl_OnSetError);
			FieldControls.Add(((RALDEVIK_SCAN)Row).FIELD_TheNote.Name, fieldControlTheNote);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlTheNote, ((RALDEVIK_SCAN)Row).FIELD_TheNote);

		   base.ControlCollectionInit();
		}

		protected override bool doControlCollectionClear()
		{
			bool res = true;

			try
			{
				foreach(System.Collections.DictionaryEntry ctl in FieldControls)
				{
					FieldControlBase fc = (FieldControlBase)ctl.Value;
					fc.OnDataChanged -=  new FieldEventHandler(ctl_OnDataChanged);
					RALDEVIKRowPanelMain.Controls.Remove(fc);
					fc.Dispose();
				}
				FieldControls.Clear();
			}
			catch
			{
				res = false;	
			}
			
			return res;
		}

		protected override bool ControlCollectionValidate()
		{
			   bool result = true;
			   result = result && fieldControlCreatedDT.ValidateFieldValue();
			   result = result && fieldControlCreatedBy.ValidateFieldValue();
			   result = result && fieldControlTheImage.ValidateFieldValue();
			   result = result && fieldControlTheNote.ValidateFieldValue();
		AfterControlCollectionValidate();
			   return result;
		}

		private void panelMain_Enter(object sender, System.EventArgs e)
		{
		if(DesignMode) return;
    	Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
        get
        {
          return this.RALDEVIKRowPanelMain;
        }
	    }

	protected override void doLocalize(LocalizeParameters localizeParameters)
	{
	  base.doLocalize(localizeParameters);
	  System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(RALDEVIK_SCANRowControl));
	  if(Row!=null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				if (fieldControlCreatedDT != null)
         {
				fieldControlCreatedDT.InterfaceResourceSet = resources;
				fieldControlCreatedDT.Localize(localizeParameters);
			}
				if (fieldControlCreatedBy != null)
         {
				fieldControlCreatedBy.InterfaceResourceSet = resources;
				fieldControlCreatedBy.Localize(localizeParameters);
			}
				if (fieldControlTheImage != null)
         {
				fieldControlTheImage.InterfaceResourceSet = resources;
				fieldControlTheImage.Localize(localizeParameters);
			}
				if (fieldControlTheNote != null)
         {
				fieldControlTheNote.InterfaceResourceSet = resources;
				fieldControlTheNote.Localize(localizeParameters);
			}
    }

	#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
         this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBy = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheImage = new BELLERIA.GUI.Win.Fields.FieldControlImage(this.GUIObjectManager);
			this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.RALDEVIKRowPanelMain.SuspendLayout();
            this.SuspendLayout();
			// 
			// RALDEVIKRowPanelMain 
			// 
            this.RALDEVIKRowPanelMain.AutoScroll = true;
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBy);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheImage);
            this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheNote);
            this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
            this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.RALDEVIKRowPanelMain.TabIndex = 0;
            this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlCreatedDT
			// 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 20);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 1;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlCreatedBy
			// 
			this.fieldControlCreatedBy.AllowNull = true;
			this.fieldControlCreatedBy.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBy.IsFieldReadOnly = false;
			this.fieldControlCreatedBy.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedBy.Name = "fieldControlCreatedBy";
			this.fieldControlCreatedBy.Row = null;
			this.fieldControlCreatedBy.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedBy.TabIndex = 1;
			this.fieldControlCreatedBy.Value = null;
			// 
			// fieldControlTheImage
			// 
			this.fieldControlTheImage.AllowNull = true;
			this.fieldControlTheImage.FieldCaption = SystemUtils.StringFromBase64String("0KHQutCw0L0=");
			this.fieldControlTheImage.IsFieldReadOnly = false;
			this.fieldControlTheImage.Location = new System.Drawing.Point(20, 120);
			this.fieldControlTheImage.Name = "fieldControlTheImage";
			this.fieldControlTheImage.Row = null;
			this.fieldControlTheImage.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheImage.TabIndex = 1;
			this.fieldControlTheImage.Value = null;
			// 
			// fieldControlTheNote
			// 
			this.fieldControlTheNote.AllowNull = true;
			this.fieldControlTheNote.FieldCaption = SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
			this.fieldControlTheNote.IsFieldReadOnly = false;
			this.fieldControlTheNote.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheNote.Name = "fieldControlTheNote";
			this.fieldControlTheNote.Row = null;
			this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheNote.TabIndex = 1;
			this.fieldControlTheNote.Value = null;
			// 
            // RALDEVIK_SCANRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
            this.Name = "RALDEVIK_SCANRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
            this.RALDEVIKRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
		}
			#endregion Component Designer generated code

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
