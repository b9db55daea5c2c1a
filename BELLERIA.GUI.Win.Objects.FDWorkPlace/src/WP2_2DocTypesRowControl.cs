/*
 * Shows and edits one WP2_2DocTypes row on a panel with three field controls: an integer sequence,
 * a document-type reference and a memo for notes. Init builds a LayoutHelper for the
 * "WP2_2DocTypes" row layout and then hands off to the base Init. ControlCollectionInit binds each
 * field control to its row field, its event handlers, the FieldControls dictionary and, when one
 * is given, the document control's subscription. ControlCollectionSetValues copies row values onto
 * the screen and ControlCollectionChangeValues writes them back. The row is cast with "as" to
 * WP2_2DocTypes, so any other row type yields null and the field accesses throw
 * NullReferenceException.
 */
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using System.Windows.Forms;
using System;
using System.Resources;
using System.ComponentModel;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    ///<summary>
    /// Row control for WorkPlace2_2
    ///</summary>
    public class WP2_2DocTypesRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Docked panel that hosts all three field controls; PanelMain exposes it to the base
        /// class, and doControlCollectionClear removes field controls from it before disposing
        /// them.
        /// </summary>
        private Panel FDWorkPlaceRowPanelMain;

		/// <summary>
		/// Created in InitializeComponent and returned by GetFieldControl for the name
		/// "WPDTSequence".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlWPDTSequence;

		/// <summary>
		/// Created in InitializeComponent and returned by GetFieldControl for the name
		/// "WPDTDocumentTypeRef".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlWPDTDocumentTypeRef;

		/// <summary>
		/// Created in InitializeComponent and returned by GetFieldControl for the name "WPDTNotes".
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlWPDTNotes;


        /// <summary>
        /// Конструктор для дизайнера формы
        /// </summary>
        public WP2_2DocTypesRowControl() : this(null)
        {
        }

        /// <summary>
        /// Starts empty and is changed only through setPropertiesPrefix.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        /// <summary>
        /// списко объектов, которые иногда приходится почистить Dispose
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор, используемый в приложении
        /// </summary>
        /// <param name="manager">IGUIObjectManager</param>
		public WP2_2DocTypesRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // Creates the panel and field controls first, so the Localize call that follows finds
            // them and can hand each one the resource set.
            InitializeComponent();

            // The parameterless designer constructor passes a null manager, so localization runs
            // only at run time with a real manager. It uses the application's current culture.
            if (!DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, the language and layouts path come from the parent collection's
            // document, so parentRowCollection must then be non-null. Otherwise they come from the
            // row itself. Both branches use the same layout name and an empty second argument.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2DocTypes", String.Empty,
                    parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
	            layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2DocTypes", String.Empty,
	                rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            // The helper is in place before base.Init runs. Both properties-file getters below
            // dereference layoutHelper_ and would throw if it were still null.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the prefix in prop_extra_prefix; nothing else in this class changes it.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Both names are delegated to the LayoutHelper built in Init: this one comes from
        /// GetSettingsFileName, the full one from FileName.
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// Устанавливает значения на экранных контренах в соотвествии со значениями полей объекта Row
        /// </summary>
        /// <param name="Row">Объект доступа к данным (который лежит внутри)</param>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // For each control, the row's field object becomes FieldValue, and the control
            // inherits this row control's DocumentTypeMode and DocumentStructName. The base
            // implementation runs after all three are set.
            fieldControlWPDTSequence.FieldValue =  (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence;
            fieldControlWPDTSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlWPDTSequence.DocumentStructName = DocumentStructName;
            fieldControlWPDTDocumentTypeRef.FieldValue =  (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef;
            fieldControlWPDTDocumentTypeRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlWPDTDocumentTypeRef.DocumentStructName = DocumentStructName;
            fieldControlWPDTNotes.FieldValue =  (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes;
            fieldControlWPDTNotes.DocumentTypeMode = DocumentTypeMode;
            fieldControlWPDTNotes.DocumentStructName = DocumentStructName;

            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Matches on the bare field names, case-sensitively. Any other name, including null, falls
        /// through the switch and returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl theField = null;
            switch (fieldName)
            {
                case "WPDTSequence":
                   theField =  fieldControlWPDTSequence;
                   break;
                case "WPDTDocumentTypeRef":
                   theField =  fieldControlWPDTDocumentTypeRef;
                   break;
                case "WPDTNotes":
                   theField =  fieldControlWPDTNotes;
                   break;
            }
            return theField;
        }
        /// <summary>
        /// Перенос значений с экранных контроллов в объект доступа к данным
        /// </summary>
        /// <param name="Row">Объект доступа к данным в который будут записаны значения</param>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Each control writes its edited value into its own field object on the same row. The
            // base implementation then runs with that row.
            fieldControlWPDTSequence.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence, Row);
            fieldControlWPDTDocumentTypeRef.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef, Row);
            fieldControlWPDTNotes.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes, Row);

            base.ControlCollectionChangeValues(Row);
        }


        /// <summary>
        /// Инициализация контролов внутри ROW контрола
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Корневой объект локализации
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2DocTypesRowControl));

            // Tooltip texts are looked up under "<controlName>.FieldCaptionToolTip" and
            // "<controlName>.FieldEditToolTip"; ResourceManager.GetString returns null when a key
            // is absent.
            string fCapToolTip = String.Empty;
            string fEditToolTip = String.Empty;
            fCapToolTip = resources.GetString("fieldControlWPDTSequence.FieldCaptionToolTip");
            fEditToolTip = resources.GetString("fieldControlWPDTSequence.FieldEditToolTip");
            // XmlValue is cleared and ParentControl set before ControlInit. ControlInit receives
            // the row field, the read-only flag, the field's AllowDBNull and Caption, and the
            // shared toolTip1.
            fieldControlWPDTSequence.XmlValue = "";
            fieldControlWPDTSequence.ParentControl = this;
            fieldControlWPDTSequence.ControlInit(GUIManager, Row,
                (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence.Caption, toolTip1,
                fCapToolTip, fEditToolTip);

            // Edits flow to ctl_OnDataChanged and errors to fieldControl_OnSetError. The control
            // is then registered in FieldControls under the field's Name, the key that
            // doControlCollectionClear walks.
            fieldControlWPDTSequence.OnDataChanged += this.ctl_OnDataChanged;
            fieldControlWPDTSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence.Name, fieldControlWPDTSequence);
            // Subscription happens only when a document control was supplied. The cast throws
            // InvalidCastException if that control does not implement IObjectUISubscriber.
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlWPDTSequence, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTSequence);
            
            // Same wiring sequence as for the sequence control, here for the document-type
            // reference field.
            fCapToolTip = resources.GetString("fieldControlWPDTDocumentTypeRef.FieldCaptionToolTip");
            fEditToolTip = resources.GetString("fieldControlWPDTDocumentTypeRef.FieldEditToolTip");
            fieldControlWPDTDocumentTypeRef.XmlValue = "";
            fieldControlWPDTDocumentTypeRef.ParentControl = this;
            fieldControlWPDTDocumentTypeRef.ControlInit(GUIManager, Row,
                (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef.Caption, toolTip1,
                fCapToolTip, fEditToolTip);

            fieldControlWPDTDocumentTypeRef.OnDataChanged += this.ctl_OnDataChanged;
            fieldControlWPDTDocumentTypeRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef.Name, fieldControlWPDTDocumentTypeRef);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlWPDTDocumentTypeRef, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTDocumentTypeRef);
            
            // Same wiring sequence again, for the notes memo field.
            fCapToolTip = resources.GetString("fieldControlWPDTNotes.FieldCaptionToolTip");
            fEditToolTip = resources.GetString("fieldControlWPDTNotes.FieldEditToolTip");
            fieldControlWPDTNotes.XmlValue = "";
            fieldControlWPDTNotes.ParentControl = this;
            fieldControlWPDTNotes.ControlInit(GUIManager, Row,
                (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes,
                ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes.Caption, toolTip1,
                fCapToolTip, fEditToolTip);

            fieldControlWPDTNotes.OnDataChanged += this.ctl_OnDataChanged;
            fieldControlWPDTNotes.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes.Name, fieldControlWPDTNotes);
            if (documentControl_ != null)
                ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlWPDTNotes, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2DocTypes).FIELD_WPDTNotes);
            
            // The base initialization runs only after all three controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// Очистка коллекции контроллов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Each registered control loses its OnDataChanged handler, is removed from the main
            // panel and is disposed. Any exception in the loop or in the Clear makes the method
            // return false, and the entries not yet reached stay in FieldControls.
            bool result = true;
            try
            {
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    FieldControlBase lPC = (FieldControlBase)de.Value;
                    lPC.OnDataChanged -= this.ctl_OnDataChanged;
                    FDWorkPlaceRowPanelMain.Controls.Remove(lPC);
                    lPC.Dispose();
                }
                // Emptying the dictionary after the loop rather than inside it avoids changing the
                // collection while it is being enumerated.
                FieldControls.Clear();
            }
            catch
            {
                return false;
            }
            return result;
        }
        /// <summary>
        /// Определяет могут ли данные на экранной колекции контроллов быть занесены в objectRow дополнительно к простой проверке пустых полейы
        /// </summary>
        /// <returns>true - если данные могут быть занесены, false - если есть некорректность данных</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits, so validation stops at the first failure. For example, if the
            // sequence is invalid, the document-type and notes controls are not validated at all.
            // AfterControlCollectionValidate runs whatever the result.
            bool result = true;
            result = result && fieldControlWPDTSequence.ValidateFieldValue();
            result = result && fieldControlWPDTDocumentTypeRef.ValidateFieldValue();
            result = result && fieldControlWPDTNotes.ValidateFieldValue();

            AfterControlCollectionValidate();
            return result;
        }
        private void panelMain_Enter(object sender, EventArgs e)
        {
            // In the designer nothing is raised. At run time, focus entering the panel announces
            // this control as the active item with type IRowControl.
            if (DesignMode) return;
            Rise_OnItemSelect(new ActiveItemArgument ((ActiveItemArgument.ActiveItemType.IRowControl), this));
        }

        /// <summary>
        /// Gives the base class the panel created in InitializeComponent.
        /// </summary>
        protected override Panel PanelMain
        {
            get { return FDWorkPlaceRowPanelMain; }
        }

        /// <summary>
        /// локализация себя
        /// </summary>
        /// <param name="localizeParameters">параметры локализации с установленным языком</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first. A fresh resource manager for this type then
            // supplies the row's summary template, but only when a row is bound.
            base.doLocalize(localizeParameters);
                    ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2DocTypesRowControl));

            if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            
			// Each control gets this class's resources as its InterfaceResourceSet before its own
			// Localize, so it can look up texts in them. The null checks skip any control not yet
			// created.
			if (fieldControlWPDTSequence != null)
            {
                fieldControlWPDTSequence.InterfaceResourceSet = resources;
                fieldControlWPDTSequence.Localize(localizeParameters);
            }            
			if (fieldControlWPDTDocumentTypeRef != null)
            {
                fieldControlWPDTDocumentTypeRef.InterfaceResourceSet = resources;
                fieldControlWPDTDocumentTypeRef.Localize(localizeParameters);
            }            
			if (fieldControlWPDTNotes != null)
            {
                fieldControlWPDTNotes.InterfaceResourceSet = resources;
                fieldControlWPDTNotes.Localize(localizeParameters);
            }            
        }

        /// <summary>
        /// Освобождение используемых ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose (disposing true)
            // and only when it is not null; the base disposal always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 734×320 panel docked to fill the control and stacks the three 450×50 field
        /// controls at y 20, 70 and 120. Captions are decoded from Base64 via SystemUtils. Layout
        /// is suspended while they are added, and the panel's Enter event is hooked to
        /// panelMain_Enter.
        /// </summary>
        private void InitializeComponent()
        {
			this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlWPDTSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlWPDTDocumentTypeRef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.fieldControlWPDTNotes = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.FDWorkPlaceRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// FDWorkPlaceRowPanelMain
			// 
			this.FDWorkPlaceRowPanelMain.AutoScroll = true;
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlWPDTSequence);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlWPDTDocumentTypeRef);
			this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlWPDTNotes);
			this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
			this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.FDWorkPlaceRowPanelMain.TabIndex = 0;
			this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlWPDTSequence
			// 
			this.fieldControlWPDTSequence.AllowNull = true;
			this.fieldControlWPDTSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlWPDTSequence.IsFieldReadOnly = false;
			this.fieldControlWPDTSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlWPDTSequence.Name = "fieldControlWPDTSequence";
			this.fieldControlWPDTSequence.Row = null;
			this.fieldControlWPDTSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWPDTSequence.TabIndex = 1;
			this.fieldControlWPDTSequence.Value = null;
			// 
			// fieldControlWPDTDocumentTypeRef
			// 
			this.fieldControlWPDTDocumentTypeRef.AllowNull = true;
			this.fieldControlWPDTDocumentTypeRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/INC00L7QutGD0LzQtdC90YLQsA==");
			this.fieldControlWPDTDocumentTypeRef.IsFieldReadOnly = false;
			this.fieldControlWPDTDocumentTypeRef.Location = new System.Drawing.Point(20, 70);
			this.fieldControlWPDTDocumentTypeRef.Name = "fieldControlWPDTDocumentTypeRef";
			this.fieldControlWPDTDocumentTypeRef.Row = null;
			this.fieldControlWPDTDocumentTypeRef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWPDTDocumentTypeRef.TabIndex = 1;
			this.fieldControlWPDTDocumentTypeRef.Value = null;
			// 
			// fieldControlWPDTNotes
			// 
			this.fieldControlWPDTNotes.AllowNull = true;
			this.fieldControlWPDTNotes.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40Y8=");
			this.fieldControlWPDTNotes.IsFieldReadOnly = false;
			this.fieldControlWPDTNotes.Location = new System.Drawing.Point(20, 120);
			this.fieldControlWPDTNotes.Name = "fieldControlWPDTNotes";
			this.fieldControlWPDTNotes.Row = null;
			this.fieldControlWPDTNotes.Size = new System.Drawing.Size(450, 50);
			this.fieldControlWPDTNotes.TabIndex = 1;
			this.fieldControlWPDTNotes.Value = null;
			// 
			// WP2_2DocTypesRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FDWorkPlaceRowPanelMain);
			this.Name = "WP2_2DocTypesRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
			this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        /// <summary>
        /// действия выполняемые после инициализации контрола
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Действия выполняемые перед закрытием контрола
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        /// <summary>
        /// действия после выполнения проверок данных в экранной коллекции контроллов
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// действия после реконструкции WP и создания его в новом виде
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// действия, применяемые к кнопкам, созданным динамически
        /// </summary>
        /// <remarks>
        /// !IMPORTANT! чтобы заработала сущность панели кнопок должны быть созданы на форме
        /// и добавлены в CommonButtons.allButtons
        /// UPDATE: вызовы на форме теперь выполняются именно здесь
        /// </remarks>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Действия выполняемые после успешного удаления
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Действия выполняемые после того, как появится возможность редактировать данные
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// действия выполняемые после выбора строки
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Действия выполняемые перед открытием возможности редактирования
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
    }
}
