/*
 * A Windows Forms row editor that shows one FDCodeSampleCode row as three field controls
 * (Sequence, Name, TheCode) on a docked panel. Init first builds a layout helper, which the
 * properties-file overrides read, and then hands off to the base class. The base class then drives
 * the ControlCollection* overrides: Init wires each control to its row field, SetValues loads
 * values into the controls, ChangeValues writes edits back, Validate checks them, and Clear
 * detaches and disposes them. The FieldControls dictionary links these steps, since Init fills it
 * and Clear empties it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDCodeSample;

using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;


namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
	public class FDCodeSampleCodeRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{
		/// <summary>
		/// Panel that hosts the three field controls and is returned through PanelMain.
		/// </summary>
		private System.Windows.Forms.Panel FDCodeSampleRowPanelMain;
    /// <summary>
    /// Editor for FIELD_Sequence; GetFieldControl returns it for the name "Sequence".
    /// </summary>
    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
    public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
    public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheCode;

		/// <summary>
		/// Parameterless constructor for the designer; with a null manager the constructor below
		/// skips localization.
		/// </summary>
		public FDCodeSampleCodeRowControl() : this((IGUIObjectManager)null)
		{
		}

    protected string prop_extra_prefix = String.Empty;            // префикс для файла свойств

        private System.ComponentModel.IContainer components = null;

		public FDCodeSampleCodeRowControl(IGUIObjectManager manager) : base(manager)
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

      // Localization runs only at runtime and only when a manager was given, so the designer and
      // the parameterless constructor leave the designer captions untouched.
      if (!DesignMode)
      {
        if (manager != null)
        {
          this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }
      }
		}

    public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection,  IDocumentControl documentControl, bool readOnly )
    {
      // A null rowToEdit means a new row, so language and layout path come from the parent
      // collection's document, which must then be non-null.
      if (rowToEdit == null) // либо созд.нов либо редакт.существ.
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDCodeSampleCode", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
      }
      else
      {
        layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "FDCodeSampleCode", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
      }
      // The layout helper is set before base.Init, because propertiesFileName and
      // propertiesFullFileName read layoutHelper_ and would fail with a null reference before Init
      // has run.
      base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
    }
		
    public void setPropertiesPrefix(string prefix) // устанавливает необходимый префикс для файла свойств
    {
      this.prop_extra_prefix = prefix;
    }

    /// <summary>
    /// Settings and layout file names come from the layout helper built in Init for the
    /// "FDCodeSampleCode" row-control layout.
    /// </summary>
    protected override string propertiesFileName
    {
      get{ return layoutHelper_.GetSettingsFileName(); }
    }

    protected override string propertiesFullFileName
    {
      get{ return layoutHelper_.FileName; }
    }

		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Row is cast with 'as', so a row of another type gives null here and a
			// NullReferenceException on the field access.
			fieldControlSequence.FieldValue = (Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode).FIELD_Sequence;  
			// Each control also receives the document type mode and struct name before
			// base.ControlCollectionSetValues runs.
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName=this.DocumentStructName;
			fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode).FIELD_Name;  
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName=this.DocumentStructName;
			fieldControlTheCode.FieldValue = (Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode).FIELD_TheCode;  
			fieldControlTheCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlTheCode.DocumentStructName=this.DocumentStructName;
			base.ControlCollectionSetValues(Row);
		}

    public override IFieldControl GetFieldControl(string fieldName)
    {
      IFieldControl ctl = null;
      // Matching is exact and case-sensitive; any other name, including null, falls through and
      // the method returns null.
      switch (fieldName)
      {
        case "Sequence" :
          ctl = fieldControlSequence;
          break;
        case "Name" :
          ctl = fieldControlName;
          break;
        case "TheCode" :
          ctl = fieldControlTheCode;
          break;
      }
      return ctl;
    }
		
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Pushes each control's current value back into its own field of the row, in the same
			// order as SetValues, before the base class does its own work.
			fieldControlSequence.ChangeField((Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode).FIELD_Sequence , Row);
			fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode).FIELD_Name , Row);
			fieldControlTheCode.ChangeField((Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCode).FIELD_TheCode , Row);
			base.ControlCollectionChangeValues(Row);
		}
		
		protected override void ControlCollectionInit()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeRowControl));
			string fieldCaptionToolTip=string.Empty;
			string fieldEditToolTip=string.Empty;
			// Direct cast, so a row of another type throws InvalidCastException here rather than
			// later.
			FDCodeSampleCode codeRow = (FDCodeSampleCode)Row;
			// ResourceManager.GetString returns null when a key is missing, so a control may
			// receive null tooltips.
			fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // Each field goes through the same steps: clear XmlValue, set the parent, ControlInit
            // with the field's nullability and caption, hook the change and error events, register
            // in FieldControls under the field name, then subscribe it to the document control.
            fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = (IRowControl)this;
			fieldControlSequence.ControlInit(GUIManager, Row, codeRow.FIELD_Sequence, ReadOnly, Manager, codeRow.FIELD_Sequence.AllowDBNull, codeRow.FIELD_Sequence.Caption,  this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError+=new EventHandler(fieldControl_OnSetError);
			// FieldControls is keyed by the field's Name, the same dictionary that
			// doControlCollectionClear walks.
			this.FieldControls.Add(codeRow.FIELD_Sequence.Name, fieldControlSequence);

            // Subscription happens only when a document control was given to Init; otherwise the
            // control works without it.
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlSequence, codeRow.FIELD_Sequence);

			fieldCaptionToolTip = resources.GetString("fieldControlName.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = (IRowControl)this;
			fieldControlName.ControlInit(GUIManager, Row, codeRow.FIELD_Name, ReadOnly, Manager, codeRow.FIELD_Name.AllowDBNull, codeRow.FIELD_Name.Caption,  this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlName.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(codeRow.FIELD_Name.Name, fieldControlName);

            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, codeRow.FIELD_Name);

			fieldCaptionToolTip = resources.GetString("fieldControlTheCode.FieldCaptionToolTip");
			fieldEditToolTip = resources.GetString("fieldControlTheCode.FieldEditToolTip");
            fieldControlTheCode.XmlValue = "";
			fieldControlTheCode.ParentControl = (IRowControl)this;
			fieldControlTheCode.ControlInit(GUIManager, Row, codeRow.FIELD_TheCode, ReadOnly, Manager, codeRow.FIELD_TheCode.AllowDBNull, codeRow.FIELD_TheCode.Caption,  this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
			fieldControlTheCode.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
			fieldControlTheCode.OnSetError+=new EventHandler(fieldControl_OnSetError);
			this.FieldControls.Add(codeRow.FIELD_TheCode.Name, fieldControlTheCode);

            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTheCode, codeRow.FIELD_TheCode);
			base.ControlCollectionInit();
		}
		
		protected override bool doControlCollectionClear()
		{
			bool result=true;
			
			try
			{
				// For each registered control, the OnDataChanged handler is removed, the control
				// is taken off the panel and disposed. Removing a new delegate with the same
				// target and method detaches the handler added in ControlCollectionInit.
				foreach (DictionaryEntry fieldControlEntry in FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl=(BELLERIA.GUI.Win.Fields.FieldControlBase)fieldControlEntry.Value;
					ctl.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					FDCodeSampleRowPanelMain.Controls.Remove(ctl);			//  Dispose() вызывается при панели тоже 
					ctl.Dispose();
				}
				FieldControls.Clear();
			}
			catch{result=false;}
			
			return result;
		}
	
		protected override bool ControlCollectionValidate()
		{
			bool result=true;
			// The && short-circuits: if Sequence fails, ValidateFieldValue is never called for
			// Name or TheCode, so only the first invalid control is checked.
			result=result && fieldControlSequence.ValidateFieldValue();
			result=result && fieldControlName.ValidateFieldValue();
			result=result && fieldControlTheCode.ValidateFieldValue();

			// Runs whether validation passed or not, before the combined result is returned.
			AfterControlCollectionValidate();

			return result;
		}
		
		/// <summary>
		/// Wired to the panel's Enter event in InitializeComponent; on focus it tells the parent
		/// control that this row is the active item.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			if (this.DesignMode)
				return;
			
			// сообщаем о себе родительскому контролу
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override System.Windows.Forms.Panel PanelMain
		{
			get{return FDCodeSampleRowPanelMain;}
		}
		
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base class localizes first, then this control sets the row's summary template
			// and gives each field control this class's resource set before localizing it.
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeRowControl));
			if (Row!=null)
				Row.SummaryTemplate=resources.GetString("SummaryTemplate");

			// Null checks allow this to run when a field control has not been created.
			if (fieldControlSequence!=null)
			{
				fieldControlSequence.InterfaceResourceSet=resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlName!=null)
			{
				fieldControlName.InterfaceResourceSet=resources;
				fieldControlName.Localize(localizeParameters);
			}
			if (fieldControlTheCode!=null)
			{
				fieldControlTheCode.InterfaceResourceSet=resources;
				fieldControlTheCode.Localize(localizeParameters);
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the components container; the base class handles the
			// rest in both cases.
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
            this.FDCodeSampleRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlTheCode = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.FDCodeSampleRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDCodeSampleRowPanelMain
            // 
            this.FDCodeSampleRowPanelMain.AutoScroll = true;
            this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDCodeSampleRowPanelMain.Controls.Add(this.fieldControlTheCode);
            this.FDCodeSampleRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDCodeSampleRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDCodeSampleRowPanelMain.Name = "FDCodeSampleRowPanelMain";
            this.FDCodeSampleRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDCodeSampleRowPanelMain.TabIndex = 0;
            this.FDCodeSampleRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlTheCode
            // 
            this.fieldControlTheCode.AllowNull = true;
            this.fieldControlTheCode.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
            this.fieldControlTheCode.IsFieldReadOnly = false;
            this.fieldControlTheCode.Location = new System.Drawing.Point(20, 120);
            this.fieldControlTheCode.Name = "fieldControlTheCode";
            this.fieldControlTheCode.Row = null;
            this.fieldControlTheCode.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheCode.TabIndex = 1;
            this.fieldControlTheCode.Value = null;
            // 
            // FDCodeSampleCodeRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDCodeSampleRowPanelMain);
            this.Name = "FDCodeSampleCodeRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDCodeSampleRowPanelMain, 0);
            this.FDCodeSampleRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Маркеры для включения дополнительного кода
	
		protected  override void AfterInit_CustomCode()
		{
			
					} 

		protected  override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
		{
			
					} 

			protected override void AfterControlCollectionValidate_CustomCode()
		{
			
		}
			
		protected override void AfterFormDesign_CustomCode() //Для формирования оформления формы в конце
		{
						
		}
		
		protected override void AfterSetButtons_CustomCode() //Для получения доступа к экранным кнопкам в конце функции набора кнопок
		{
						
		}	
			
		protected override void AfterDelete_CustomCode() //Удаление
		{
						
		} 	
	
		protected override void AfterEdit_CustomCode() //Редактирование
		{
						
		} 
		
		protected override void AfterSelection_CustomCode() //Выделение записи
		{
						
		} 

		protected override void BeforeEdit_CustomCode() //Перед редактированием
		{
						
		} 
#endregion


	}
}
