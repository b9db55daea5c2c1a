/*
 * Binds one SELROTRO_PERIOD row's five fields (Sequence, TheInterval, TheNote, LowValue and
 * HighValue) to the matching field controls on a panel, on top of PieceRowControlBase. Init builds
 * a LayoutHelper from either the row or its parent collection's document, then hands control to
 * the base Init. ControlCollectionInit wires each control to its row field, tooltips, change and
 * error events, the FieldControls dictionary and, when one is present, the document control's
 * subscription. The other Row methods point the same controls at a row's fields or validate them
 * in a fixed order, doControlCollectionClear tears them down, and doLocalize reapplies resource
 * strings. Every method that takes a Row casts it to SELROTRO_PERIOD, so it must be given a row of
 * that type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Common;
using C = BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using F = BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
	using System.ComponentModel;

	//
	// Classe SELROTRO_PERIODRowControl é um controle de linha, que pode ser
	//   associado com inúmeros tipos de documentos, que possuam esta linha, sem
	//   qualquer alteração.
	//
	/// <summary>
	/// Description of SELROTRO_PERIODRowControl.
	/// </summary>
	public partial class SELROTRO_PERIODRowControl : PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// The settings file name comes from the LayoutHelper that Init assigns to layoutHelper_,
		/// so this only reflects this row control after Init has run.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return this.layoutHelper_.GetSettingsFileName();
			}
		}
		/// <summary>
		/// Full path of the layout file, read from the same LayoutHelper as propertiesFileName and
		/// therefore also dependent on Init having run first.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return this.layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Starts empty and is replaced only through setPropertiesPrefix.
		/// </summary>
		protected String prop_extra_prefix = String.Empty;
		
		/// <summary>
		/// Construtor da classe.
		/// Inicializa o controle.
		/// </summary>
		public SELROTRO_PERIODRowControl() : this(null)
		{
		}
		
		/// <summary>
		/// Construtor da classe.
		/// Inicializa o controle.
		/// </summary>
		public SELROTRO_PERIODRowControl(IGUIObjectManager manager) : base(manager)
		{
			//
			// Necessário para o suporte do Windows.Forms Designer
			//
			InitializeComponent();
			// Localization runs only at run time with a real manager. Designer instances and the
			// parameterless constructor, which passes null, skip it and keep the captions set in
			// InitializeComponent.
			if (!DesignMode && manager != null)
			{
				// Uses the application's current culture, so the captions follow whatever culture
				// is active when the control is constructed.
				Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}
		
		
		/// <summary>
		/// The layout helper is assigned before base.Init is called, so anything the base does
		/// during Init that reads propertiesFileName or propertiesFullFileName already sees this
		/// row type's layout.
		/// </summary>
		public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, 
		                          IRow rowToEdit, 
		                          BELLERIA.BLL.Document.IRowCollection parentRowCollection, 
		                          BELLERIA.GUI.Win.IDocumentControl documentControl, 
		                          bool readOnly)
		{
			// With no row to edit, the language and layouts path come from the parent collection's
			// document, so parentRowCollection and its Document must be non-null in this case.
			if (rowToEdit == null)
			{
				 this.layoutHelper_ = 
						new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
						                 "SELROTRO_PERIOD", 
						                 String.Empty, 
						                 parentRowCollection.Document.Language, 
						                 parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				 // An existing row supplies its own language and its manager's layouts path, and
				 // parentRowCollection is not consulted here.
				 this.layoutHelper_ = 
						new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, 
						                 "SELROTRO_PERIOD", 
						                 String.Empty, 
						                 rowToEdit.Language, 
						                 rowToEdit.Manager.SessionInfo.PathLayouts);
			}
				
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		/// <summary>
		/// Overwrites the prefix with no checks, so null or an empty string is stored as given.
		/// </summary>
		public void setPropertiesPrefix(String prefix)
		{
			prop_extra_prefix = prefix;
		}
		
		/// <summary>
		/// Faz o mapeamento dos controles do formulário para os campos da classe.
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionSetValues(IRow Row) 
		{
		    ((FieldControlBase) this.fieldControlSequence).FieldValue = ((SELROTRO_PERIOD) Row).FIELD_Sequence;
		    // After each control gets its field value, it also receives this control's
		    // DocumentTypeMode and DocumentStructName; the same three steps repeat for all five
		    // fields.
		    this.fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
		    this.fieldControlSequence.DocumentStructName = DocumentStructName;
		    ((FieldControlBase) this.fieldControlTheInterval).FieldValue = ((SELROTRO_PERIOD) Row).FIELD_TheInterval;
		    this.fieldControlTheInterval.DocumentTypeMode = DocumentTypeMode;
		    this.fieldControlTheInterval.DocumentStructName = DocumentStructName;
		    ((FieldControlBase) this.fieldControlTheNote).FieldValue = ((SELROTRO_PERIOD) Row).FIELD_TheNote;
		    this.fieldControlTheNote.DocumentTypeMode = DocumentTypeMode;
		    this.fieldControlTheNote.DocumentStructName = DocumentStructName;
		    ((FieldControlBase) this.fieldControlLowValue).FieldValue = ((SELROTRO_PERIOD) Row).FIELD_LowValue;
		    this.fieldControlLowValue.DocumentTypeMode = DocumentTypeMode;
		    this.fieldControlLowValue.DocumentStructName = DocumentStructName;
		    ((FieldControlBase) this.fieldControlHighValue).FieldValue = ((SELROTRO_PERIOD) Row).FIELD_HighValue;
		    this.fieldControlHighValue.DocumentTypeMode = DocumentTypeMode;
		    this.fieldControlHighValue.DocumentStructName = DocumentStructName;
		    
			// The base call comes only after all five controls have been pointed at the new row's
			// fields.
			base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// Maps the fixed field names to their controls with a case-sensitive switch. For example,
		/// "LowValue" returns fieldControlLowValue, while "lowvalue", an unknown name or null
		/// matches no case and returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
		    IFieldControl rt = null;
		    switch (fieldName)
		    {
	            case "Sequence": rt = this.fieldControlSequence; break;
	            case "TheInterval": rt = this.fieldControlTheInterval; break;
	            case "TheNote": rt = this.fieldControlTheNote; break;
	            case "LowValue": rt = this.fieldControlLowValue; break;
	            case "HighValue": rt = this.fieldControlHighValue; break;
	        }

	        return rt;
		}

		/// <summary>
		/// Faz o mapeamento dos campos da classe para os controles do formulário.
		/// </summary>
		/// <param name="Row"></param>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
		    ((FieldControlBase) this.fieldControlSequence).ChangeField(((SELROTRO_PERIOD) Row).FIELD_Sequence, Row);
		    ((FieldControlBase) this.fieldControlTheInterval).ChangeField(((SELROTRO_PERIOD) Row).FIELD_TheInterval, Row);
		    ((FieldControlBase) this.fieldControlTheNote).ChangeField(((SELROTRO_PERIOD) Row).FIELD_TheNote, Row);
		    ((FieldControlBase) this.fieldControlLowValue).ChangeField(((SELROTRO_PERIOD) Row).FIELD_LowValue, Row);
		    ((FieldControlBase) this.fieldControlHighValue).ChangeField(((SELROTRO_PERIOD) Row).FIELD_HighValue, Row);
		    
		    // ChangeField receives both the field and the row, and the base runs after all five
		    // controls have switched.
		    base.ControlCollectionChangeValues(Row);
		}
		
		/// <summary>
		/// Faz a inicialização de uma linha.
		/// </summary>
		protected override void ControlCollectionInit()
		{
		    // A single resource manager serves the whole method and is looked up by keys of the
		    // form "<controlName>.FieldCaptionToolTip" and "<controlName>.FieldEditToolTip". A
		    // missing key yields null, which is passed on to ControlInit.
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTRO_PERIODRowControl));
			// Both tooltip variables are reused by all five blocks, and each block overwrites both
			// before use.
			string FieldCaptionToolTip = String.Empty; 
			string FieldEditToolTip = String.Empty; 
		    FieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip"); 
		    FieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip"); 
			((FieldControlBase) this.fieldControlSequence).XmlValue = "";
			((FieldControlBase) this.fieldControlSequence).ParentControl = this;
			((FieldControlBase) this.fieldControlSequence).ControlInit(this.GUIManager, Row, ((SELROTRO_PERIOD) Row).FIELD_Sequence, this.ReadOnly, this.Manager, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_Sequence).AllowDBNull, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_Sequence).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			((FieldControlBase) this.fieldControlSequence).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			((FieldControlBase) this.fieldControlSequence).OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// The dictionary key is the row field's Name rather than the control's name, and
			// doControlCollectionClear later walks this dictionary. The subscription happens only
			// when documentControl_ is set, and the cast requires it to implement
			// IObjectUISubscriber.
			this.FieldControls.Add(((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_Sequence).Name, this.fieldControlSequence);			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row, this.fieldControlSequence, ((SELROTRO_PERIOD) Row).FIELD_Sequence);
		    FieldCaptionToolTip = resources.GetString("fieldControlTheInterval.FieldCaptionToolTip"); 
		    FieldEditToolTip = resources.GetString("fieldControlTheInterval.FieldEditToolTip"); 
			((FieldControlBase) this.fieldControlTheInterval).XmlValue = "";
			((FieldControlBase) this.fieldControlTheInterval).ParentControl = this;
			((FieldControlBase) this.fieldControlTheInterval).ControlInit(this.GUIManager, Row, ((SELROTRO_PERIOD) Row).FIELD_TheInterval, this.ReadOnly, this.Manager, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_TheInterval).AllowDBNull, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_TheInterval).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			((FieldControlBase) this.fieldControlTheInterval).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			((FieldControlBase) this.fieldControlTheInterval).OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// Same steps as for Sequence: nullability and caption are passed to ControlInit from
			// the row's field, so the field's AllowDBNull and Caption decide them rather than the
			// designer settings.
			this.FieldControls.Add(((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_TheInterval).Name, this.fieldControlTheInterval);			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row, this.fieldControlTheInterval, ((SELROTRO_PERIOD) Row).FIELD_TheInterval);
		    FieldCaptionToolTip = resources.GetString("fieldControlTheNote.FieldCaptionToolTip"); 
		    FieldEditToolTip = resources.GetString("fieldControlTheNote.FieldEditToolTip"); 
			((FieldControlBase) this.fieldControlTheNote).XmlValue = "";
			((FieldControlBase) this.fieldControlTheNote).ParentControl = this;
			((FieldControlBase) this.fieldControlTheNote).ControlInit(this.GUIManager, Row, ((SELROTRO_PERIOD) Row).FIELD_TheNote, this.ReadOnly, this.Manager, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_TheNote).AllowDBNull, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_TheNote).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			((FieldControlBase) this.fieldControlTheNote).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			((FieldControlBase) this.fieldControlTheNote).OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// The memo control is registered and subscribed in the same way, with its own tooltip
			// keys.
			this.FieldControls.Add(((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_TheNote).Name, this.fieldControlTheNote);			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row, this.fieldControlTheNote, ((SELROTRO_PERIOD) Row).FIELD_TheNote);
		    FieldCaptionToolTip = resources.GetString("fieldControlLowValue.FieldCaptionToolTip"); 
		    FieldEditToolTip = resources.GetString("fieldControlLowValue.FieldEditToolTip"); 
			((FieldControlBase) this.fieldControlLowValue).XmlValue = "";
			((FieldControlBase) this.fieldControlLowValue).ParentControl = this;
			((FieldControlBase) this.fieldControlLowValue).ControlInit(this.GUIManager, Row, ((SELROTRO_PERIOD) Row).FIELD_LowValue, this.ReadOnly, this.Manager, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_LowValue).AllowDBNull, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_LowValue).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			((FieldControlBase) this.fieldControlLowValue).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			((FieldControlBase) this.fieldControlLowValue).OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// The low value control follows the same pattern, and its change events also go to
			// ctl_OnDataChanged.
			this.FieldControls.Add(((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_LowValue).Name, this.fieldControlLowValue);			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row, this.fieldControlLowValue, ((SELROTRO_PERIOD) Row).FIELD_LowValue);
		    FieldCaptionToolTip = resources.GetString("fieldControlHighValue.FieldCaptionToolTip"); 
		    FieldEditToolTip = resources.GetString("fieldControlHighValue.FieldEditToolTip"); 
			((FieldControlBase) this.fieldControlHighValue).XmlValue = "";
			((FieldControlBase) this.fieldControlHighValue).ParentControl = this;
			((FieldControlBase) this.fieldControlHighValue).ControlInit(this.GUIManager, Row, ((SELROTRO_PERIOD) Row).FIELD_HighValue, this.ReadOnly, this.Manager, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_HighValue).AllowDBNull, ((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_HighValue).Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			((FieldControlBase) this.fieldControlHighValue).OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			((FieldControlBase) this.fieldControlHighValue).OnSetError += new EventHandler(this.fieldControl_OnSetError);
			// HighValue is the fifth and last control registered, so FieldControls holds all five
			// entries once this line completes.
			this.FieldControls.Add(((F.FieldBase) ((SELROTRO_PERIOD) Row).FIELD_HighValue).Name, this.fieldControlHighValue);			if (documentControl_ != null) ((IObjectUISubscriber) documentControl_).SubScribe_Field(Row, this.fieldControlHighValue, ((SELROTRO_PERIOD) Row).FIELD_HighValue);
			// Runs after all five controls are registered, so anything the base does with
			// FieldControls sees the full set.
			base.ControlCollectionInit();
		}
		
		/// <summary>
		/// Faz a limpeza de uma linha.
		/// </summary>
		/// <returns></returns>
		protected override bool doControlCollectionClear()
		{
			// Stays true unless an exception escapes the teardown below.
			bool Result = true;
			try
			{
				// Every value in FieldControls is cast to FieldControlBase, so an entry of another
				// type would throw and end up in the catch.
				foreach (DictionaryEntry de in this.FieldControls)
				{
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = ((BELLERIA.GUI.Win.Fields.FieldControlBase) de.Value);
					// Removing with a new delegate works because delegates compare equal when
					// their target and method match.
					ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					// Each control is taken off the panel before it is disposed.
					SELROTRORowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// Cleared after the loop, because changing the dictionary while enumerating it
				// would throw.
				this.FieldControls.Clear();
			}
			catch
			{
				// Any exception is swallowed and reported only through the false result. Controls
				// handled before the failure stay removed and disposed, while FieldControls keeps
				// all its entries.
				Result = false;
			}
			return Result;
		}
		
		/// <summary>
		/// Faz a validação da entrada de campos de uma linha.
		/// </summary>
		/// <returns></returns>
		protected override bool ControlCollectionValidate()
		{
			// The && short-circuits, so validation stops at the first failure. For example, if
			// TheInterval fails, TheNote, LowValue and HighValue are never checked and no error is
			// raised on them.
			bool result = true;
		    result = result && ((FieldControlBase) this.fieldControlSequence).ValidateFieldValue();
		    result = result && ((FieldControlBase) this.fieldControlTheInterval).ValidateFieldValue();
		    result = result && ((FieldControlBase) this.fieldControlTheNote).ValidateFieldValue();
		    result = result && ((FieldControlBase) this.fieldControlLowValue).ValidateFieldValue();
		    result = result && ((FieldControlBase) this.fieldControlHighValue).ValidateFieldValue();
			// Runs whether or not validation passed, and only result decides the return value.
			this.AfterControlCollectionValidate();
			return result;
		}
		
	    /// <summary>
	    /// Hooked to the panel's Enter event in InitializeComponent, so focus arriving anywhere in
	    /// the panel marks this row control as the active item.
	    /// </summary>
	    private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Nothing is raised while the control is hosted in the designer.
			if (base.DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}		

		/// <summary>
		/// Hands the designer-built panel to the base, which is the same panel
		/// doControlCollectionClear removes controls from.
		/// </summary>
		protected override Panel PanelMain
		{
			get {return SELROTRORowPanelMain;}
		}
		
		/// <summary>
		/// The base localizes first, then the row summary template and each field control get this
		/// type's resources.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SELROTRO_PERIODRowControl));
			// SummaryTemplate is written to the row only when a row is attached, so localizing
			// before a row is set leaves it untouched.
			if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			// Each control is null-checked, then given the shared resource set before its own
			// Localize call so it can read its strings from it.
			if (this.fieldControlSequence != null)
			{
			    this.fieldControlSequence.InterfaceResourceSet = resources;
			    this.fieldControlSequence.Localize(localizeParameters);
			}
			if (this.fieldControlTheInterval != null)
			{
			    this.fieldControlTheInterval.InterfaceResourceSet = resources;
			    this.fieldControlTheInterval.Localize(localizeParameters);
			}
			if (this.fieldControlTheNote != null)
			{
			    this.fieldControlTheNote.InterfaceResourceSet = resources;
			    this.fieldControlTheNote.Localize(localizeParameters);
			}
			if (this.fieldControlLowValue != null)
			{
			    this.fieldControlLowValue.InterfaceResourceSet = resources;
			    this.fieldControlLowValue.Localize(localizeParameters);
			}
			if (this.fieldControlHighValue != null)
			{
			    this.fieldControlHighValue.InterfaceResourceSet = resources;
			    this.fieldControlHighValue.Localize(localizeParameters);
			}
		}
		
		/// <summary>
		/// Empty and does not call a base implementation, so nothing runs at this point for this
		/// row control; the same holds for the other custom-code overrides below.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED AFTER INIT
		}
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED BEFORE CLOSING
		}
		protected override void AfterControlCollectionValidate_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED AFTER COLLECTION VALIDATION
		}
		protected override void AfterFormDesign_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED WHEN THE FORM DESIGN CHANGES
		}
		protected override void AfterSetButtons_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED AFTER MODE CHANGE (READ ONLY OR WRITE ENABLED)
		}
		protected override void AfterDelete_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED AFTER DELETE
		}
		protected override void AfterEdit_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED AFTER EDIT IS CALLED
		}
		protected override void AfterSelection_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED AFTER SELECTION
		}
		protected override void BeforeEdit_CustomCode()
		{
//PLACE YOUR NON-DESIGN CUSTOM CODE BELOW TO BE EXECUTED BEFORE EDITING BEGINS
		}
	}
}
