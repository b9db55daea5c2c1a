/*
 * Edits one FIELDFILTERITEM row through seventeen typed field controls, laid out in two columns on
 * a single auto-scrolling panel, each bound to one FIELD_* member of the row. Init builds
 * layoutHelper_ from the row, or for a new item from the parent collection's document, and then
 * calls the base initialization. ControlCollectionInit does four things for every control: it
 * binds the control to its field, attaches the shared change and error handlers, registers it in
 * FieldControls and, when a document control is present, subscribes it to the field.
 * ControlCollectionSetValues shows the row's values, ControlCollectionValidate checks them in a
 * fixed order and ControlCollectionChangeValues writes them back. doControlCollectionClear
 * detaches and disposes the controls, and doLocalize reapplies resource texts to each control that
 * exists.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using CommonButtons = BELLERIA.GUI.Win.Common.CommonButtons;
using ObjectRights = BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.BLL.Objects.OBJECTTYPE;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{	
	/// <summary>
	/// Editor row for one FIELDFILTERITEM. It holds seventeen field controls on one scrolling panel
	/// and keeps the same field order in every per-field method (set values, write back, validate,
	/// localize). When a field is added or removed, update all of those methods and GetFieldControl
	/// together.
	/// </summary>
	public class FIELDFILTERITEMRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, BELLERIA.GUI.Win.IRowControl
	{
        /// <summary>
        /// The panel is docked to fill the control with AutoScroll on. It holds both field columns
        /// (x 20 and x 490, each 450 wide, so 940 in total), which is wider than the 734 default
        /// width and is reached by scrolling.
        /// </summary>
        private Panel OBJECTTYPERowPanelMain;


	    #region Константы - коды полей документа, используемые в данном коде
        #endregion

        #region Поля
	    /// <summary>
	    /// Integer control bound to FIELD_Sequence, placed first in the left column at (20, 20).
	    /// Every per-field method handles it first, so when several fields are wrong,
	    /// ControlCollectionValidate stops on this one and its error is the one the user sees.
	    /// </summary>
	    public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        /// <summary>
        /// Enum control for FIELD_StdLinkFields at (20, 70). Eight of the seventeen controls are
        /// FieldControlEnum, and this class gives them no setup beyond what every other control
        /// receives.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlStdLinkFields;
        /// <summary>
        /// Row control for FIELD_ViewColumn at (20, 120). ControlCollectionInit forces
        /// IsFieldReadOnly to true on this control and on no other, while the designer sets it to
        /// false for all seventeen.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlViewColumn;
        /// <summary>
        /// Row control for FIELD_DestinationField at (20, 170), one of the five FieldControlRow
        /// members.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlDestinationField;
        /// <summary>
        /// Enum control for FIELD_Condition at (20, 220). It is fifth in the shared field order
        /// used by every per-field method.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlCondition;
        /// <summary>
        /// Row control for FIELD_PartRef at (20, 270). Its bottom edge is at 270 + 50 = 320, the
        /// panel height at the 734 by 320 design size, so it is the lowest left-column control that
        /// ends within that height.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlPartRef;
        /// <summary>
        /// Row control for FIELD_FieldRef. Its top at y 320 equals the design height, so it and the
        /// three controls below it in the left column lie wholly below the initial view and are
        /// reached by scrolling down.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlFieldRef;
        /// <summary>
        /// Enum control for FIELD_STDPartFieldRef at (20, 370), in the scrolled part of the left
        /// column.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlSTDPartFieldRef;
        /// <summary>
        /// Enum control for FIELD_STDDocumentField at (20, 420), also below the design height.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlSTDDocumentField;
        /// <summary>
        /// Enum control for FIELD_EnvVariable at (20, 470). It is the lowest control on the panel
        /// and ends at y 520, 200 pixels past the 320 design height, so the vertical scroll range
        /// extends down to it.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlEnvVariable;
        /// <summary>
        /// Row control for FIELD_TheStatus at the top of the right column, at (490, 20). The left
        /// column ends at 20 + 450 = 470, so the right column starts 20 pixels after it and itself
        /// ends at x 940.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheStatus;
        /// <summary>
        /// String control for FIELD_TXTValue at (490, 70). It is the only FieldControlString in the
        /// row.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlTXTValue;
        /// <summary>
        /// Enum control for FIELD_IsByDocument at (490, 120). It is the first of three IsBy* enum
        /// controls stacked 50 pixels apart.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsByDocument;
        /// <summary>
        /// Enum control for FIELD_IsByParent at (490, 170), the middle one of the three IsBy*
        /// controls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsByParent;
        /// <summary>
        /// Enum control for FIELD_IsByParentTree at (490, 220), the last of the three IsBy*
        /// controls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsByParentTree;
        /// <summary>
        /// Memo control for FIELD_OtherXML at (490, 270). Both memo controls get the same 450 by 50
        /// design size as the single-line controls.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlOtherXML;
        /// <summary>
        /// Memo control for FIELD_Comment at (490, 320). It is last in every per-field method: it
        /// is validated only when the sixteen others pass, and it is localized last.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlComment;
        #endregion

        #region Свойства
	    #endregion

		/// <summary>
		/// The parameterless constructor is for the designer. With a null manager, localization is
		/// skipped.
		/// </summary>
		public FIELDFILTERITEMRowControl()
            : this(null)
		{	
		}
       
        /// <summary>
        /// Префикс идентификатора контрола для сохранений свойств расположения и создания имени файла 
        /// с расширением, для сохранений свойств
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
	    private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The base constructor gets the manager before InitializeComponent runs.
        /// InitializeComponent then hands this.GUIObjectManager to the constructor of each of the
        /// seventeen field controls, so they are built with whatever the base exposes at that
        /// point. Through the parameterless constructor, that chain starts from null.
        /// </summary>
        public FIELDFILTERITEMRowControl(IGUIObjectManager manager)
            : base(manager)
		{
            // Before this call the panel and every fieldControl* field are null;
            // InitializeComponent creates them and places them on the panel. DesignMode is read
            // during construction, before any site is assigned, so it is false at this point, and
            // the manager null check is what decides whether localization runs.
            InitializeComponent();

            // Localization runs only at run time with a real manager. The parameterless
            // constructor passes null, so a control built that way shows the designer captions
            // until doLocalize is called from elsewhere.
            if (!DesignMode && manager != null)
            {
                // Запуск локализации
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }
        }


        /// <summary>
        /// Builds layoutHelper_ before base.Init because the base initialization may read the
        /// layout and settings file names, and those getters depend on layoutHelper_.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // Подготовка файлов раскладки элементов единичного объекта до его создания
            if (rowToEdit == null)
            {
                // A new item has no row yet, so its language and layout path come from the parent
                // collection's document. In this branch parentRowCollection must not be null, or
                // the call throws before base.Init runs.
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                                                  "FIELDFILTERITEM",
                                                  string.Empty,
                                                  parentRowCollection.Document.Language,
                                                  parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            // Подготовка файлов раскладки элементов единичного объекта
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl,
                                                  "FIELDFILTERITEM",
                                                  string.Empty,
                                                  rowToEdit.Language,
                                                  rowToEdit.Manager.SessionInfo.PathLayouts);

            // Базовая реализация
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Выполнение пользовательского кода после перевода формы в режим редактирования, но еще до
        /// изменения состояния кнопок на панели инструментов
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }


        /// <summary>
        /// Overwrites any earlier prefix. The value stays in the protected prop_extra_prefix field
        /// for any code that reads it.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        { 
            // Stores the prefix as given. No check is made for null or empty.
            prop_extra_prefix = prefix;
        }


        /// <summary>
        /// Имя файла с расширением для сохранения базовых свойств контрола, например положение
        /// </summary>
        protected override string propertiesFileName
        {
            // The name comes from the helper that Init built from the RowControl layout type, the
            // FIELDFILTERITEM name, the language and the session's layouts path. A later Init, for
            // example with a row in another language, replaces the helper, and this getter then
            // reads the new one.
            get
            {
                // Valid only after Init has assigned layoutHelper_. Reading it earlier
                // dereferences null.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Имя файла с расширением и полным путем для сохранения базовых свойств контрола, например положение
        /// </summary>
        protected override string propertiesFullFileName
        {
            // Reads the same helper as propertiesFileName, so the two results change together
            // whenever Init assigns a new layoutHelper_.
            get
            {
                // Same rule as propertiesFileName: Init must have run so that layoutHelper_
                // exists.
                return layoutHelper_.FileName;
            }
        }


	    #region Методы, применяющиеся для операций с данными объекта

        /// <summary>
        /// Отображает значения полей на форме
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Every read below casts Row to FIELDFILTERITEM with "as". Any other row type gives
            // null and a NullReferenceException on the first field. Each control also gets the
            // document mode and structure name so that reference and enum fields can resolve their
            // lists.
            fieldControlSequence.FieldValue = ((Row as FIELDFILTERITEM).FIELD_Sequence);
            // The same two context values are copied into all seventeen controls at this moment.
            // This code does not push a later change of this control's DocumentTypeMode or
            // DocumentStructName to them unless this method runs again.
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            // FieldValue receives the FIELD_* object itself, not a plain value.
            // ControlCollectionChangeValues later passes the same objects to ChangeField, and
            // ControlCollectionInit reads AllowDBNull, Caption and Name from them.
            fieldControlStdLinkFields.FieldValue = ((Row as FIELDFILTERITEM).FIELD_StdLinkFields);
            fieldControlStdLinkFields.DocumentTypeMode = DocumentTypeMode;
            fieldControlStdLinkFields.DocumentStructName = DocumentStructName;
            // ViewColumn is filled like every other control. The read-only flag set in
            // ControlCollectionInit does not skip this assignment.
            fieldControlViewColumn.FieldValue = ((Row as FIELDFILTERITEM).FIELD_ViewColumn);
            fieldControlViewColumn.DocumentTypeMode = DocumentTypeMode;
            fieldControlViewColumn.DocumentStructName = DocumentStructName;
            fieldControlDestinationField.FieldValue = ((Row as FIELDFILTERITEM).FIELD_DestinationField);
            fieldControlDestinationField.DocumentTypeMode = DocumentTypeMode;
            fieldControlDestinationField.DocumentStructName = DocumentStructName;
            // Each of the seventeen lines repeats the cast of Row to FIELDFILTERITEM instead of
            // casting once. Every one of those casts yields the same reference.
            fieldControlCondition.FieldValue = ((Row as FIELDFILTERITEM).FIELD_Condition);
            fieldControlCondition.DocumentTypeMode = DocumentTypeMode;
            fieldControlCondition.DocumentStructName = DocumentStructName;
            // PartRef and FieldRef are adjacent here and on screen, at y 270 and y 320 in the left
            // column.
            fieldControlPartRef.FieldValue = ((Row as FIELDFILTERITEM).FIELD_PartRef);
            fieldControlPartRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlPartRef.DocumentStructName = DocumentStructName;
            fieldControlFieldRef.FieldValue = ((Row as FIELDFILTERITEM).FIELD_FieldRef);
            fieldControlFieldRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlFieldRef.DocumentStructName = DocumentStructName;
            fieldControlSTDPartFieldRef.FieldValue = ((Row as FIELDFILTERITEM).FIELD_STDPartFieldRef);
            fieldControlSTDPartFieldRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlSTDPartFieldRef.DocumentStructName = DocumentStructName;
            fieldControlSTDDocumentField.FieldValue = ((Row as FIELDFILTERITEM).FIELD_STDDocumentField);
            fieldControlSTDDocumentField.DocumentTypeMode = DocumentTypeMode;
            fieldControlSTDDocumentField.DocumentStructName = DocumentStructName;
            fieldControlEnvVariable.FieldValue = ((Row as FIELDFILTERITEM).FIELD_EnvVariable);
            fieldControlEnvVariable.DocumentTypeMode = DocumentTypeMode;
            fieldControlEnvVariable.DocumentStructName = DocumentStructName;
            // TheStatus heads the right column on screen but comes eleventh here. This method
            // follows the field declaration order, which runs down the left column first and then
            // down the right one.
            fieldControlTheStatus.FieldValue = ((Row as FIELDFILTERITEM).FIELD_TheStatus);
            fieldControlTheStatus.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheStatus.DocumentStructName = DocumentStructName;
            // TXTValue goes through the same three assignments as the enum, row, integer and memo
            // controls. Nothing in this method depends on the control type.
            fieldControlTXTValue.FieldValue = ((Row as FIELDFILTERITEM).FIELD_TXTValue);
            fieldControlTXTValue.DocumentTypeMode = DocumentTypeMode;
            fieldControlTXTValue.DocumentStructName = DocumentStructName;
            // The three IsBy* enum controls follow in the same order as on screen, at y 120, 170
            // and 220 in the right column.
            fieldControlIsByDocument.FieldValue = ((Row as FIELDFILTERITEM).FIELD_IsByDocument);
            fieldControlIsByDocument.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsByDocument.DocumentStructName = DocumentStructName;
            fieldControlIsByParent.FieldValue = ((Row as FIELDFILTERITEM).FIELD_IsByParent);
            fieldControlIsByParent.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsByParent.DocumentStructName = DocumentStructName;
            fieldControlIsByParentTree.FieldValue = ((Row as FIELDFILTERITEM).FIELD_IsByParentTree);
            fieldControlIsByParentTree.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsByParentTree.DocumentStructName = DocumentStructName;
            // The two memo controls are set last, which matches their place at the bottom of the
            // right column.
            fieldControlOtherXML.FieldValue = ((Row as FIELDFILTERITEM).FIELD_OtherXML);
            fieldControlOtherXML.DocumentTypeMode = DocumentTypeMode;
            fieldControlOtherXML.DocumentStructName = DocumentStructName;
            fieldControlComment.FieldValue = ((Row as FIELDFILTERITEM).FIELD_Comment);
            fieldControlComment.DocumentTypeMode = DocumentTypeMode;
            fieldControlComment.DocumentStructName = DocumentStructName;
            // The base call comes last, after all field values are in place, so base logic sees
            // the filled controls.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает контрол поля по его имени
        /// Добавляется вручную при изменении набора полей, вывадимых в свойствах и записываемых в базу в методах
        /// ControlCollectionChangeValues и ControlCollectionSetValues
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // The keys are the field names without the "fieldControl" prefix. An unknown name
            // returns null rather than throwing, so callers must check the result.
            IFieldControl restr = null;
            // Matching follows C# string switch rules and is exact and case-sensitive. For
            // example, "TXTValue" returns fieldControlTXTValue, while "txtvalue",
            // "fieldControlTXTValue" and "FIELD_TXTValue" match no case and return null. A null
            // fieldName also matches nothing and returns null.
            switch(fieldName)
            {
                // The seventeen keys are fixed literals and are not taken from the FIELD_*.Name
                // values that ControlCollectionInit uses as FieldControls keys. Renaming a field
                // therefore means updating this table by hand.
                case "Sequence" :
                    restr = fieldControlSequence;
                    break; 
                case "StdLinkFields" :
                    restr = fieldControlStdLinkFields;
                    break; 
                case "ViewColumn" :
                    restr = fieldControlViewColumn;
                    break; 
                case "DestinationField" :
                    restr = fieldControlDestinationField;
                    break; 
                case "Condition" :
                    restr = fieldControlCondition;
                    break; 
                case "PartRef" :
                    restr = fieldControlPartRef;
                    break; 
                case "FieldRef" :
                    restr = fieldControlFieldRef;
                    break; 
                case "STDPartFieldRef" :
                    restr = fieldControlSTDPartFieldRef;
                    break; 
                case "STDDocumentField" :
                    restr = fieldControlSTDDocumentField;
                    break; 
                case "EnvVariable" :
                    restr = fieldControlEnvVariable;
                    break; 
                case "TheStatus" :
                    restr = fieldControlTheStatus;
                    break; 
                case "TXTValue" :
                    restr = fieldControlTXTValue;
                    break; 
                case "IsByDocument" :
                    restr = fieldControlIsByDocument;
                    break; 
                case "IsByParent" :
                    restr = fieldControlIsByParent;
                    break; 
                case "IsByParentTree" :
                    restr = fieldControlIsByParentTree;
                    break; 
                // OtherXML and Comment return memo controls typed only as IFieldControl, so a
                // caller needs a cast to reach FieldControlMemo members.
                case "OtherXML" :
                    restr = fieldControlOtherXML;
                    break; 
                case "Comment" :
                    restr = fieldControlComment;
                    break; 
            }
            // restr keeps its null start value unless a case matched. A match returns the instance
            // held in the public field itself.
            return restr;
        }

        /// <summary>
        /// Изменяет значения полей объекта при выводе элементов формы в режиме сохранения
        /// Вызывается ТОЛЬКО в случае изменения объекта
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Writes each control's edited value into the matching FIELDFILTERITEM field, in the
            // same order as ControlCollectionSetValues. The base call runs after every field has
            // been written.
            fieldControlSequence.ChangeField((Row as FIELDFILTERITEM).FIELD_Sequence, Row);//g
            // Unlike ControlCollectionSetValues, this method does not set DocumentTypeMode or
            // DocumentStructName on the controls again.
            fieldControlStdLinkFields.ChangeField((Row as FIELDFILTERITEM).FIELD_StdLinkFields, Row);//g
            fieldControlViewColumn.ChangeField((Row as FIELDFILTERITEM).FIELD_ViewColumn, Row);//g
            fieldControlDestinationField.ChangeField((Row as FIELDFILTERITEM).FIELD_DestinationField, Row);//g
            // Nothing in this method calls ValidateFieldValue. Checking the values first is left
            // to whoever calls ControlCollectionChangeValues.
            fieldControlCondition.ChangeField((Row as FIELDFILTERITEM).FIELD_Condition, Row);//g
            fieldControlPartRef.ChangeField((Row as FIELDFILTERITEM).FIELD_PartRef, Row);//g
            fieldControlFieldRef.ChangeField((Row as FIELDFILTERITEM).FIELD_FieldRef, Row);//g
            fieldControlSTDPartFieldRef.ChangeField((Row as FIELDFILTERITEM).FIELD_STDPartFieldRef, Row);//g
            fieldControlSTDDocumentField.ChangeField((Row as FIELDFILTERITEM).FIELD_STDDocumentField, Row);//g
            fieldControlEnvVariable.ChangeField((Row as FIELDFILTERITEM).FIELD_EnvVariable, Row);//g
            // The writes are separate calls with no rollback. If one ChangeField throws, the
            // fields before it keep their new values, and the fields after it and the base call
            // are skipped.
            fieldControlTheStatus.ChangeField((Row as FIELDFILTERITEM).FIELD_TheStatus, Row);//g
            fieldControlTXTValue.ChangeField((Row as FIELDFILTERITEM).FIELD_TXTValue, Row);//g
            fieldControlIsByDocument.ChangeField((Row as FIELDFILTERITEM).FIELD_IsByDocument, Row);//g
            fieldControlIsByParent.ChangeField((Row as FIELDFILTERITEM).FIELD_IsByParent, Row);//g
            fieldControlIsByParentTree.ChangeField((Row as FIELDFILTERITEM).FIELD_IsByParentTree, Row);//g
            fieldControlOtherXML.ChangeField((Row as FIELDFILTERITEM).FIELD_OtherXML, Row);//g
            fieldControlComment.ChangeField((Row as FIELDFILTERITEM).FIELD_Comment, Row);//g
		    // Reached only when all seventeen ChangeField calls have completed without an
		    // exception.
		    base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Deletes all contents of the control collection
        /// </summary>
        /// <returns></returns>
        protected override bool doControlCollectionClear()
        {
            // Any exception during cleanup is swallowed and reported only as false. In that case
            // some controls may already be removed and disposed while FieldControls still lists
            // them.
            bool result = true;

            // One try wraps the whole loop and the Clear call. A failure on any control therefore
            // stops work on every control after it and leaves FieldControls uncleared.
            try
            {

                // Delete fields controls from collection and dispose it
                foreach (DictionaryEntry de in FieldControls)
                {
                    // Останов линка подписки объекта
                    BELLERIA.GUI.Win.Fields.FieldControlBase current_field_control = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
                    // Unsubscribe before disposing, so that a control being torn down cannot raise
                    // OnDataChanged into this row.
                    current_field_control.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    
                    // Очистка контрола
                    OBJECTTYPERowPanelMain.Controls.Remove(current_field_control);
                    // The controls are disposed here. After a successful clear, the public
                    // fieldControl* fields still point to disposed objects until
                    // ControlCollectionInit runs again.
                    current_field_control.Dispose();
                }
                // The collection is cleared only after the loop, because changing a dictionary
                // while enumerating it throws.
                FieldControls.Clear();
                
            }
            catch
            {
                // The bare catch also takes an InvalidCastException from the FieldControlBase
                // cast. An entry of another type ends the cleanup the same way a failing Dispose
                // does.
                result = false;
            }

            // true means every entry was unsubscribed, removed and disposed and the dictionary
            // emptied, and an empty FieldControls gives true straight away. false does not say how
            // far the loop got.
            return result;
        }

        /// <summary>
        /// Подготавливает контрол к сохранению полей в БД
        /// </summary>
        /// <returns></returns>
        protected override bool ControlCollectionValidate()
        {
            // The chain short-circuits. After the first failing field, later ValidateFieldValue
            // calls are skipped, so only errors up to that field are shown. Reordering these lines
            // changes which error the user sees first.
            bool result = true;

            // Worked case: Sequence and StdLinkFields pass and ViewColumn fails, so result becomes
            // false on that line. The && then skips ValidateFieldValue for the fourteen controls
            // from DestinationField to Comment, and they are not checked at all on this pass.
            result = result && fieldControlSequence.ValidateFieldValue();
            result = result && fieldControlStdLinkFields.ValidateFieldValue();
            // ViewColumn is validated like the others even though ControlCollectionInit makes it
            // read-only.
            result = result && fieldControlViewColumn.ValidateFieldValue();
            result = result && fieldControlDestinationField.ValidateFieldValue();
            result = result && fieldControlCondition.ValidateFieldValue();
            result = result && fieldControlPartRef.ValidateFieldValue();
            result = result && fieldControlFieldRef.ValidateFieldValue();
            result = result && fieldControlSTDPartFieldRef.ValidateFieldValue();
            // The order matches ControlCollectionSetValues and ControlCollectionChangeValues: all
            // ten left-column controls come first, then the seven in the right column, each column
            // top to bottom.
            result = result && fieldControlSTDDocumentField.ValidateFieldValue();
            result = result && fieldControlEnvVariable.ValidateFieldValue();
            result = result && fieldControlTheStatus.ValidateFieldValue();
            result = result && fieldControlTXTValue.ValidateFieldValue();
            result = result && fieldControlIsByDocument.ValidateFieldValue();
            result = result && fieldControlIsByParent.ValidateFieldValue();
            result = result && fieldControlIsByParentTree.ValidateFieldValue();
            result = result && fieldControlOtherXML.ValidateFieldValue();
            // Comment is checked only when all sixteen earlier fields have passed.
            result = result && fieldControlComment.ValidateFieldValue();

            // Runs whether validation passed or failed, so the custom hook must not assume valid
            // values.
            AfterControlCollectionValidate();
            // The hook cannot alter the outcome. result was settled before
            // AfterControlCollectionValidate ran and is returned unchanged.
            return result;
        }


        /// <summary>
        /// Выполнение пользовательского кода после проверки контрола коллекции полей на наличие
        /// ошибок в значениях полей
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        #endregion

        #region Методы инициализации контролов, полей и ассоциированного с ними кода

        /// <summary>
        /// Вызывается ТОЛЬКО при открытии документа и добавляет в коллекцию все поля и
        /// соответствующие им контролы, которые буду выводиться на форму
        /// Задает свойства для созданных контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltip texts are looked up in this type's resources under "<control
            // name>.FieldCaptionToolTip" and "<control name>.FieldEditToolTip". A missing key
            // gives null, and the control gets a null default tooltip.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDFILTERITEMRowControl));
            string FieldCaptionDefaultLocalize = string.Empty;
            // The two tooltip texts are shared by all blocks. Each block assigns both before its
            // ControlInit call, so a text never carries over from the previous field, even when a
            // lookup finds nothing.
            string FieldCaptionToolTipDefaultLocalize = string.Empty;
            string FieldEditToolTipDefaultLocalize = string.Empty;


            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlSequence" + ".FieldCaptionToolTip");
            // For this block the keys are "fieldControlSequence.FieldCaptionToolTip" and
            // "fieldControlSequence.FieldEditToolTip".
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlSequence" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlSequence.XmlValue = "";

            // ParentControl is set before ControlInit so that the control can reach this row
            // during its own initialization. Every block below repeats this order.
            fieldControlSequence.ParentControl = this;
            // Nullability and caption come from the row's field definition at this point, so the
            // designer values AllowNull and FieldCaption only apply until this call.
            fieldControlSequence.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_Sequence,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_Sequence.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_Sequence.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            // Handlers are attached once per initialization and removed in
            // doControlCollectionClear. Running this method twice without a clear in between would
            // attach them twice.
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            // All seventeen controls share ctl_OnDataChanged and fieldControl_OnSetError, and
            // nothing here gives a handler per field. Any per-field reaction has to work from the
            // sender or the event arguments.
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The control is registered under the field's Name. doControlCollectionClear later
            // walks this dictionary to unsubscribe and dispose, so a control left out of it is
            // never cleaned up.
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_Sequence.Name, fieldControlSequence);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlSequence,
                                                                         ((FIELDFILTERITEM)Row).FIELD_Sequence);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlStdLinkFields" + ".FieldCaptionToolTip");
            // This block uses the same key pattern with this control's name. A resource named
            // after another control is not found here.
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlStdLinkFields" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlStdLinkFields.XmlValue = "";

            // GUIManager, Row, ReadOnly, Manager and toolTip1 are the same in every block. Only
            // the field object and the two tooltip texts change from one control to the next.
            fieldControlStdLinkFields.ParentControl = this;
            // The hard cast (FIELDFILTERITEM)Row throws InvalidCastException for a row of another
            // type. ControlCollectionSetValues instead uses "as" and fails later with a
            // NullReferenceException.
            fieldControlStdLinkFields.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_StdLinkFields,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_StdLinkFields.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_StdLinkFields.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            // OnDataChanged is attached only after ControlInit, so a change the control raises
            // while it initializes does not reach ctl_OnDataChanged.
            fieldControlStdLinkFields.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlStdLinkFields.OnSetError += new EventHandler(fieldControl_OnSetError);
            // FieldControls.Add follows IDictionary.Add and throws when the key is already
            // present. If two fields shared a Name, initialization would stop at the second one,
            // after that control had already been wired to both handlers.
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_StdLinkFields.Name, fieldControlStdLinkFields);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlStdLinkFields,
                                                                         ((FIELDFILTERITEM)Row).FIELD_StdLinkFields);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlViewColumn" + ".FieldCaptionToolTip");
            // The subscription step above casts documentControl_ with "as". A document control
            // that is not an IObjectUISubscriber gives null there, and SubScribe_Field then throws
            // a NullReferenceException.
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlViewColumn" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlViewColumn.XmlValue = "";

            fieldControlViewColumn.ParentControl = this;
            // ViewColumn still receives ReadOnly here, and the override after its subscription
            // replaces whatever state that produced. The control ends read-only both in editable
            // rows and in read-only ones.
            fieldControlViewColumn.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_ViewColumn,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_ViewColumn.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_ViewColumn.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            // Though read-only, ViewColumn is wired to both shared handlers like the other sixteen
            // controls.
            fieldControlViewColumn.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlViewColumn.OnSetError += new EventHandler(fieldControl_OnSetError);
            // ViewColumn is registered like the rest, so doControlCollectionClear also
            // unsubscribes and disposes it.
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_ViewColumn.Name, fieldControlViewColumn);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlViewColumn,
                                                                         ((FIELDFILTERITEM)Row).FIELD_ViewColumn);
            // Set after ControlInit so that it overrides whatever read-only state ControlInit
            // derived from ReadOnly. This field stays read-only even in edit mode.
            fieldControlViewColumn.IsFieldReadOnly = true;

            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlDestinationField" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlDestinationField" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlDestinationField.XmlValue = "";

            fieldControlDestinationField.ParentControl = this;
            // ControlInit takes ten arguments in a fixed order, the same for all seventeen
            // controls. AllowDBNull and Caption are read from the FIELD_* object in each call and
            // are not cached.
            fieldControlDestinationField.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_DestinationField,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_DestinationField.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_DestinationField.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlDestinationField.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDestinationField.OnSetError += new EventHandler(fieldControl_OnSetError);
            // The key is FIELD_DestinationField.Name, which must differ from the sixteen other
            // field names for this Add to succeed.
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_DestinationField.Name, fieldControlDestinationField);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlDestinationField,
                                                                         ((FIELDFILTERITEM)Row).FIELD_DestinationField);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlCondition" + ".FieldCaptionToolTip");
            // The lookup prefix "fieldControlCondition" is a literal and is not read from the
            // control's Name. Renaming the control needs the resource keys renamed too.
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlCondition" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlCondition.XmlValue = "";

            fieldControlCondition.ParentControl = this;
            fieldControlCondition.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_Condition,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_Condition.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_Condition.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlCondition.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCondition.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Registration comes before the subscription. If SubScribe_Field throws, the control
            // is already in FieldControls, and doControlCollectionClear can still reach it.
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_Condition.Name, fieldControlCondition);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlCondition,
                                                                         ((FIELDFILTERITEM)Row).FIELD_Condition);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlPartRef" + ".FieldCaptionToolTip");
            // From here on every block follows the standard sequence with no step after its
            // subscription, so ViewColumn remains the single exception.
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlPartRef" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlPartRef.XmlValue = "";

            fieldControlPartRef.ParentControl = this;
            fieldControlPartRef.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_PartRef,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_PartRef.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_PartRef.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            // Each handler is attached as a new delegate instance. The removal in
            // doControlCollectionClear with new FieldEventHandler(ctl_OnDataChanged) still matches
            // it, because delegate equality compares target and method.
            fieldControlPartRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlPartRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_PartRef.Name, fieldControlPartRef);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlPartRef,
                                                                         ((FIELDFILTERITEM)Row).FIELD_PartRef);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlFieldRef" + ".FieldCaptionToolTip");
            // FieldRef lies below the design height on screen, but setup order ignores position:
            // it is the seventh control initialized.
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlFieldRef" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlFieldRef.XmlValue = "";

            fieldControlFieldRef.ParentControl = this;
            fieldControlFieldRef.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_FieldRef,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_FieldRef.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_FieldRef.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlFieldRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlFieldRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_FieldRef.Name, fieldControlFieldRef);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlFieldRef,
                                                                         ((FIELDFILTERITEM)Row).FIELD_FieldRef);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlSTDPartFieldRef" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlSTDPartFieldRef" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlSTDPartFieldRef.XmlValue = "";

            // ParentControl always points to this row control. The WinForms parent of each field
            // control is the panel, set in InitializeComponent, so the two links are separate.
            fieldControlSTDPartFieldRef.ParentControl = this;
            fieldControlSTDPartFieldRef.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_STDPartFieldRef,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_STDPartFieldRef.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_STDPartFieldRef.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlSTDPartFieldRef.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSTDPartFieldRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_STDPartFieldRef.Name, fieldControlSTDPartFieldRef);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlSTDPartFieldRef,
                                                                         ((FIELDFILTERITEM)Row).FIELD_STDPartFieldRef);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlSTDDocumentField" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlSTDDocumentField" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlSTDDocumentField.XmlValue = "";

            fieldControlSTDDocumentField.ParentControl = this;
            // ControlInit receives the FIELD_STDDocumentField object itself, and the subscription
            // after it passes that same object for this Row.
            fieldControlSTDDocumentField.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_STDDocumentField,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_STDDocumentField.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_STDDocumentField.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlSTDDocumentField.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSTDDocumentField.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_STDDocumentField.Name, fieldControlSTDDocumentField);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlSTDDocumentField,
                                                                         ((FIELDFILTERITEM)Row).FIELD_STDDocumentField);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlEnvVariable" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlEnvVariable" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlEnvVariable.XmlValue = "";

            // EnvVariable is the last left-column control set up; the seven right-column controls
            // follow.
            fieldControlEnvVariable.ParentControl = this;
            fieldControlEnvVariable.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_EnvVariable,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_EnvVariable.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_EnvVariable.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlEnvVariable.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlEnvVariable.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_EnvVariable.Name, fieldControlEnvVariable);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlEnvVariable,
                                                                         ((FIELDFILTERITEM)Row).FIELD_EnvVariable);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlTheStatus" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlTheStatus" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlTheStatus.XmlValue = "";

            // TheStatus is the first right-column control and the eleventh in setup order, which
            // matches the other per-field methods.
            fieldControlTheStatus.ParentControl = this;
            fieldControlTheStatus.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_TheStatus,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_TheStatus.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_TheStatus.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlTheStatus.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheStatus.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_TheStatus.Name, fieldControlTheStatus);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlTheStatus,
                                                                         ((FIELDFILTERITEM)Row).FIELD_TheStatus);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlTXTValue" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlTXTValue" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlTXTValue.XmlValue = "";

            // TXTValue, the single string control, is set up through the same ControlInit call
            // shape as every other control type.
            fieldControlTXTValue.ParentControl = this;
            fieldControlTXTValue.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_TXTValue,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_TXTValue.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_TXTValue.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlTXTValue.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTXTValue.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_TXTValue.Name, fieldControlTXTValue);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlTXTValue,
                                                                         ((FIELDFILTERITEM)Row).FIELD_TXTValue);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlIsByDocument" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlIsByDocument" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlIsByDocument.XmlValue = "";

            // The three IsBy* controls are initialized back to back, in the same order as on
            // screen.
            fieldControlIsByDocument.ParentControl = this;
            fieldControlIsByDocument.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByDocument,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByDocument.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByDocument.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlIsByDocument.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsByDocument.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_IsByDocument.Name, fieldControlIsByDocument);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlIsByDocument,
                                                                         ((FIELDFILTERITEM)Row).FIELD_IsByDocument);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlIsByParent" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlIsByParent" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlIsByParent.XmlValue = "";

            fieldControlIsByParent.ParentControl = this;
            fieldControlIsByParent.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByParent,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByParent.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByParent.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlIsByParent.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsByParent.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_IsByParent.Name, fieldControlIsByParent);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlIsByParent,
                                                                         ((FIELDFILTERITEM)Row).FIELD_IsByParent);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlIsByParentTree" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlIsByParentTree" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlIsByParentTree.XmlValue = "";

            fieldControlIsByParentTree.ParentControl = this;
            fieldControlIsByParentTree.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByParentTree,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByParentTree.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_IsByParentTree.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlIsByParentTree.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsByParentTree.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_IsByParentTree.Name, fieldControlIsByParentTree);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlIsByParentTree,
                                                                         ((FIELDFILTERITEM)Row).FIELD_IsByParentTree);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlOtherXML" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlOtherXML" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlOtherXML.XmlValue = "";

            // OtherXML is one of two memo controls, and its ControlInit call differs from the
            // others only in the field passed.
            fieldControlOtherXML.ParentControl = this;
            fieldControlOtherXML.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_OtherXML,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_OtherXML.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_OtherXML.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlOtherXML.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOtherXML.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_OtherXML.Name, fieldControlOtherXML);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlOtherXML,
                                                                         ((FIELDFILTERITEM)Row).FIELD_OtherXML);
            // Инициализация контрола 
            FieldCaptionToolTipDefaultLocalize = resources.GetString("" + "fieldControlComment" + ".FieldCaptionToolTip");
            FieldEditToolTipDefaultLocalize = resources.GetString("" + "fieldControlComment" + ".FieldEditToolTip");

            // Значение по умолчанию 
            fieldControlComment.XmlValue = "";

            // Comment is the last control set up, and the base initialization runs right after its
            // subscription.
            fieldControlComment.ParentControl = this;
            fieldControlComment.ControlInit(GUIManager,
                                      Row,
                                      ((FIELDFILTERITEM)Row).FIELD_Comment,
                                      ReadOnly,
                                      Manager,
                                      ((FIELDFILTERITEM)Row).FIELD_Comment.AllowDBNull,
                                      ((FIELDFILTERITEM)Row).FIELD_Comment.Caption,
                                      toolTip1,
                                      FieldCaptionToolTipDefaultLocalize,
                                      FieldEditToolTipDefaultLocalize
                                      );
            fieldControlComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlComment.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Comment is the seventeenth entry. When all names are distinct, FieldControls now
            // holds exactly the seventeen controls that doControlCollectionClear walks.
            FieldControls.Add(((FIELDFILTERITEM)Row).FIELD_Comment.Name, fieldControlComment);

            // Подписка контрола на изменения поля объекта
            if (documentControl_ != null)
                (documentControl_ as BELLERIA.GUI.Win.IObjectUISubscriber).SubScribe_Field(Row, fieldControlComment,
                                                                         ((FIELDFILTERITEM)Row).FIELD_Comment);

            // The base runs only after all seventeen controls are registered in FieldControls, so
            // base logic sees the complete set.
            base.ControlCollectionInit();
        }

        #endregion

        #region Методы, обрабатывающие события на уровне объекта

        /// <summary>
        ///  Отображает сводную информацию по документу
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // Реакция только для режима выполнения, а не проектирования
            if (DesignMode)
                return;

            // Entering the panel tells listeners that this item is opened and active. In design
            // mode it returns early, so no event is raised.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
		/// Панель с элементами управления на форме
		/// </summary>
		protected override Panel PanelMain
		{
			// Returns the stored panel field, so it is null before InitializeComponent and the
			// same instance for the rest of the control's life.
			get
			{
                // The base class places and lays out its content through this panel. It is the
                // same panel the field controls are added to, and the one doControlCollectionClear
                // removes them from.
                return OBJECTTYPERowPanelMain;
			}
		}
		#endregion

        #region Методы для локализации интерфейса

        /// <summary>
        /// Выполняет локализацию текстовых констант, размещенных на данной форме
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Вызов базового метода
            base.doLocalize(localizeParameters);

            // A fresh ComponentResourceManager is built on each call, separate from the one in
            // ControlCollectionInit. Both are keyed to this class's type, so they read the same
            // resources. base.doLocalize has already run by this point, so base texts are applied
            // before the summary template and the field controls.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Objects.OBJECTTYPE.FIELDFILTERITEMRowControl));
            // The summary template is stored only when a row is attached, so localizing before
            // Init leaves the row's summary unset.
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");



            // The null checks let doLocalize run at any point, including before
            // InitializeComponent has created the field controls. Each control gets the same
            // resource set, so its keys must be prefixed with its control name.
            if (this.fieldControlSequence != null)
            {
                // InterfaceResourceSet is assigned before Localize so that the call reads this
                // control's resources. Each doLocalize call replaces the set given by the previous
                // one.
                this.fieldControlSequence.InterfaceResourceSet = resources;
                // Every control gets the same localizeParameters object. When the constructor
                // triggers localization, that object is built from Application.CurrentCulture.
                this.fieldControlSequence.Localize(localizeParameters);
            }
            // Each check tests one field on its own, so if only some controls exist, those are
            // localized and the rest are skipped without error.
            if (this.fieldControlStdLinkFields != null)
            {
                this.fieldControlStdLinkFields.InterfaceResourceSet = resources;
                this.fieldControlStdLinkFields.Localize(localizeParameters);
            }
            // After doControlCollectionClear these fields are not null but refer to disposed
            // controls, so these checks do not skip them.
            if (this.fieldControlViewColumn != null)
            {
                this.fieldControlViewColumn.InterfaceResourceSet = resources;
                this.fieldControlViewColumn.Localize(localizeParameters);
            }
            if (this.fieldControlDestinationField != null)
            {
                this.fieldControlDestinationField.InterfaceResourceSet = resources;
                this.fieldControlDestinationField.Localize(localizeParameters);
            }
            if (this.fieldControlCondition != null)
            {
                this.fieldControlCondition.InterfaceResourceSet = resources;
                this.fieldControlCondition.Localize(localizeParameters);
            }
            if (this.fieldControlPartRef != null)
            {
                this.fieldControlPartRef.InterfaceResourceSet = resources;
                this.fieldControlPartRef.Localize(localizeParameters);
            }
            if (this.fieldControlFieldRef != null)
            {
                this.fieldControlFieldRef.InterfaceResourceSet = resources;
                this.fieldControlFieldRef.Localize(localizeParameters);
            }
            if (this.fieldControlSTDPartFieldRef != null)
            {
                this.fieldControlSTDPartFieldRef.InterfaceResourceSet = resources;
                this.fieldControlSTDPartFieldRef.Localize(localizeParameters);
            }
            if (this.fieldControlSTDDocumentField != null)
            {
                this.fieldControlSTDDocumentField.InterfaceResourceSet = resources;
                this.fieldControlSTDDocumentField.Localize(localizeParameters);
            }
            if (this.fieldControlEnvVariable != null)
            {
                this.fieldControlEnvVariable.InterfaceResourceSet = resources;
                this.fieldControlEnvVariable.Localize(localizeParameters);
            }
            // The right-column controls follow in the same order as in every other per-field
            // method.
            if (this.fieldControlTheStatus != null)
            {
                this.fieldControlTheStatus.InterfaceResourceSet = resources;
                this.fieldControlTheStatus.Localize(localizeParameters);
            }
            if (this.fieldControlTXTValue != null)
            {
                this.fieldControlTXTValue.InterfaceResourceSet = resources;
                this.fieldControlTXTValue.Localize(localizeParameters);
            }
            if (this.fieldControlIsByDocument != null)
            {
                this.fieldControlIsByDocument.InterfaceResourceSet = resources;
                this.fieldControlIsByDocument.Localize(localizeParameters);
            }
            if (this.fieldControlIsByParent != null)
            {
                this.fieldControlIsByParent.InterfaceResourceSet = resources;
                this.fieldControlIsByParent.Localize(localizeParameters);
            }
            if (this.fieldControlIsByParentTree != null)
            {
                this.fieldControlIsByParentTree.InterfaceResourceSet = resources;
                this.fieldControlIsByParentTree.Localize(localizeParameters);
            }
            if (this.fieldControlOtherXML != null)
            {
                this.fieldControlOtherXML.InterfaceResourceSet = resources;
                this.fieldControlOtherXML.Localize(localizeParameters);
            }
            // Comment is localized last. No step after it in this method relies on the other
            // controls having been localized.
            if (this.fieldControlComment != null)
            {
                this.fieldControlComment.InterfaceResourceSet = resources;
                this.fieldControlComment.Localize(localizeParameters);
            }
        }
		#endregion

        #region Методы для работы с кнопками

        /// <summary>
        /// Выполнение пользовательского кода после выполнения стандартной обработки изменения
        /// состояний кнопочной панели
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
           
        }

        #endregion

        #region Методы для добавления сообщений в информационную область

        #endregion

        #region Методы, вызывающиеся при работе с объектом
        

        /// <summary>
        /// Выполнение пользовательского кода после удаления документа из базы
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }


        /// <summary>
        /// Выполнение пользовательского кода после перевода формы в режим редактирования
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }
		#endregion

        #region Прочие методы

        /// <summary>
        /// Выполнение пользовательского кода после приема фокуса для всех объектов
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        
        /// <summary>
        /// Выполнение пользовательского кода перед переводом формы в режим редактирования
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {			
        }
        #endregion

        #region Методы формы
        /// <summary>
        /// Выполнение пользовательского кода после открытия вкладки проектирования документа
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }


        /// <summary>
        /// Выполнение пользовательского кода перед закрытием формы
        /// </summary>
        /// <param name="args">Параметры вызова события закрытия формы</param>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so normally only base.Dispose does the
            // real cleanup.
            if (disposing && (components != null))
            {
                // Runs only when disposing is true, which excludes calls from a finalizer, and
                // only if components was set.
                components.Dispose();
            }
            // Control.Dispose disposes child controls, so the panel and any field controls still
            // on it are released here. Controls that doControlCollectionClear already removed from
            // the panel are not among them.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OBJECTTYPERowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlStdLinkFields = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlViewColumn = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlDestinationField = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlCondition = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlPartRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlFieldRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlSTDPartFieldRef = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlSTDDocumentField = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlEnvVariable = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlTheStatus = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlTXTValue = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsByDocument = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsByParent = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsByParentTree = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlOtherXML = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.fieldControlComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.OBJECTTYPERowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // OBJECTTYPERowPanelMain
            // 
            this.OBJECTTYPERowPanelMain.AutoScroll = true;
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSequence);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlStdLinkFields);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlViewColumn);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlDestinationField);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlCondition);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlPartRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlFieldRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSTDPartFieldRef);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlSTDDocumentField);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlEnvVariable);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTheStatus);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlTXTValue);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsByDocument);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsByParent);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlIsByParentTree);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlOtherXML);
            this.OBJECTTYPERowPanelMain.Controls.Add(this.fieldControlComment);
            this.OBJECTTYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OBJECTTYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.OBJECTTYPERowPanelMain.Name = "OBJECTTYPERowPanelMain";
            this.OBJECTTYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.OBJECTTYPERowPanelMain.TabIndex = 0;
            this.OBJECTTYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0Lo=");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 1;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlStdLinkFields
            // 
            this.fieldControlStdLinkFields.AllowNull = true;
            this.fieldControlStdLinkFields.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDRgdCy0Y/Qt9C4INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
            this.fieldControlStdLinkFields.IsFieldReadOnly = false;
            this.fieldControlStdLinkFields.Location = new System.Drawing.Point(20, 70);
            this.fieldControlStdLinkFields.Name = "fieldControlStdLinkFields";
            this.fieldControlStdLinkFields.Row = null;
            this.fieldControlStdLinkFields.Size = new System.Drawing.Size(450, 50);
            this.fieldControlStdLinkFields.TabIndex = 1;
            this.fieldControlStdLinkFields.Value = null;
            // 
            // fieldControlViewColumn
            // 
            this.fieldControlViewColumn.AllowNull = true;
            this.fieldControlViewColumn.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC70L7QvdC60LAg0L/RgNC10LTRgdGC0LDQstC70LXQvdC40Y8g0L/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
            this.fieldControlViewColumn.IsFieldReadOnly = false;
            this.fieldControlViewColumn.Location = new System.Drawing.Point(20, 120);
            this.fieldControlViewColumn.Name = "fieldControlViewColumn";
            this.fieldControlViewColumn.Row = null;
            this.fieldControlViewColumn.Size = new System.Drawing.Size(450, 50);
            this.fieldControlViewColumn.TabIndex = 1;
            this.fieldControlViewColumn.Value = null;
            // 
            // fieldControlDestinationField
            // 
            this.fieldControlDestinationField.AllowNull = true;
            this.fieldControlDestinationField.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LUg0KU=");
            this.fieldControlDestinationField.IsFieldReadOnly = false;
            this.fieldControlDestinationField.Location = new System.Drawing.Point(20, 170);
            this.fieldControlDestinationField.Name = "fieldControlDestinationField";
            this.fieldControlDestinationField.Row = null;
            this.fieldControlDestinationField.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDestinationField.TabIndex = 1;
            this.fieldControlDestinationField.Value = null;
            // 
            // fieldControlCondition
            // 
            this.fieldControlCondition.AllowNull = true;
            this.fieldControlCondition.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KPRgdC70L7QstC40LU=");
            this.fieldControlCondition.IsFieldReadOnly = false;
            this.fieldControlCondition.Location = new System.Drawing.Point(20, 220);
            this.fieldControlCondition.Name = "fieldControlCondition";
            this.fieldControlCondition.Row = null;
            this.fieldControlCondition.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCondition.TabIndex = 1;
            this.fieldControlCondition.Value = null;
            // 
            // fieldControlPartRef
            // 
            this.fieldControlPartRef.AllowNull = true;
            this.fieldControlPartRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KfQsNGB0YLRjA==");
            this.fieldControlPartRef.IsFieldReadOnly = false;
            this.fieldControlPartRef.Location = new System.Drawing.Point(20, 270);
            this.fieldControlPartRef.Name = "fieldControlPartRef";
            this.fieldControlPartRef.Row = null;
            this.fieldControlPartRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPartRef.TabIndex = 1;
            this.fieldControlPartRef.Value = null;
            // 
            // fieldControlFieldRef
            // 
            this.fieldControlFieldRef.AllowNull = true;
            this.fieldControlFieldRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70LU=");
            this.fieldControlFieldRef.IsFieldReadOnly = false;
            this.fieldControlFieldRef.Location = new System.Drawing.Point(20, 320);
            this.fieldControlFieldRef.Name = "fieldControlFieldRef";
            this.fieldControlFieldRef.Row = null;
            this.fieldControlFieldRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFieldRef.TabIndex = 1;
            this.fieldControlFieldRef.Value = null;
            // 
            // fieldControlSTDPartFieldRef
            // 
            this.fieldControlSTDPartFieldRef.AllowNull = true;
            this.fieldControlSTDPartFieldRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDRh9Cw0YHRgtC4");
            this.fieldControlSTDPartFieldRef.IsFieldReadOnly = false;
            this.fieldControlSTDPartFieldRef.Location = new System.Drawing.Point(20, 370);
            this.fieldControlSTDPartFieldRef.Name = "fieldControlSTDPartFieldRef";
            this.fieldControlSTDPartFieldRef.Row = null;
            this.fieldControlSTDPartFieldRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSTDPartFieldRef.TabIndex = 1;
            this.fieldControlSTDPartFieldRef.Value = null;
            // 
            // fieldControlSTDDocumentField
            // 
            this.fieldControlSTDDocumentField.AllowNull = true;
            this.fieldControlSTDDocumentField.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHRgtCw0L3QtNCw0YDRgtC90L7QtSDQv9C+0LvQtSDQtNC+0LrRg9C80LXQvdGC0LA=");
            this.fieldControlSTDDocumentField.IsFieldReadOnly = false;
            this.fieldControlSTDDocumentField.Location = new System.Drawing.Point(20, 420);
            this.fieldControlSTDDocumentField.Name = "fieldControlSTDDocumentField";
            this.fieldControlSTDDocumentField.Row = null;
            this.fieldControlSTDDocumentField.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSTDDocumentField.TabIndex = 1;
            this.fieldControlSTDDocumentField.Value = null;
            // 
            // fieldControlEnvVariable
            // 
            this.fieldControlEnvVariable.AllowNull = true;
            this.fieldControlEnvVariable.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LXQvNC10L3QvdCw0Y8g0L7QutGA0YPQttC10L3QuNGP");
            this.fieldControlEnvVariable.IsFieldReadOnly = false;
            this.fieldControlEnvVariable.Location = new System.Drawing.Point(20, 470);
            this.fieldControlEnvVariable.Name = "fieldControlEnvVariable";
            this.fieldControlEnvVariable.Row = null;
            this.fieldControlEnvVariable.Size = new System.Drawing.Size(450, 50);
            this.fieldControlEnvVariable.TabIndex = 1;
            this.fieldControlEnvVariable.Value = null;
            // 
            // fieldControlTheStatus
            // 
            this.fieldControlTheStatus.AllowNull = true;
            this.fieldControlTheStatus.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1");
            this.fieldControlTheStatus.IsFieldReadOnly = false;
            this.fieldControlTheStatus.Location = new System.Drawing.Point(490, 20);
            this.fieldControlTheStatus.Name = "fieldControlTheStatus";
            this.fieldControlTheStatus.Row = null;
            this.fieldControlTheStatus.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheStatus.TabIndex = 1;
            this.fieldControlTheStatus.Value = null;
            // 
            // fieldControlTXTValue
            // 
            this.fieldControlTXTValue.AllowNull = true;
            this.fieldControlTXTValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
            this.fieldControlTXTValue.IsFieldReadOnly = false;
            this.fieldControlTXTValue.Location = new System.Drawing.Point(490, 70);
            this.fieldControlTXTValue.Name = "fieldControlTXTValue";
            this.fieldControlTXTValue.Row = null;
            this.fieldControlTXTValue.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTXTValue.TabIndex = 1;
            this.fieldControlTXTValue.Value = null;
            // 
            // fieldControlIsByDocument
            // 
            this.fieldControlIsByDocument.AllowNull = true;
            this.fieldControlIsByDocument.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JIg0L/RgNC10LTQtdC70LDRhSDQtNC+0LrRg9C80LXQvdGC0LA=");
            this.fieldControlIsByDocument.IsFieldReadOnly = false;
            this.fieldControlIsByDocument.Location = new System.Drawing.Point(490, 120);
            this.fieldControlIsByDocument.Name = "fieldControlIsByDocument";
            this.fieldControlIsByDocument.Row = null;
            this.fieldControlIsByDocument.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsByDocument.TabIndex = 1;
            this.fieldControlIsByDocument.Value = null;
            // 
            // fieldControlIsByParent
            // 
            this.fieldControlIsByParent.AllowNull = true;
            this.fieldControlIsByParent.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GM0YHQutC+0Lkg0YHRgtGA0L7QutC1");
            this.fieldControlIsByParent.IsFieldReadOnly = false;
            this.fieldControlIsByParent.Location = new System.Drawing.Point(490, 170);
            this.fieldControlIsByParent.Name = "fieldControlIsByParent";
            this.fieldControlIsByParent.Row = null;
            this.fieldControlIsByParent.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsByParent.TabIndex = 1;
            this.fieldControlIsByParent.Value = null;
            // 
            // fieldControlIsByParentTree
            // 
            this.fieldControlIsByParentTree.AllowNull = true;
            this.fieldControlIsByParentTree.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRgNC+0LTQuNGC0LXQu9GM0YHQutC+0Lkg0YHRgtGA0L7QutC1INCyINC00LXRgNC10LLQtQ==");
            this.fieldControlIsByParentTree.IsFieldReadOnly = false;
            this.fieldControlIsByParentTree.Location = new System.Drawing.Point(490, 220);
            this.fieldControlIsByParentTree.Name = "fieldControlIsByParentTree";
            this.fieldControlIsByParentTree.Row = null;
            this.fieldControlIsByParentTree.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsByParentTree.TabIndex = 1;
            this.fieldControlIsByParentTree.Value = null;
            // 
            // fieldControlOtherXML
            // 
            this.fieldControlOtherXML.AllowNull = true;
            this.fieldControlOtherXML.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTRgNGD0LPQvtC1INC/0L7Qu9C1");
            this.fieldControlOtherXML.IsFieldReadOnly = false;
            this.fieldControlOtherXML.Location = new System.Drawing.Point(490, 270);
            this.fieldControlOtherXML.Name = "fieldControlOtherXML";
            this.fieldControlOtherXML.Row = null;
            this.fieldControlOtherXML.Size = new System.Drawing.Size(450, 50);
            this.fieldControlOtherXML.TabIndex = 1;
            this.fieldControlOtherXML.Value = null;
            // 
            // fieldControlComment
            // 
            this.fieldControlComment.AllowNull = true;
            this.fieldControlComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LzQtdC90YLQsNGA0LjQuQ==");
            this.fieldControlComment.IsFieldReadOnly = false;
            this.fieldControlComment.Location = new System.Drawing.Point(490, 320);
            this.fieldControlComment.Name = "fieldControlComment";
            this.fieldControlComment.Row = null;
            this.fieldControlComment.Size = new System.Drawing.Size(450, 50);
            this.fieldControlComment.TabIndex = 1;
            this.fieldControlComment.Value = null;
            // 
            // FIELDFILTERITEMRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OBJECTTYPERowPanelMain);
            this.Name = "FIELDFILTERITEMRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.OBJECTTYPERowPanelMain, 0);
            this.OBJECTTYPERowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
