/*
 * Provides a WinForms editing card for one FDRolesWorkPlaceActivity row. It shows the
 * Accessibility field in an enum field control and the EntryPointRef field in a row-reference
 * field control, both inside one docked panel. The base class drives the lifecycle. Init builds
 * the LayoutHelper behind the settings file names. ControlCollectionInit binds each control to its
 * row field and to the handlers and subscriber. ControlCollectionSetValues and
 * ControlCollectionChangeValues push the row's fields into the controls, and
 * ControlCollectionValidate checks both. doControlCollectionClear unhooks and disposes the
 * controls, and doLocalize reapplies resources to the row summary and to each control.
 */
namespace BELLERIA.GUI.Win.Objects.FDRoles
	{
		//Раздел кода с блокировкой (protect) - удалять запрещается
		#region ХЭШИ

		#endregion
		
		
		using BELLERIA.BLL.Common;
		using BELLERIA.BLL.Document;
		using BELLERIA.BLL.Objects.FDRoles;
		using BELLERIA.Common;
		using BELLERIA.GUI.GUIEvents;
		using BELLERIA.GUI.Win.Common;
		using BELLERIA.GUI.Win.Fields;
		using BELLERIA.Resources;
		using System;
		using System.ComponentModel;
		using System.Collections;
		
		
		
		using System.Windows.Forms;

		public class FDRolesWorkPlaceActivityRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
		{
           /// <summary>
           /// Passes a null manager, so the other constructor builds the child controls but skips
           /// localization.
           /// </summary>
           public FDRolesWorkPlaceActivityRowControl()
            : this(null)
            {
            
            }
    
			/// <summary>
			/// Holds the value stored by setPropertiesPrefix and stays empty until that method is
			/// called.
			/// </summary>
			protected string prop_extra_prefix = string.Empty;

			public FDRolesWorkPlaceActivityRowControl(IGUIObjectManager manager)
			: base(manager)
			{
				// Must come first, because Localize below reaches into the field controls that
				// InitializeComponent creates.
				InitializeComponent();
				
				
				// Localization runs only at run time with a manager present, and it uses the
				// application's current culture.
				if (!DesignMode)
				{
				    if (manager != null)
				    {
				        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
				    }
				}



				
				
				
				
				
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region xform: CustomCode


				#endregion
			} // public FDRolesWorkPlaceActivityRowControl(IGUIObjectManager manager)...



//костыль потому что надо переделать шаблон карточки
public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
{if(rowToEdit ==null)
{
//layout_ot_rowcollection
layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesWorkPlaceActivity", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
//layout_ot_row
}
else
{  layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDRolesWorkPlaceActivity", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
}
    
//костыль потому что не знаю как передать рядку дополнительные параметры с выводом его на карточку ексешена
base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
}

//функции для добавления префикса на эл-ты содержащие рули
public void setPropertiesPrefix(string prefix)
{
    // Overwrites any earlier prefix.
    this.prop_extra_prefix = prefix;
}



			/// <summary>
			/// Reads layoutHelper_, which Init creates from the row's language and layouts path, or
			/// from the parent collection's document when the row is null.
			/// </summary>
			protected override string propertiesFileName
			{get{return layoutHelper_.GetSettingsFileName();}}

			protected override string propertiesFullFileName
			{get{return layoutHelper_.FileName;}}
		    
			/// <summary>
			/// Row must be an FDRolesWorkPlaceActivity: for any other type the as-cast gives null
			/// and the field access throws.
			/// </summary>
			protected override void ControlCollectionSetValues(IRow Row)
			{
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region InitData: CustomCode

				#endregion
				
				
               fieldControlAccessibility.FieldValue = (Row as FDRolesWorkPlaceActivity).FIELD_Accessibility;
				// The card's document mode and structure name are copied to each control right
				// after its value is set.
				fieldControlAccessibility.DocumentTypeMode = DocumentTypeMode;
				fieldControlAccessibility.DocumentStructName = DocumentStructName;
				
				
      
               fieldControlEntryPointRef.FieldValue = (Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef;
				fieldControlEntryPointRef.DocumentTypeMode = DocumentTypeMode;
				fieldControlEntryPointRef.DocumentStructName = DocumentStructName;
				// Runs only after both controls hold the row's values.
				base.ControlCollectionSetValues(Row);
			    
			} // ControlCollectionSetValues()...
			
			/// <summary>
			/// Maps a field name, matched case-sensitively, to its control; any other name,
			/// including null, returns null.
			/// </summary>
			public override IFieldControl GetFieldControl(string fieldName)
			{
				IFieldControl fieldControl = null;

                switch (fieldName)
                {
                    case "Accessibility": fieldControl = this.fieldControlAccessibility; break;
                    case "EntryPointRef": fieldControl = this.fieldControlEntryPointRef; break;
				}

				return fieldControl;
			} // public override IFieldControl GetFieldControl(string fieldName)...

			
			/// <summary>
			/// Unlike ControlCollectionSetValues, this passes the row itself to each control and
			/// leaves the document mode and structure name as they are.
			/// </summary>
			protected override void ControlCollectionChangeValues(IRow Row)
			{
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region InitData: CustomCode

				#endregion



               fieldControlAccessibility.ChangeField((Row as FDRolesWorkPlaceActivity).FIELD_Accessibility, Row);
               fieldControlEntryPointRef.ChangeField((Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef, Row);
				base.ControlCollectionChangeValues(Row);
			} // public override void ControlCollectionChangeValues()...

             /// <summary>
             /// Repeats one sequence for each field: load the tooltips, clear XmlValue, set the
             /// parent, call ControlInit with the field's nullability and caption, hook the events,
             /// register the control, and subscribe it to the document.
             /// </summary>
             protected override void ControlCollectionInit()
			{
				System.ComponentModel.ComponentResourceManager resources =
					new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceActivityRowControl));

				string fieldBallColTitle = string.Empty;
				string fieldBallColToolTip = string.Empty;
				string editClearBtnToolTip = string.Empty;
				
				// Both tooltip strings come from this type's resources, under keys that are
				// prefixed with the control's name.
				fieldBallColToolTip = resources.GetString("fieldControlAccessibility.FieldCaptionToolTip");
				editClearBtnToolTip = resources.GetString("fieldControlAccessibility.FieldEditToolTip");
				

                fieldControlAccessibility.XmlValue = "";
				fieldControlAccessibility.ParentControl = this;
				fieldControlAccessibility.ControlInit(GUIManager, Row, (Row as FDRolesWorkPlaceActivity).FIELD_Accessibility, ReadOnly, Manager,
					(Row as FDRolesWorkPlaceActivity).FIELD_Accessibility.AllowDBNull,
					(Row as FDRolesWorkPlaceActivity).FIELD_Accessibility.Caption,
					this.toolTip1, fieldBallColToolTip, editClearBtnToolTip);
				
				
                fieldControlAccessibility.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
				fieldControlAccessibility.OnSetError += new System.EventHandler(fieldControl_OnSetError);
				// Registering under the field's Name is how doControlCollectionClear finds the
				// control later.
				FieldControls.Add((Row as FDRolesWorkPlaceActivity).FIELD_Accessibility.Name, fieldControlAccessibility);
				
				// Subscription happens only when a document control is attached, and the cast
				// requires that control to implement IObjectUISubscriber.
				if (documentControl_ != null)
					((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlAccessibility, (Row as FDRolesWorkPlaceActivity).FIELD_Accessibility);
				
				fieldBallColToolTip = resources.GetString("fieldControlEntryPointRef.FieldCaptionToolTip");
				editClearBtnToolTip = resources.GetString("fieldControlEntryPointRef.FieldEditToolTip");
				

                fieldControlEntryPointRef.XmlValue = "";
				fieldControlEntryPointRef.ParentControl = this;
				fieldControlEntryPointRef.ControlInit(GUIManager, Row, (Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef, ReadOnly, Manager,
					(Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef.AllowDBNull,
					(Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef.Caption,
					this.toolTip1, fieldBallColToolTip, editClearBtnToolTip);
				
				
                fieldControlEntryPointRef.OnDataChanged +=new FieldEventHandler(ctl_OnDataChanged);
				fieldControlEntryPointRef.OnSetError += new System.EventHandler(fieldControl_OnSetError);
				FieldControls.Add((Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef.Name, fieldControlEntryPointRef);
				
				if (documentControl_ != null)
					((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlEntryPointRef, (Row as FDRolesWorkPlaceActivity).FIELD_EntryPointRef);
				
				// The base step runs after both controls are registered in FieldControls.
				base.ControlCollectionInit();
				
				
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region InitLayout: CustomCode
				#endregion
			} // ControlCollectionInit()...

			/// <summary>
			/// Returns false if any step throws; in that case the controls already processed stay
			/// disposed and FieldControls is not cleared.
			/// </summary>
			protected override bool doControlCollectionClear()
			{
				bool res = true;
				try
				{
					foreach (DictionaryEntry dictionaryEntry in FieldControls)
					{
						FieldControlBase fieldControl = (FieldControlBase)dictionaryEntry.Value;
						// A new delegate instance removes the earlier handler because delegates
						// compare equal by target and method.
						fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
						FDRolesRowPanelMain.Controls.Remove(fieldControl);
						fieldControl.Dispose();
					}
					FieldControls.Clear();
				}
				catch
				{
					res = false;
				}
				return res;
			} // doControlCollectionClear()...

			protected override bool ControlCollectionValidate()
			{
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region ValidateData
				bool res = true;
				// The && short-circuits, so a failing Accessibility check means EntryPointRef is
				// never validated.
				res = res && fieldControlAccessibility.ValidateFieldValue();
				res = res && fieldControlEntryPointRef.ValidateFieldValue();
				#endregion

				// This call runs whatever the validation result is.
				AfterControlCollectionValidate(); //Не удалять!
				
				return res;
			} // ControlCollectionValidate()...


			private void panelMain_Enter(object sender, System.EventArgs e)
			{
				if (DesignMode)
				{ return; }
				
				// Entering the panel selects this card as the active IRowControl item; nothing is
				// raised in design mode.
				Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
			}
            
			/// <summary>
			/// Returns the panel that holds the field controls, the same one
			/// doControlCollectionClear removes them from.
			/// </summary>
			protected override Panel PanelMain
			{
				get{ return FDRolesRowPanelMain;}
			}
 
			
			protected override void doLocalize(LocalizeParameters localizeParameters)
			{
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region Localization
				base.doLocalize(localizeParameters);
				// Base localization runs first, and then this type's resources set the row's
				// summary template and each control's resource set.
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRolesWorkPlaceActivityRowControl));
				// Each null check lets the method run when the row or the controls are absent.
				if (Row != null)
					Row.SummaryTemplate = resources.GetString("SummaryTemplate");
				if (fieldControlAccessibility != null)
				{
					fieldControlAccessibility.InterfaceResourceSet = resources;
					fieldControlAccessibility.Localize(localizeParameters);
				}
				if (fieldControlEntryPointRef != null)
				{
					fieldControlEntryPointRef.InterfaceResourceSet = resources;
					fieldControlEntryPointRef.Localize(localizeParameters);
				}
				#endregion
			} // doLocalize()...
			
			

			/// <summary>
			/// The designer container is disposed only on an explicit dispose, before the base
			/// class cleans up.
			/// </summary>
			protected override void Dispose(bool disposing)
			{
		
		
				//Раздел кода с блокировкой (protect) - удалять запрещается
				#region V7Dispose
				if (disposing && components != null)
				{
					components.Dispose();
				}
				#endregion
				base.Dispose(disposing);
			}
			
	/// <summary>
	/// The two field controls are public, and ControlCollectionInit registers them in FieldControls
	/// under their field names.
	/// </summary>
	private System.Windows.Forms.Panel FDRolesRowPanelMain; public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlAccessibility; public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlEntryPointRef;
			
			private System.ComponentModel.IContainer components = null;
			#region Windows SelfForm generated code

			/// <summary>
			/// The panel fills the card and stacks the two 450x50 controls at y=20 and y=70; layout
			/// is suspended while the children are added.
			/// </summary>
			private void InitializeComponent()
			{
				this.FDRolesRowPanelMain = new System.Windows.Forms.Panel();
				this.fieldControlAccessibility = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
				this.fieldControlEntryPointRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
				this.FDRolesRowPanelMain.SuspendLayout();
				this.SuspendLayout();
				// 
				// FDRolesRowPanelMain
				// 
				this.FDRolesRowPanelMain.AutoScroll = true;
				this.FDRolesRowPanelMain.Controls.Add(this.fieldControlAccessibility);
				this.FDRolesRowPanelMain.Controls.Add(this.fieldControlEntryPointRef);
				this.FDRolesRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.FDRolesRowPanelMain.Location = new System.Drawing.Point(0, 0);
				this.FDRolesRowPanelMain.Name = "FDRolesRowPanelMain";
				this.FDRolesRowPanelMain.Size = new System.Drawing.Size(734, 320);
				this.FDRolesRowPanelMain.TabIndex = 0;
				this.FDRolesRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
				// 
				// fieldControlAccessibility
				// 
				this.fieldControlAccessibility.AllowNull = true;
				this.fieldControlAccessibility.FieldCaption = SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3QvtGB0YLRjA==");
				this.fieldControlAccessibility.IsFieldReadOnly = false;
				this.fieldControlAccessibility.Location = new System.Drawing.Point(20, 20);
				this.fieldControlAccessibility.Name = "fieldControlAccessibility";
				this.fieldControlAccessibility.Row = null;
				this.fieldControlAccessibility.Size = new System.Drawing.Size(450, 50);
				this.fieldControlAccessibility.TabIndex = 1;
				this.fieldControlAccessibility.Value = null;
				// 
				// fieldControlEntryPointRef
				// 
				this.fieldControlEntryPointRef.AllowNull = true;
				this.fieldControlEntryPointRef.FieldCaption = SystemUtils.StringFromBase64String("0JzQtdC90Y4g0JDQoNCc");
				this.fieldControlEntryPointRef.IsFieldReadOnly = false;
				this.fieldControlEntryPointRef.Location = new System.Drawing.Point(20, 70);
				this.fieldControlEntryPointRef.Name = "fieldControlEntryPointRef";
				this.fieldControlEntryPointRef.Row = null;
				this.fieldControlEntryPointRef.Size = new System.Drawing.Size(450, 50);
				this.fieldControlEntryPointRef.TabIndex = 1;
				this.fieldControlEntryPointRef.Value = null;
				// 
				// FDRolesWorkPlaceActivityRowControl
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.Controls.Add(this.FDRolesRowPanelMain);
				this.Name = "FDRolesWorkPlaceActivityRowControl";
				this.Size = new System.Drawing.Size(734, 320);
				this.Controls.SetChildIndex(this.FDRolesRowPanelMain, 0);
				this.FDRolesRowPanelMain.ResumeLayout(false);
				this.ResumeLayout(false);
			}
			#endregion

			
			
			//Раздел кода с блокировкой (protect) - удалять запрещается
			#region Constructors
			
			#endregion
			
			#region Partial method listing
			
			//Раздел кода с блокировкой (protect) - удалять запрещается
			#region Partial_Methods
			protected override void AfterInit_CustomCode() { }
			/// <summary>
			/// The customization hooks are empty overrides, so the base class's calls to them add
			/// nothing for this card.
			/// </summary>
			protected override void BeforeClose_CustomCode(CancelEventArgs args) { }
			protected override void AfterControlCollectionValidate_CustomCode() { }
			protected override void AfterFormDesign_CustomCode() { }
			protected override void AfterSetButtons_CustomCode() { }
			protected override void AfterDelete_CustomCode() { }
			protected override void AfterEdit_CustomCode() { }
			protected override void AfterSelection_CustomCode() { }
			protected override void BeforeEdit_CustomCode() { }
			#endregion
			#endregion
		}
	} //namespace BELLERIA.GUI.Win.Objects.FDRoles...
