/*
 * Shows one RALDEVIK_HEADER_PREV row as nine field editors on a single panel, with document type
 * mode "RO". Init builds a LayoutHelper from the row's language and layout path, or from the
 * parent collection's document when there is no row, and then calls the base Init.
 * ControlCollectionInit binds each editor to its row field, hooks its change and error events,
 * adds it to FieldControls and, when a document control exists, subscribes it there.
 * ControlCollectionSetValues and ControlCollectionChangeValues push field values into the editors,
 * and ControlCollectionValidate checks them in a fixed order. doControlCollectionClear removes and
 * disposes the editors, and doLocalize reapplies resource texts to them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BELLERIA.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.PRIVONEX;

// Row 
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

//BlockForward_User LinkToModule_Header

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    /// <summary>
	/// Построчный контрол Объект
	/// </summary>
	public partial class RALDEVIK_HEADER_PREVRowControl_RO : PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{
        /// <summary>
        /// Starts empty and changes only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;
        //BlockForward_User BlockForward_Data
        public RALDEVIK_HEADER_PREVRowControl_RO():this(null)
        { }
        //BlockEnd_User BlockForward_Data

        public RALDEVIK_HEADER_PREVRowControl_RO(IGUIObjectManager manager)
            : base(manager)
        {
            // These two strings match the literals that Init passes to LayoutHelper.
            // ControlCollectionSetValues copies the DocumentTypeMode and DocumentStructName
            // properties into every editor.
            documentTypeMode_ = "RO";
            documentStructName_ = "RALDEVIK_HEADER_PREV";
				// Creates the panel and the nine editors. It runs before Localize, so the editors
				// already exist when doLocalize reaches them.
				InitializeComponent();
			    // The parameterless constructor passes a null manager, so that path skips
			    // Localize. In that case texts are applied only by a later Localize call.
			    if (!DesignMode && manager != null)
                {
			        Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                }
                    //BlockForward_User Localize
            //BlockEnd_User Localize
        }


        /// <summary>
        /// Replaces layoutHelper_ before base.Init runs, so the helper is ready for that call. The
        /// settings file names below are read from this helper.
        /// </summary>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            //BlockForward_User BlockForward_Init

			if (rowToEdit==null)
			{
			                                            // With no row, the language and layout path come
			                                            // from parentRowCollection.Document. In this case
			                                            // parentRowCollection must not be null, or this line
			                                            // throws a NullReferenceException.
			                                            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_HEADER_PREV", "RO", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				            // With a row, its own Language and its Manager's layout path are used,
				            // and parentRowCollection is not read here.
				            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "RALDEVIK_HEADER_PREV", "RO", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

            //BlockEnd_User BlockForward_Init
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }


        /// <summary>
        /// Only stores the prefix in prop_extra_prefix. Nothing else in this class reads that
        /// field.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
        	prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Returns the settings file name held by the LayoutHelper that Init built, so its value
		/// depends on the row's language and layout path.
		/// </summary>
		protected override string propertiesFileName {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Returns the layout helper's FileName as the full path to the properties file, while
        /// propertiesFileName above returns the settings file name.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }


		/// <summary>
		/// Row must be a RALDEVIK_HEADER_PREV. With any other row type, the "as" cast gives null
		/// and the first field access throws. Each field control gets its value before the base
		/// call, so the base logic sees filled controls.
		/// </summary>
		protected  override void ControlCollectionSetValues(IRow Row)
		{
            //BlockForward_User BlockForward_ControlCollectionSetValues

			fieldControlIsPrevDeleted.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted;
			// Every editor gets the same mode and struct name as this control, along with its
			// value.
			fieldControlIsPrevDeleted.DocumentTypeMode = DocumentTypeMode;
			fieldControlIsPrevDeleted.DocumentStructName = DocumentStructName;

			fieldControlCurrentHeader.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader;
			fieldControlCurrentHeader.DocumentTypeMode = DocumentTypeMode;
			fieldControlCurrentHeader.DocumentStructName = DocumentStructName;

			fieldControlCreatedByRef.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef;
			fieldControlCreatedByRef.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedByRef.DocumentStructName = DocumentStructName;

			fieldControlCreatedDT.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT;
			fieldControlCreatedDT.DocumentTypeMode = DocumentTypeMode;
			fieldControlCreatedDT.DocumentStructName = DocumentStructName;

			fieldControlNewControleCode.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode;
			fieldControlNewControleCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewControleCode.DocumentStructName = DocumentStructName;

			fieldControlOldControleCode.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode;
			fieldControlOldControleCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldControleCode.DocumentStructName = DocumentStructName;

			fieldControlNewCode.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_NewCode;
			fieldControlNewCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlNewCode.DocumentStructName = DocumentStructName;

			fieldControlOldCode.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_OldCode;
			fieldControlOldCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldCode.DocumentStructName = DocumentStructName;

			fieldControlOldHeader.FieldValue = (Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader;
			fieldControlOldHeader.DocumentTypeMode = DocumentTypeMode;
			fieldControlOldHeader.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
			//BlockBackward_User BlockBackward_ControlCollectionSetValues
            //BlockEnd_User BlockForward_ControlCollectionSetValues
			}


		
		/// <summary>
		/// Maps a field name to its editor with an exact, case-sensitive match. For example,
		/// "OldCode" returns fieldControlOldCode, while "oldcode" or any name not listed returns
		/// null. Callers must check for null.
		/// </summary>
		public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
		{
			// Stays null when no case matches.
			BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
			
			switch (fieldName)
			{
										case "IsPrevDeleted":
					fieldControl = fieldControlIsPrevDeleted; break;
										case "CurrentHeader":
					fieldControl = fieldControlCurrentHeader; break;
										case "CreatedByRef":
					fieldControl = fieldControlCreatedByRef; break;
										case "CreatedDT":
					fieldControl = fieldControlCreatedDT; break;
										case "NewControleCode":
					fieldControl = fieldControlNewControleCode; break;
										case "OldControleCode":
					fieldControl = fieldControlOldControleCode; break;
										case "NewCode":
					fieldControl = fieldControlNewCode; break;
										case "OldCode":
					fieldControl = fieldControlOldCode; break;
										case "OldHeader":
					fieldControl = fieldControlOldHeader; break;
							}
			return  fieldControl;
		}


		/// <summary>
		/// Unlike ControlCollectionSetValues, each editor here also receives the row itself. The
		/// base call comes last, after all nine editors have been updated. A row that is not a
		/// RALDEVIK_HEADER_PREV makes the cast null and throws on the first line.
		/// </summary>
		protected  override void ControlCollectionChangeValues(IRow Row)
		{
            //BlockForward_User BlockForward_ControlCollectionChangeValues
			fieldControlIsPrevDeleted.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted, Row);
			fieldControlCurrentHeader.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader, Row);
			fieldControlCreatedByRef.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef, Row);
			fieldControlCreatedDT.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT, Row);
			fieldControlNewControleCode.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode, Row);
			fieldControlOldControleCode.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode, Row);
			fieldControlNewCode.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_NewCode, Row);
			fieldControlOldCode.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_OldCode, Row);
			fieldControlOldHeader.ChangeField((Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader, Row);
			base.ControlCollectionChangeValues(Row);
            //BlockEnd_User BlockForward_ControlCollectionChangeValues
		}

		protected  override void ControlCollectionInit()
		{
			// Resource lookups are keyed by this class's type. ResourceManager.GetString returns
			// null for a missing key, so an editor can receive null tooltips.
			System.ComponentModel.ComponentResourceManager res_man = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_HEADER_PREVRowControl_RO));

			
			// These two variables are overwritten for each editor in turn. Each block reads its
			// own pair of keys before calling ControlInit.
			string FieldCaptionToolTip = string.Empty;
			string FieldEditToolTip = string.Empty;


			//BlockForward_User FormatForward_ControlCollectionInit

			FieldCaptionToolTip = res_man.GetString("fieldControlIsPrevDeleted.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlIsPrevDeleted.FieldEditToolTip");
			fieldControlIsPrevDeleted.ParentControl = this;
			// The null rule and the caption come from the row field's AllowDBNull and Caption, not
			// from the AllowNull and FieldCaption values set at design time. toolTip1 is shared by
			// all nine editors.
			fieldControlIsPrevDeleted.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			// Every editor reports data changes to ctl_OnDataChanged and errors to
			// fieldControl_OnSetError, which lets this control handle all fields in one place.
			fieldControlIsPrevDeleted.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlIsPrevDeleted.OnSetError += new EventHandler(fieldControl_OnSetError);
			// The editor is keyed by the row field's Name. doControlCollectionClear walks this
			// same collection to detach and dispose the editors.
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted.Name, fieldControlIsPrevDeleted);
			// The document-level subscription is made only when a document control was supplied.
			// Without one, the editor is wired only to this row control.
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlIsPrevDeleted, (Row as RALDEVIK_HEADER_PREV).FIELD_IsPrevDeleted);

			// Same steps as the block above, for the CurrentHeader field.
			FieldCaptionToolTip = res_man.GetString("fieldControlCurrentHeader.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlCurrentHeader.FieldEditToolTip");
			fieldControlCurrentHeader.ParentControl = this;
			fieldControlCurrentHeader.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlCurrentHeader.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCurrentHeader.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader.Name, fieldControlCurrentHeader);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCurrentHeader, (Row as RALDEVIK_HEADER_PREV).FIELD_CurrentHeader);

			FieldCaptionToolTip = res_man.GetString("fieldControlCreatedByRef.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlCreatedByRef.FieldEditToolTip");
			fieldControlCreatedByRef.ParentControl = this;
			fieldControlCreatedByRef.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlCreatedByRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedByRef.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef.Name, fieldControlCreatedByRef);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedByRef, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedByRef);

			FieldCaptionToolTip = res_man.GetString("fieldControlCreatedDT.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlCreatedDT.FieldEditToolTip");
			fieldControlCreatedDT.ParentControl = this;
			fieldControlCreatedDT.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlCreatedDT.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlCreatedDT.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT.Name, fieldControlCreatedDT);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCreatedDT, (Row as RALDEVIK_HEADER_PREV).FIELD_CreatedDT);

			FieldCaptionToolTip = res_man.GetString("fieldControlNewControleCode.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlNewControleCode.FieldEditToolTip");
			fieldControlNewControleCode.ParentControl = this;
			fieldControlNewControleCode.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlNewControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode.Name, fieldControlNewControleCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewControleCode, (Row as RALDEVIK_HEADER_PREV).FIELD_NewControleCode);

			FieldCaptionToolTip = res_man.GetString("fieldControlOldControleCode.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlOldControleCode.FieldEditToolTip");
			fieldControlOldControleCode.ParentControl = this;
			fieldControlOldControleCode.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlOldControleCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldControleCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode.Name, fieldControlOldControleCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldControleCode, (Row as RALDEVIK_HEADER_PREV).FIELD_OldControleCode);

			FieldCaptionToolTip = res_man.GetString("fieldControlNewCode.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlNewCode.FieldEditToolTip");
			fieldControlNewCode.ParentControl = this;
			fieldControlNewCode.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_NewCode, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_NewCode.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_NewCode.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlNewCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlNewCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_NewCode.Name, fieldControlNewCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlNewCode, (Row as RALDEVIK_HEADER_PREV).FIELD_NewCode);

			FieldCaptionToolTip = res_man.GetString("fieldControlOldCode.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlOldCode.FieldEditToolTip");
			fieldControlOldCode.ParentControl = this;
			fieldControlOldCode.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_OldCode, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_OldCode.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_OldCode.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlOldCode.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldCode.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_OldCode.Name, fieldControlOldCode);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldCode, (Row as RALDEVIK_HEADER_PREV).FIELD_OldCode);

			FieldCaptionToolTip = res_man.GetString("fieldControlOldHeader.FieldCaptionToolTip");
			FieldEditToolTip = res_man.GetString("fieldControlOldHeader.FieldEditToolTip");
			fieldControlOldHeader.ParentControl = this;
			fieldControlOldHeader.ControlInit(GUIManager, Row, (Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader, true, Manager, (Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader.AllowDBNull, (Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
			fieldControlOldHeader.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlOldHeader.OnSetError += new EventHandler(fieldControl_OnSetError);
			FieldControls.Add((Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader.Name, fieldControlOldHeader);
			if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlOldHeader, (Row as RALDEVIK_HEADER_PREV).FIELD_OldHeader);


			//BlockForward_User BackFormatForward_ControlCollectionInit
            //BlockEnd_User FormatForward_ControlCollectionInit

			//BlockBackward_User BlockBackward_ControlCollectionInit
            //BlockEnd_User BlockForward_ControlCollectionInit
            base.ControlCollectionInit();

		}

		/// <summary>
		/// Removes each registered editor from the panel, unhooks its change handler, disposes it,
		/// and then empties FieldControls. It returns false instead of throwing if any step fails.
		/// </summary>
		protected  override bool doControlCollectionClear()
		{
			bool Result = true;
			try
			{
				foreach (DictionaryEntry item in FieldControls)
				{
					// An entry that is not a FieldControlBase throws InvalidCastException here.
					// The catch below turns that into a false result.
					BELLERIA.GUI.Win.Fields.FieldControlBase ctl = (BELLERIA.GUI.Win.Fields.FieldControlBase)item.Value;
					ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
					// The editor is taken off the panel before Dispose so the panel holds no
					// disposed child.
					PRIVONEXRowPanelMain.Controls.Remove(ctl);
					ctl.Dispose();
				}
				// This is reached only if the whole loop succeeded. After an exception,
				// FieldControls keeps every entry, including editors already removed and disposed.
				FieldControls.Clear();
			}
			catch
			{
				// Any exception ends the clear early. Editors after the failing one keep their
				// change handler and stay on the panel.
				Result = false;
			}
			return Result;
		}

        /// <summary>
        /// Validates the editors in the order listed, and the &amp;&amp; operator stops at the
        /// first failure. For example, if CreatedDT fails, ValidateFieldValue is never called on
        /// NewControleCode or any later editor, so those show no validation result.
        /// </summary>
        protected  override bool ControlCollectionValidate()
        {
            bool result = true;
            // result starts as true, so this first editor is always validated.
            result = result && fieldControlIsPrevDeleted.ValidateFieldValue();
            result = result && fieldControlCurrentHeader.ValidateFieldValue();
            result = result && fieldControlCreatedByRef.ValidateFieldValue();
            result = result && fieldControlCreatedDT.ValidateFieldValue();
            result = result && fieldControlNewControleCode.ValidateFieldValue();
            result = result && fieldControlOldControleCode.ValidateFieldValue();
            result = result && fieldControlNewCode.ValidateFieldValue();
            result = result && fieldControlOldCode.ValidateFieldValue();
            result = result && fieldControlOldHeader.ValidateFieldValue();

            // Runs whether or not validation passed. Its effect cannot change the value returned.
            AfterControlCollectionValidate();
            return result;
        }

        /// <summary>
        /// Wired to the panel's Enter event in InitializeComponent. When focus enters the panel,
        /// this row control is reported as the selected item.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Does nothing in the designer, so selection is raised only at run time.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));

            //BlockForward_User BlockForward_panelMain_Enter
            //BlockEnd_User BlockForward_panelMain_Enter

        }
		
        /// <summary>
        /// Gives the base class the designer-created panel that holds all nine editors.
        /// </summary>
        protected override Panel PanelMain { get { return this.PRIVONEXRowPanelMain; } }

		/// <summary>
		/// Runs the base localization first, then reapplies texts from this class's resources, but
		/// only when interface localization is requested.
		/// </summary>
		protected  override   void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

            //BlockForward_User BlockForward_doLocalize

			if (localizeParameters.LocalizeInterface)
			{
                System.ComponentModel.ComponentResourceManager res_man = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.PRIVONEX.RALDEVIK_HEADER_PREVRowControl_RO));
				// The summary template is read from the "SummaryTemplate" resource. It is set only
				// when a row is bound, so a row bound later does not get it from this call.
				if (Row != null) Row.SummaryTemplate = res_man.GetString("SummaryTemplate");

							// Each editor is checked for null before use. An editor receives the
							// shared resource manager before its own Localize call, so its texts
							// are looked up in this class's resources.
							if (fieldControlIsPrevDeleted!=null) 
				{
					fieldControlIsPrevDeleted.InterfaceResourceSet=res_man;
					fieldControlIsPrevDeleted.Localize(localizeParameters);
				}
							if (fieldControlCurrentHeader!=null) 
				{
					fieldControlCurrentHeader.InterfaceResourceSet=res_man;
					fieldControlCurrentHeader.Localize(localizeParameters);
				}
							if (fieldControlCreatedByRef!=null) 
				{
					fieldControlCreatedByRef.InterfaceResourceSet=res_man;
					fieldControlCreatedByRef.Localize(localizeParameters);
				}
							if (fieldControlCreatedDT!=null) 
				{
					fieldControlCreatedDT.InterfaceResourceSet=res_man;
					fieldControlCreatedDT.Localize(localizeParameters);
				}
							if (fieldControlNewControleCode!=null) 
				{
					fieldControlNewControleCode.InterfaceResourceSet=res_man;
					fieldControlNewControleCode.Localize(localizeParameters);
				}
							if (fieldControlOldControleCode!=null) 
				{
					fieldControlOldControleCode.InterfaceResourceSet=res_man;
					fieldControlOldControleCode.Localize(localizeParameters);
				}
							if (fieldControlNewCode!=null) 
				{
					fieldControlNewCode.InterfaceResourceSet=res_man;
					fieldControlNewCode.Localize(localizeParameters);
				}
							if (fieldControlOldCode!=null) 
				{
					fieldControlOldCode.InterfaceResourceSet=res_man;
					fieldControlOldCode.Localize(localizeParameters);
				}
							if (fieldControlOldHeader!=null) 
				{
					fieldControlOldHeader.InterfaceResourceSet=res_man;
					fieldControlOldHeader.Localize(localizeParameters);
				}
			}
            //BlockForward_User BackLocalize
            //BlockEnd_User doLocalize
		}



    }// end of class
}// end of namespace
