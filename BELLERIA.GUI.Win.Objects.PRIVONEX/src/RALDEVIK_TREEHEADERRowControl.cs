/*
 * Provides a Windows Forms editing panel for one tree-header row, with seven field controls laid
 * out on one scrolling panel. Init builds the layout helper, and the settings-file properties read
 * it later. ControlCollectionInit binds each control to its row field, hooks its events, registers
 * it in FieldControls and subscribes it to the document control. ControlCollectionSetValues pushes
 * row values into the controls, ControlCollectionChangeValues writes them back, and
 * ControlCollectionValidate checks them in panel order. doControlCollectionClear walks the
 * FieldControls entries that ControlCollectionInit added and disposes those controls, so the two
 * must run as a pair.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
	/// <summary>
	/// Editing panel for one RALDEVIK_TREEHEADER row. It holds seven field controls, one per row
	/// field. VMerge and RMerge are always shown read-only.
	/// </summary>
	public class RALDEVIK_TREEHEADERRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
	{
		/// <summary>
		/// The single container for all seven field controls; PanelMain returns it and
		/// doControlCollectionClear removes controls from it.
		/// </summary>
		private System.Windows.Forms.Panel PRIVONEXRowPanelMain;
		/// <summary>
		/// The field controls are public, so outside code can reach them directly as well as
		/// through GetFieldControl.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		/// <summary>
		/// HeaderRef is the only field edited through a row-typed control; the other six use
		/// integer or string controls.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlHeaderRef;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlLowLevelCount;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlMaxLevels;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
		/// <summary>
		/// VMerge and RMerge are set read-only in ControlCollectionInit after ControlInit, so the
		/// panel-wide ReadOnly flag does not decide their editability.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlVMerge;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlRMerge;

	    /// <summary>
	    /// Parameterless constructor for the designer. It passes a null manager, so the constructor
	    /// below skips localization.
	    /// </summary>
	    public RALDEVIK_TREEHEADERRowControl():
            this(null) { }

        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix=String.Empty;

		/// <summary>
		/// InitializeComponent never assigns this, so it stays null and the null check in Dispose
		/// skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RALDEVIK_TREEHEADERRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
		{
			// InitializeComponent has to run before Localize below; otherwise doLocalize's null
			// checks would skip every field control and none would get its resource set.
			this.InitializeComponent();

			// Localization needs a manager and is pointless at design time. Row is still null
			// here, so doLocalize leaves SummaryTemplate unset until a later call.
			if (	
					(!DesignMode)	&&
					(manager != null)
				)
			{
				// The culture passed is the current thread culture from
				// Application.CurrentCulture.
				Localize(
							new BELLERIA.GUI.Win.LocalizeParameters(
								System.Windows.Forms.Application.CurrentCulture,
								false,
								true,
								false
							)
						);
			}
		}

		/// <summary>
		/// Both branches give the helper the same layout type, the type name "RALDEVIK_TREEHEADER"
		/// and an empty third argument; only the source of language and layout path differs.
		/// </summary>
		public override void Init(
			BELLERIA.GUI.Win.IGUIManager guiManager,
			IRow rowToEdit,
			IRowCollection parentRowCollection,
			IDocumentControl documentControl,
			bool readOnly
		)
		{
			// A new row has no row object yet, so language and layout path come from the parent
			// collection's document. In that case parentRowCollection must not be null.
			if (rowToEdit == null)
				layoutHelper_ =
					new BELLERIA.BLL.Common.LayoutHelper(
						BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
						"RALDEVIK_TREEHEADER",
						string.Empty,
						parentRowCollection.Document.Language,
						parentRowCollection.Document.Manager.SessionInfo.PathLayouts
					);
			else
				layoutHelper_ =
					new BELLERIA.BLL.Common.LayoutHelper(
						BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
						"RALDEVIK_TREEHEADER",
						string.Empty,
						rowToEdit.Language,
						rowToEdit.Manager.SessionInfo.PathLayouts
					);
			// layoutHelper_ must exist before base.Init runs. propertiesFileName and
			// propertiesFullFileName dereference it and throw NullReferenceException if read
			// earlier.
			base.Init (guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

        public void setPropertiesPrefix(string prefix)
        {
            // Overwrites any earlier prefix; a null argument is stored as it is.
            prop_extra_prefix=prefix;
        }

        protected override string propertiesFileName
        {
            get
            {
                // Reads the settings file name from the helper built in Init, so this is valid
                // only after Init.
                return(layoutHelper_.GetSettingsFileName());
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                // Returns the helper's full file name, which also depends on Init having run
                // first.
                return(layoutHelper_.FileName);
            }
        }

		/// <summary>
		/// Row must be a RALDEVIK_TREEHEADER. Any other type makes the "as" cast null, and the
		/// first field access throws NullReferenceException.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_Sequence;
			// DocumentTypeMode and DocumentStructName are copied from this panel into every
			// control on each call, so later changes to them reach the controls only on the next
			// call.
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;

			fieldControlHeaderRef.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef;
			fieldControlHeaderRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlHeaderRef.DocumentStructName = DocumentStructName;

			fieldControlLowLevelCount.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount;
			fieldControlLowLevelCount.DocumentTypeMode = DocumentTypeMode;
			fieldControlLowLevelCount.DocumentStructName = DocumentStructName;

			fieldControlMaxLevels.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels;
			fieldControlMaxLevels.DocumentTypeMode = DocumentTypeMode;
			fieldControlMaxLevels.DocumentStructName = DocumentStructName;

			fieldControlCaption.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_Caption;
			fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
			fieldControlCaption.DocumentStructName = DocumentStructName;

			fieldControlVMerge.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_VMerge;
			fieldControlVMerge.DocumentTypeMode = DocumentTypeMode;
			fieldControlVMerge.DocumentStructName = DocumentStructName;

			fieldControlRMerge.FieldValue=(Row as RALDEVIK_TREEHEADER).FIELD_RMerge;
			fieldControlRMerge.DocumentTypeMode = DocumentTypeMode;
			fieldControlRMerge.DocumentStructName = DocumentStructName;


			// The base class runs only after all seven controls hold the row's values.
			base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Maps a field name to its control, matching case-sensitively. An unknown name returns
        /// null rather than throwing.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null unless one of the seven cases matches.
            IFieldControl retFieldControl=null;
            // The string switch compares ordinally; for example, "VMerge" returns
            // fieldControlVMerge, while "vmerge" or "VMerge " falls to default and gives null.
            switch(fieldName)
            {

            case "Sequence":
                retFieldControl=fieldControlSequence;
                break;

            case "HeaderRef":
                retFieldControl=fieldControlHeaderRef;
                break;

            case "LowLevelCount":
                retFieldControl=fieldControlLowLevelCount;
                break;

            case "MaxLevels":
                retFieldControl=fieldControlMaxLevels;
                break;

            case "Caption":
                retFieldControl=fieldControlCaption;
                break;

            case "VMerge":
                retFieldControl=fieldControlVMerge;
                break;

            case "RMerge":
                retFieldControl=fieldControlRMerge;
                break;
            default:
                break;

            }
            return(retFieldControl);
        }

		/// <summary>
		/// Copies each control's value back into the matching row field before the base class
		/// handles the rest of the row. The same cast rule as ControlCollectionSetValues applies.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
			// Each control gets both the row field and the row itself; the writes happen in panel
			// order, from Sequence through RMerge.
			fieldControlSequence.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_Sequence,Row);
			fieldControlHeaderRef.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef,Row);
			fieldControlLowLevelCount.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount,Row);
			fieldControlMaxLevels.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels,Row);
			fieldControlCaption.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_Caption,Row);
			fieldControlVMerge.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_VMerge,Row);
			fieldControlRMerge.ChangeField((Row as RALDEVIK_TREEHEADER).FIELD_RMerge,Row);

			// The base class sees the row only after all seven fields have been written back.
			base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Repeats one sequence for every field. Tooltip strings come from resources, and a missing
		/// key gives null. The control is then initialised with the row field, and its handlers are
		/// attached. It is registered in FieldControls under the field's Name, which is the key
		/// doControlCollectionClear walks. Finally it is subscribed to the document control when
		/// one exists.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			// One resource manager for this type serves the tooltip lookups of all seven controls.
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl));
			// These empty starting values are overwritten by the first GetString calls, so no
			// control ever receives them.
			string FieldCaptionToolTipString=string.Empty;
			string FieldEditToolTipString=string.Empty;
			string FieldHistoryToolTipString=string.Empty;

			FieldCaptionToolTipString=resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlSequence.FieldEditToolTip");
			// Each control's XmlValue is reset to empty before ControlInit binds it.
			fieldControlSequence.XmlValue="";
			fieldControlSequence.ParentControl=this;
			// Nullability and caption come from the row field's AllowDBNull and Caption, not from
			// the designer values. Row must be a non-null RALDEVIK_TREEHEADER here, or the cast
			// yields null and this line throws NullReferenceException.
			fieldControlSequence.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_Sequence,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_Sequence.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_Sequence.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			// The handlers are added with += on each run, so running this method twice on the same
			// controls attaches them twice.
			fieldControlSequence.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// IDictionary.Add throws ArgumentException on a duplicate key, so calling this method
			// again without doControlCollectionClear in between fails at the first Add.
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_Sequence.Name, fieldControlSequence);
			// documentControl_ must implement IObjectUISubscriber; otherwise the cast throws
			// InvalidCastException.
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlSequence,(Row as RALDEVIK_TREEHEADER).FIELD_Sequence);

			FieldCaptionToolTipString=resources.GetString("fieldControlHeaderRef.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlHeaderRef.FieldEditToolTip");
			fieldControlHeaderRef.XmlValue="";
			fieldControlHeaderRef.ParentControl=this;
			fieldControlHeaderRef.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			fieldControlHeaderRef.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlHeaderRef.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef.Name, fieldControlHeaderRef);
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlHeaderRef,(Row as RALDEVIK_TREEHEADER).FIELD_HeaderRef);

			FieldCaptionToolTipString=resources.GetString("fieldControlLowLevelCount.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlLowLevelCount.FieldEditToolTip");
			fieldControlLowLevelCount.XmlValue="";
			fieldControlLowLevelCount.ParentControl=this;
			fieldControlLowLevelCount.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			fieldControlLowLevelCount.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlLowLevelCount.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount.Name, fieldControlLowLevelCount);
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlLowLevelCount,(Row as RALDEVIK_TREEHEADER).FIELD_LowLevelCount);

			FieldCaptionToolTipString=resources.GetString("fieldControlMaxLevels.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlMaxLevels.FieldEditToolTip");
			fieldControlMaxLevels.XmlValue="";
			fieldControlMaxLevels.ParentControl=this;
			fieldControlMaxLevels.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			fieldControlMaxLevels.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlMaxLevels.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels.Name, fieldControlMaxLevels);
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlMaxLevels,(Row as RALDEVIK_TREEHEADER).FIELD_MaxLevels);

			FieldCaptionToolTipString=resources.GetString("fieldControlCaption.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlCaption.FieldEditToolTip");
			fieldControlCaption.XmlValue="";
			fieldControlCaption.ParentControl=this;
			fieldControlCaption.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_Caption,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_Caption.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_Caption.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			fieldControlCaption.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlCaption.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_Caption.Name, fieldControlCaption);
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlCaption,(Row as RALDEVIK_TREEHEADER).FIELD_Caption);

			// The VMerge block matches the others up to the subscription and then adds the
			// read-only step below.
			FieldCaptionToolTipString=resources.GetString("fieldControlVMerge.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlVMerge.FieldEditToolTip");
			fieldControlVMerge.XmlValue="";
			fieldControlVMerge.ParentControl=this;
			fieldControlVMerge.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_VMerge,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_VMerge.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_VMerge.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			fieldControlVMerge.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlVMerge.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_VMerge.Name, fieldControlVMerge);
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlVMerge,(Row as RALDEVIK_TREEHEADER).FIELD_VMerge);
			{
				// These braces form a separate block, not the if's body, so the line runs whether
				// or not documentControl_ is null. Because it follows ControlInit, IsFieldReadOnly
				// ends up true even when ReadOnly is false.
				fieldControlVMerge.IsFieldReadOnly=true;
			}

			FieldCaptionToolTipString=resources.GetString("fieldControlRMerge.FieldCaptionToolTip");
			FieldEditToolTipString=resources.GetString("fieldControlRMerge.FieldEditToolTip");
			fieldControlRMerge.XmlValue="";
			fieldControlRMerge.ParentControl=this;
			fieldControlRMerge.ControlInit(GUIManager,Row,(Row as RALDEVIK_TREEHEADER).FIELD_RMerge,ReadOnly,Manager,(Row as RALDEVIK_TREEHEADER).FIELD_RMerge.AllowDBNull,(Row as RALDEVIK_TREEHEADER).FIELD_RMerge.Caption, toolTip1,FieldCaptionToolTipString,FieldEditToolTipString);
			fieldControlRMerge.OnDataChanged +=new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlRMerge.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add((Row as RALDEVIK_TREEHEADER).FIELD_RMerge.Name, fieldControlRMerge);
			if (documentControl_!=null)
				((IObjectUISubscriber)documentControl_).SubScribe_Field(Row,fieldControlRMerge,(Row as RALDEVIK_TREEHEADER).FIELD_RMerge);
			{
				// Same as for VMerge: a standalone block, run on every call and after ControlInit.
				fieldControlRMerge.IsFieldReadOnly=true;
			}


			// The base class runs after all seven controls are registered; starting from an empty
			// FieldControls, it then holds seven entries.
			base.ControlCollectionInit();

		}

		/// <summary>
		/// For each registered control: detaches the data-change handler, removes the control from
		/// the panel, then disposes it. Returns true only if every step succeeds.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// The enumerator is walked by hand, and each entry is read as a DictionaryEntry, as a
			// non-generic dictionary yields.
			System.Collections.IEnumerator FieldControlsEnumerator;
			System.Collections.DictionaryEntry FieldControlEntry;
			FieldControlBase curFieldControl;
			bool retValue=true;


			try
			{
				FieldControlsEnumerator=this.FieldControls.GetEnumerator();
				while(FieldControlsEnumerator.MoveNext())
				{
					FieldControlEntry=(System.Collections.DictionaryEntry)FieldControlsEnumerator.Current;
					// A registered value that is not a FieldControlBase makes this cast throw
					// InvalidCastException, which the catch turns into false.
					curFieldControl=(FieldControlBase)FieldControlEntry.Value;
					// A new delegate over the same method and target compares equal to the one
					// added in ControlCollectionInit, so this removes that subscription.
					curFieldControl.OnDataChanged-=new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
					// The control is taken off the panel before Dispose, so the panel never holds
					// a disposed child.
					this.PRIVONEXRowPanelMain.Controls.Remove(curFieldControl);
					curFieldControl.Dispose();
				}
				// The dictionary is cleared only after the loop, because changing it while its
				// enumerator is active would make MoveNext throw. If an exception occurs first,
				// the controls already handled stay disposed, the dictionary keeps its entries,
				// and false is returned.
				FieldControls.Clear();
			}
			catch
			{
				// The bare catch takes any exception type and reports it only through the return
				// value.
				retValue=false;
			}
			// true means every registered control was handled and the dictionary emptied; false
			// means the loop or the Clear stopped part way.
			return(retValue);
		}
            

		/// <summary>
		/// The &amp;&amp; short-circuits. After the first control that fails, later
		/// ValidateFieldValue calls do not run. Validation order follows the field order on the
		/// panel.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			// Example: if HeaderRef fails, retValue turns false on the next line, and the five
			// controls after it are not validated.
			bool retValue=true;

			retValue=retValue && fieldControlSequence.ValidateFieldValue();
			retValue=retValue && fieldControlHeaderRef.ValidateFieldValue();
			retValue=retValue && fieldControlLowLevelCount.ValidateFieldValue();
			retValue=retValue && fieldControlMaxLevels.ValidateFieldValue();
			retValue=retValue && fieldControlCaption.ValidateFieldValue();
			retValue=retValue && fieldControlVMerge.ValidateFieldValue();
			retValue=retValue && fieldControlRMerge.ValidateFieldValue();

			// Runs whether validation passed or failed.
			AfterControlCollectionValidate();
			// true only when all seven ValidateFieldValue calls returned true.
			return(retValue);
		}



		/// <summary>
		/// The designer wires this to the panel's Enter event, which fires when focus moves into
		/// the panel or any of its field controls.
		/// </summary>
		private void panelMain_Enter(object sender, System.EventArgs e)
		{
			// Selection is not raised in the designer, where no manager or row exists.
			if (DesignMode==true) return;
			// Reports this panel as the active item, tagged with the IRowControl item type.
			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,this));
		}




		/// <summary>
		/// Returns the designer-built panel that holds all seven field controls.
		/// </summary>
		protected override System.Windows.Forms.Panel PanelMain{
			get {return(PRIVONEXRowPanelMain);}}								

		/// <summary>
		/// The base class is localized first, then each field control gets the same resource set.
		/// The null checks cover calls made before InitializeComponent has created the controls.
		/// </summary>
		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// The base class is localized before any field control.
			base.doLocalize(localizeParameters);
			// A fresh resource manager is built on each call; all field controls share it.
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_TREEHEADERRowControl));

			// Row is null when called from the constructor, so the summary template is only set
			// once a row is bound.
			if (Row!=null) Row.SummaryTemplate=resources.GetString("SummaryTemplate");
			// The resource set is assigned before Localize on each control, so each control
			// localizes from this type's resources. Each if is independent, so a null control
			// skips only its own block.
			if (fieldControlSequence!=null)
			{
				fieldControlSequence.InterfaceResourceSet=resources;
				fieldControlSequence.Localize(localizeParameters);
			
			}if (fieldControlHeaderRef!=null)
			{
				fieldControlHeaderRef.InterfaceResourceSet=resources;
				fieldControlHeaderRef.Localize(localizeParameters);
			
			}if (fieldControlLowLevelCount!=null)
			{
				fieldControlLowLevelCount.InterfaceResourceSet=resources;
				fieldControlLowLevelCount.Localize(localizeParameters);
			
			}if (fieldControlMaxLevels!=null)
			{
				fieldControlMaxLevels.InterfaceResourceSet=resources;
				fieldControlMaxLevels.Localize(localizeParameters);
			
			}if (fieldControlCaption!=null)
			{
				fieldControlCaption.InterfaceResourceSet=resources;
				fieldControlCaption.Localize(localizeParameters);
			
			}if (fieldControlVMerge!=null)
			{
				fieldControlVMerge.InterfaceResourceSet=resources;
				fieldControlVMerge.Localize(localizeParameters);
			
			}if (fieldControlRMerge!=null)
			{
				fieldControlRMerge.InterfaceResourceSet=resources;
				fieldControlRMerge.Localize(localizeParameters);
			}
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. When called from a
			// finalizer, only the base class runs.
			if( disposing )
			{
				// components is null in this class, so only base.Dispose does work here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is disposed on both paths, with the same disposing flag.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.PRIVONEXRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlHeaderRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlLowLevelCount = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlMaxLevels = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlVMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlRMerge = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);

			this.PRIVONEXRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// PRIVONEXRowPanelMain
			// 
			this.PRIVONEXRowPanelMain.AutoScroll = true;
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlHeaderRef);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlLowLevelCount);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlMaxLevels);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlCaption);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlVMerge);
			this.PRIVONEXRowPanelMain.Controls.Add(this.fieldControlRMerge);

			this.PRIVONEXRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PRIVONEXRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.PRIVONEXRowPanelMain.Name = "PRIVONEXRowPanelMain";
			this.PRIVONEXRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.PRIVONEXRowPanelMain.TabIndex = 0;
			this.PRIVONEXRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/L9C/");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 1;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlHeaderRef
			// 
			this.fieldControlHeaderRef.AllowNull = true;
			this.fieldControlHeaderRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6INCi0LDQsdC70LjRhtGL");
			this.fieldControlHeaderRef.IsFieldReadOnly = false;
			this.fieldControlHeaderRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlHeaderRef.Name = "fieldControlHeaderRef";
			this.fieldControlHeaderRef.Row = null;
			this.fieldControlHeaderRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlHeaderRef.TabIndex = 1;
			this.fieldControlHeaderRef.Value = null;
			// 
			// fieldControlLowLevelCount
			// 
			this.fieldControlLowLevelCount.AllowNull = true;
			this.fieldControlLowLevelCount.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70LjRh9C10YHRgtCy0L4g0LrQvtC90LXRh9C90YvRhSDQu9C40YHRgtGM0LXQsg==");
			this.fieldControlLowLevelCount.IsFieldReadOnly = false;
			this.fieldControlLowLevelCount.Location = new System.Drawing.Point(20, 120);
			this.fieldControlLowLevelCount.Name = "fieldControlLowLevelCount";
			this.fieldControlLowLevelCount.Row = null;
			this.fieldControlLowLevelCount.Size = new System.Drawing.Size(450, 50);
			this.fieldControlLowLevelCount.TabIndex = 1;
			this.fieldControlLowLevelCount.Value = null;
			// 
			// fieldControlMaxLevels
			// 
			this.fieldControlMaxLevels.AllowNull = true;
			this.fieldControlMaxLevels.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQsNC60YHQuNC80LDQu9GM0L3QsNGPINCz0LvRg9Cx0LjQvdCw");
			this.fieldControlMaxLevels.IsFieldReadOnly = false;
			this.fieldControlMaxLevels.Location = new System.Drawing.Point(20, 170);
			this.fieldControlMaxLevels.Name = "fieldControlMaxLevels";
			this.fieldControlMaxLevels.Row = null;
			this.fieldControlMaxLevels.Size = new System.Drawing.Size(450, 50);
			this.fieldControlMaxLevels.TabIndex = 1;
			this.fieldControlMaxLevels.Value = null;
			// 
			// fieldControlCaption
			// 
			this.fieldControlCaption.AllowNull = true;
			this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
			this.fieldControlCaption.IsFieldReadOnly = false;
			this.fieldControlCaption.Location = new System.Drawing.Point(20, 220);
			this.fieldControlCaption.Name = "fieldControlCaption";
			this.fieldControlCaption.Row = null;
			this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCaption.TabIndex = 1;
			this.fieldControlCaption.Value = null;
			// 
			// fieldControlVMerge
			// 
			this.fieldControlVMerge.AllowNull = true;
			this.fieldControlVMerge.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YLQuNC60LDQu9GM0L3QvtC1INC+0LHRitC10LTQuNC90LXQvdC40LU=");
			this.fieldControlVMerge.IsFieldReadOnly = false;
			this.fieldControlVMerge.Location = new System.Drawing.Point(20, 270);
			this.fieldControlVMerge.Name = "fieldControlVMerge";
			this.fieldControlVMerge.Row = null;
			this.fieldControlVMerge.Size = new System.Drawing.Size(450, 50);
			this.fieldControlVMerge.TabIndex = 1;
			this.fieldControlVMerge.Value = null;
			// 
			// fieldControlRMerge
			// 
			this.fieldControlRMerge.AllowNull = true;
			this.fieldControlRMerge.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQvtGA0LjQt9C+0L3RgtCw0LvRjNC90L7QtSDQvtCx0YrQtdC00LjQvdC10L3QuNC1");
			this.fieldControlRMerge.IsFieldReadOnly = false;
			this.fieldControlRMerge.Location = new System.Drawing.Point(20, 320);
			this.fieldControlRMerge.Name = "fieldControlRMerge";
			this.fieldControlRMerge.Row = null;
			this.fieldControlRMerge.Size = new System.Drawing.Size(450, 50);
			this.fieldControlRMerge.TabIndex = 1;
			this.fieldControlRMerge.Value = null;
			// 
			// RALDEVIK_TREEHEADERRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.PRIVONEXRowPanelMain);
			this.Name = "RALDEVIK_TREEHEADERRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.PRIVONEXRowPanelMain, 0);
			this.PRIVONEXRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Empty hook overrides. This panel adds no behaviour after init, before close, after
		/// validation, design, buttons, delete, edit or selection, or before edit.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}

		/// <summary>
		/// args is left untouched, so its Cancel value stays whatever the caller set and closing is
		/// not blocked here.
		/// </summary>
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
