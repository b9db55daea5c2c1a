/*
 * Edits a single FDCodeSampleCodeComment row through one field control bound to its CodeComment
 * field. Init picks the layout language and folder from the row, or from the parent collection's
 * document when no row is given, before calling the base Init. The ControlCollection* overrides
 * bind the control to the row's field, copy values between them, validate, and take the control
 * down again. Controls are registered in FieldControls by field name, which is what teardown walks
 * and disposes.
 */
using BELLERIA.BLL.Common;
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDCodeSample;
using BELLERIA.GUI.Win.Fields;
using System.Collections;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Fields;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.FDCodeSample
{
    public partial class FDCodeSampleCodeCommentRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
    {
        #region Конструкторы
        //Требуется для поддержки конструктора форм Windows
        public FDCodeSampleCodeCommentRowControl()
            : this(null)
        {
        }
        #endregion

        protected string prop_extra_prefix = String.Empty;

        IContainer components = null;

        #region Конструкторы

        /// <summary>
        /// Localization runs only at run time with a manager; the parameterless designer
        /// constructor passes null and skips it.
        /// </summary>
        public FDCodeSampleCodeCommentRowControl(IGUIObjectManager manager) : base(manager)
        {
            //Требуется для поддержки конструктора форм Windows
            InitializeComponent();

            if (!base.DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly) 
        {
            // With no row given, the language and layouts path come from the parent collection's
            // document, so parentRowCollection must not be null then.
            if(rowToEdit == null) 
            {
            layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDCodeSampleCodeComment", 
                                            String.Empty, parentRowCollection.Document.Language, 
                                            parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else 
            {
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDCodeSampleCodeComment", 
                                                String.Empty, rowToEdit.Language, 
                                                rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            
            // layoutHelper_ is set first, so the properties file names read from it are available
            // once the base Init runs.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }
        #endregion

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
        	#region Построение дерева контролов для редактирования строки элемента коллекции
            
            // Row must be an FDCodeSampleCodeComment; otherwise the as-cast yields null and
            // reading FIELD_CodeComment throws.
            fieldControlCodeComment.FieldValue = (Row as FDCodeSampleCodeComment).FIELD_CodeComment;
            fieldControlCodeComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlCodeComment.DocumentStructName = DocumentStructName;
            
      		#endregion
       		
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Only "CodeComment" maps to a control; any other name, or null, returns null.
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            Fields.IFieldControl result = null;
            switch(fieldName)
            {
                case "CodeComment": result = fieldControlCodeComment; break;
            }
            return result;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The control gets both the row's CodeComment field and the row itself, and then the
            // base handles the rest of the row.
            fieldControlCodeComment.ChangeField((Row as FDCodeSampleCodeComment).FIELD_CodeComment, Row);
            base.ControlCollectionChangeValues(Row);
        }

        protected override void ControlCollectionInit()
        {
        	#region Инициализация контролов для редактирования строки элемента коллекции
        	
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeCommentRowControl));
	
            string caption = String.Empty;
            string toolTip = String.Empty;
            string helpToolTip = String.Empty;
          	
            // Resource keys that are missing give null, so caption and helpToolTip can be null
            // while toolTip stays empty.
            caption = resources.GetString("fieldControlCodeComment.FieldCaptionToolTip");
            helpToolTip = resources.GetString("fieldControlCodeComment.FieldEditToolTip");
            
            fieldControlCodeComment.XmlValue = "";
            fieldControlCodeComment.ParentControl = this;
            // Whether the field may be left empty, and its caption, come from the row's field
            // object and not from resources.
            fieldControlCodeComment.ControlInit(GUIManager, Row, 
            (Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCodeComment).FIELD_CodeComment,
                ReadOnly, Manager,
                (Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCodeComment).FIELD_CodeComment.AllowDBNull,
                (Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCodeComment).FIELD_CodeComment.Caption,
                toolTip1, caption, helpToolTip);
            
            fieldControlCodeComment.OnDataChanged += new GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlCodeComment.OnSetError += new EventHandler(fieldControl_OnSetError);
            
            // Keyed by the field's Name; doControlCollectionClear walks this map to unhook and
            // dispose each control.
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDCodeSample.FDCodeSampleCodeComment).FIELD_CodeComment.Name, fieldControlCodeComment);
            
            // Registration with the document control is skipped when the row control was set up
            // without one.
            if (documentControl_ != null) documentControl_.SubScribe_Field(Row, fieldControlCodeComment, (Row as FDCodeSampleCodeComment).FIELD_CodeComment);
     
          	#endregion  
          	
            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
        	#region Очистка коллекции контролов и связи с контролами элементов коллекции
        	
            // Any exception during teardown is swallowed and reported as false. Controls handled
            // before the failure stay removed and disposed, and FieldControls is then not cleared.
            bool result = true;
            try
            {
                // Only the panel's Controls change inside the loop; FieldControls itself is
                // cleared after it, so the enumeration stays valid.
                foreach (DictionaryEntry de in FieldControls)
                {
                    FieldControlBase fc = (FieldControlBase)de.Value;
                    fc.OnDataChanged -= new GUIEvents.FieldEventHandler(ctl_OnDataChanged);

                    FDCodeSampleRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                FieldControls.Clear();

            }
            catch
            {
                result = false;
            }

            return result;
            
        	#endregion        
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;
            
            // With a single field, the result equals that control's validation.
            // AfterControlCollectionValidate runs whether it passed or not.
            result = result && fieldControlCodeComment.ValidateFieldValue();
            
            AfterControlCollectionValidate();
            return result;
        }

        
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
        	#region Action при входе мышью в область контрола строки
        	
            // In the designer no selection event is raised.
            if (DesignMode) return;
            
            // Entering the panel makes this row control the active item for the listeners.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));

        	#endregion
        }

        /// <summary>
        /// Gives the base class the panel that holds the field controls.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return FDCodeSampleRowPanelMain; }
        }

        /// <summary>
        /// The base is localized first; then the row's summary template and the field control take
        /// this type's resources.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {  
            //Вызов переопределенного метода в предках
            base.doLocalize(localizeParameters);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDCodeSampleCodeCommentRowControl));

            // Row and the field control are null-checked, so localizing also works when no row is
            // bound.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
            if (fieldControlCodeComment != null)
            {
                fieldControlCodeComment.InterfaceResourceSet = resources;
                fieldControlCodeComment.Localize(localizeParameters);
            }  

        }


    }
}
