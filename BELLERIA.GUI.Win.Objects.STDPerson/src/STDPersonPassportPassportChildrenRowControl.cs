/*
 * A row editor for one STDPersonPassportPassportChildren row that shows four field editors
 * (sequence, gender, name, birth day) on a single panel. Init first builds the LayoutHelper that
 * the properties file names come from. ControlCollectionInit then binds each editor to its row
 * field, hooks its events and records it in FieldControls under the field's Name. After that,
 * ControlCollectionSetValues and ControlCollectionChangeValues push the row's field objects into
 * the editors, and ControlCollectionValidate checks them. doControlCollectionClear detaches,
 * removes and disposes whatever FieldControls holds, and doLocalize hands one resource set to
 * every editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.Common;
using BELLERIA.Resources;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDPerson;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	public partial class STDPersonPassportPassportChildrenRowControl : BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		/// <summary>
		/// Конструктор
		/// </summary>
		public STDPersonPassportPassportChildrenRowControl() : this(null)
		{
		}

		/// <summary>
		/// Empty until setPropertiesPrefix assigns it.
		/// </summary>
		protected string prop_extra_prefix = string.Empty;
		/// <summary>
		/// The base constructor runs before InitializeComponent, and the field editors are built
		/// there. The parameterless constructor passes null, so it builds the controls without
		/// localizing them; localization also never runs in the designer.
		/// </summary>
		public STDPersonPassportPassportChildrenRowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();

			if (!DesignMode)
			{
				if (manager is not null)
				{
					Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
				}
			}
		}
		
		/// <summary>
		/// Инициализация контрола
		/// </summary>
		/// <param name="guiManager">Менеджер GUI объекта</param>
		/// <param name="rowToEdit">Строка, с которой работает GUI-объект для внешних соединений</param>
		/// <param name="parentRowCollection">Коллекция строк родительского объекта</param>
		/// <param name="documentControl"></param>
		/// <param name="readOnly">Только для чтения</param>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// With no row, the language and the layout path come from the parent collection's
			// document, so parentRowCollection must not be null in that case or this line throws
			// NullReferenceException.
			if (rowToEdit is null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportPassportChildren", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDPersonPassportPassportChildren", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// The base Init runs only after layoutHelper_ is assigned, so any base code that reads
			// propertiesFileName or propertiesFullFileName during Init sees this row type's
			// layout.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(String prefix)
		{
			prop_extra_prefix=prefix;
		}

		/// <summary>
		/// Reads layoutHelper_, which only Init assigns, so reading this before Init throws
		/// NullReferenceException.
		/// </summary>
		protected override string propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		/// <summary>
		/// Like propertiesFileName, this depends on Init having set layoutHelper_.
		/// </summary>
		protected override string propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// The as cast gives null for a row of any other type, and the next member access then
		/// throws NullReferenceException. Each editor gets its field object plus the document mode
		/// and struct name before the base class runs.
		/// </summary>
		protected override void ControlCollectionSetValues(IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as STDPersonPassportPassportChildren).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlChildrenGender.FieldValue = (Row as STDPersonPassportPassportChildren).FIELD_ChildrenGender;
			fieldControlChildrenGender.DocumentTypeMode = DocumentTypeMode;
			fieldControlChildrenGender.DocumentStructName = DocumentStructName;
			fieldControlChildrenName.FieldValue = (Row as STDPersonPassportPassportChildren).FIELD_ChildrenName;
			fieldControlChildrenName.DocumentTypeMode = DocumentTypeMode;
			fieldControlChildrenName.DocumentStructName = DocumentStructName;
			fieldControlChildrenBirthDay.FieldValue = (Row as STDPersonPassportPassportChildren).FIELD_ChildrenBirthDay;
			fieldControlChildrenBirthDay.DocumentTypeMode = DocumentTypeMode;
			fieldControlChildrenBirthDay.DocumentStructName = DocumentStructName;
			
			base.ControlCollectionSetValues(Row);
		}
		
		/// <summary>
		/// Maps a bare field name to its editor and returns null for any name not listed. The names
		/// here are literals, while FieldControls is keyed by each field's Name property.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch (fieldName)
			{
				case "Sequence":
					result = fieldControlSequence;
					break;
				case "ChildrenGender":
					result = fieldControlChildrenGender;
					break;
				case "ChildrenName":
					result = fieldControlChildrenName;
					break;
				case "ChildrenBirthDay":
					result = fieldControlChildrenBirthDay;
					break;
			}
			
			return result;
		}
		
		/// <summary>
		/// Hands every editor its field object together with the row, in the same order as the
		/// editors were initialized, and then lets the base class finish.
		/// </summary>
		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlSequence.ChangeField((Row as STDPersonPassportPassportChildren).FIELD_Sequence, Row);
			fieldControlChildrenGender.ChangeField((Row as STDPersonPassportPassportChildren).FIELD_ChildrenGender, Row);
			fieldControlChildrenName.ChangeField((Row as STDPersonPassportPassportChildren).FIELD_ChildrenName, Row);
			fieldControlChildrenBirthDay.ChangeField((Row as STDPersonPassportPassportChildren).FIELD_ChildrenBirthDay, Row);
			
			base.ControlCollectionChangeValues(Row);
		}
		
		/// <summary>
		/// Repeats one sequence for each field. It reads the caption and edit tooltips from this
		/// type's resources under "&lt;control name&gt;.FieldCaptionToolTip" and "&lt;control
		/// name&gt;.FieldEditToolTip". It clears XmlValue and binds the editor through ControlInit,
		/// taking the null rule and the caption from the field itself. It then hooks the change and
		/// error events and adds the editor to FieldControls. Row is cast directly, so a row of
		/// another type throws InvalidCastException.
		/// </summary>
		protected override void ControlCollectionInit()
		{
			ComponentResourceManager resources;
			string toolTipCaption;
			string toolTipDescription;

			resources = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportPassportChildrenRowControl));
			toolTipCaption = String.Empty;
			toolTipDescription = String.Empty;

			toolTipCaption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			toolTipDescription = resources.GetString("fieldControlSequence.FieldEditToolTip");

			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;

			fieldControlSequence.ControlInit(GUIManager, Row, ((STDPersonPassportPassportChildren)Row).FIELD_Sequence, ReadOnly, Manager, ((STDPersonPassportPassportChildren)Row).FIELD_Sequence.AllowDBNull, ((STDPersonPassportPassportChildren)Row).FIELD_Sequence.Caption, toolTip1, toolTipCaption, toolTipDescription);
			fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
			
			FieldControls.Add(((STDPersonPassportPassportChildren)Row).FIELD_Sequence.Name, fieldControlSequence);
			// Subscribes the editor to the document control only when one was given to Init.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlSequence, ((STDPersonPassportPassportChildren)Row).FIELD_Sequence);

			// The tooltip variables are overwritten here, so a missing resource key leaves
			// whatever GetString returns rather than the previous field's text.
			toolTipCaption = resources.GetString("fieldControlChildrenGender.FieldCaptionToolTip");
			toolTipDescription = resources.GetString("fieldControlChildrenGender.FieldEditToolTip");

			fieldControlChildrenGender.XmlValue = "";
			fieldControlChildrenGender.ParentControl = this;

			fieldControlChildrenGender.ControlInit(GUIManager, Row, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenGender, ReadOnly, Manager, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenGender.AllowDBNull, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenGender.Caption, toolTip1, toolTipCaption, toolTipDescription);
			fieldControlChildrenGender.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlChildrenGender.OnSetError += new EventHandler(fieldControl_OnSetError);
			
			// Keys come from the field's Name. Running this method again without
			// doControlCollectionClear adds the same keys a second time.
			FieldControls.Add(((STDPersonPassportPassportChildren)Row).FIELD_ChildrenGender.Name, fieldControlChildrenGender);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlChildrenGender, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenGender);

			toolTipCaption = resources.GetString("fieldControlChildrenName.FieldCaptionToolTip");
			toolTipDescription = resources.GetString("fieldControlChildrenName.FieldEditToolTip");

			fieldControlChildrenName.XmlValue = "";
			fieldControlChildrenName.ParentControl = this;

			fieldControlChildrenName.ControlInit(GUIManager, Row, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenName, ReadOnly, Manager, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenName.AllowDBNull, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenName.Caption, toolTip1, toolTipCaption, toolTipDescription);
			fieldControlChildrenName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlChildrenName.OnSetError += new EventHandler(fieldControl_OnSetError);
			
			FieldControls.Add(((STDPersonPassportPassportChildren)Row).FIELD_ChildrenName.Name, fieldControlChildrenName);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlChildrenName, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenName);

			toolTipCaption = resources.GetString("fieldControlChildrenBirthDay.FieldCaptionToolTip");
			toolTipDescription = resources.GetString("fieldControlChildrenBirthDay.FieldEditToolTip");

			fieldControlChildrenBirthDay.XmlValue = "";
			fieldControlChildrenBirthDay.ParentControl = this;

			fieldControlChildrenBirthDay.ControlInit(GUIManager, Row, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenBirthDay, ReadOnly, Manager, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenBirthDay.AllowDBNull, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenBirthDay.Caption, toolTip1, toolTipCaption, toolTipDescription);
			fieldControlChildrenBirthDay.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
			fieldControlChildrenBirthDay.OnSetError += new EventHandler(fieldControl_OnSetError);
			
			FieldControls.Add(((STDPersonPassportPassportChildren)Row).FIELD_ChildrenBirthDay.Name, fieldControlChildrenBirthDay);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field(Row, fieldControlChildrenBirthDay, ((STDPersonPassportPassportChildren)Row).FIELD_ChildrenBirthDay);

			base.ControlCollectionInit();
		}

		/// <summary>
		/// Runs over every entry in FieldControls. Removing the handler with a new delegate works
		/// because delegates compare equal by target and method. Any exception stops the loop and
		/// returns false, so some editors may already be disposed while FieldControls is left
		/// uncleared.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				foreach(System.Collections.DictionaryEntry ctl in FieldControls)
				{
					FieldControlBase fieldControl = (FieldControlBase)ctl.Value;
					fieldControl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

					STDPersonRowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				// Cleared only after every editor has been removed and disposed, so a later
				// ControlCollectionInit can add the same keys again.
				FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// &amp;&amp; short-circuits, so the first failing editor stops the rest. For example, if
		/// Sequence fails, Gender, Name and BirthDay are never validated.
		/// AfterControlCollectionValidate runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool result = true;
			result = result && fieldControlSequence.ValidateFieldValue();
			result = result && fieldControlChildrenGender.ValidateFieldValue();
			result = result && fieldControlChildrenName.ValidateFieldValue();
			result = result && fieldControlChildrenBirthDay.ValidateFieldValue();

		    AfterControlCollectionValidate();
			return result;
		}

		/// <summary>
		/// Entering the panel reports this control as the active row control, except in the
		/// designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		/// <summary>
		/// Gives the base class the designer-built panel that holds the field editors.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return STDPersonRowPanelMain;
			}
		}

		/// <summary>
		/// The base localizes first, then one resource manager for this type serves the summary
		/// template and every editor. When called from the constructor the editors already exist,
		/// but Row may not yet be set, so the summary template is skipped.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);

			System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager(typeof(STDPersonPassportPassportChildrenRowControl));
			if (Row != null)
				Row.SummaryTemplate = res.GetString("SummaryTemplate");
			if (fieldControlSequence != null)
			{
                fieldControlSequence.InterfaceResourceSet = res;
                fieldControlSequence.Localize(localizeParameters);
            }
			if (fieldControlChildrenGender != null)
			{
                fieldControlChildrenGender.InterfaceResourceSet = res;
                fieldControlChildrenGender.Localize(localizeParameters);
            }
			if (fieldControlChildrenName != null)
			{
                fieldControlChildrenName.InterfaceResourceSet = res;
                fieldControlChildrenName.Localize(localizeParameters);
            }
			if (fieldControlChildrenBirthDay != null)
			{
                fieldControlChildrenBirthDay.InterfaceResourceSet = res;
                fieldControlChildrenBirthDay.Localize(localizeParameters);
            }
		}

		/// <summary>
		/// This and each override below are empty, so the base class's calls to these hooks do
		/// nothing for this row type.
		/// </summary>
		protected override void AfterInit_CustomCode()
		{
		}
		
		protected override void BeforeClose_CustomCode(CancelEventArgs args)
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
		
		/// <summary>
		/// Like the hooks above, this is empty, so code that must run before editing starts goes
		/// here.
		/// </summary>
		protected override void BeforeEdit_CustomCode()
		{
		}
	}
}
