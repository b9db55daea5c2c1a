/*
 * Binds the three fields of an FDRoleMembers row (Sequence, TheUser and TheGroup) to the field
 * controls that the designer part places on the main panel. ControlCollectionInit ties each
 * control to its row field, hooks its change and error events, registers it in FieldControls under
 * the field name and subscribes it with the document control. doControlCollectionClear undoes that
 * registration. Validation, value changes and value copies walk the same three controls in the
 * same order before handing on to the base class. GetFieldControl maps a field name back to its
 * control, and localization pushes this type's resources into each control.
 */
namespace BELLERIA.GUI.Win.Objects.FDRoles
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Text;
	using System.Windows.Forms;
	using System.Resources;

    using BELLERIA.GUI.Win.Fields;
	using BELLERIA.GUI.Win.Common;
	using BELLERIA.GUI.GUIEvents;
	using BELLERIA.Common;

    using BELLERIA.BLL.Objects.FDRoles;
    using BELLERIA.BLL.Document;


    public partial class FDRoleMembersRowControl
    {
		#region Control collection initialization
        /// <summary>
        /// Created and placed on FDRolesRowPanelMain by InitializeComponent, but bound to a row
        /// only later, in ControlCollectionInit.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheUser;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlTheGroup;

        /// <summary>
        /// Инициализация контролов
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // This type's resources supply the caption and edit tooltips; GetString returns null
            // for a missing key, and that null is passed on to ControlInit unchanged.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDRoleMembersRowControl));
            string captionToolTip = string.Empty;
            string editToolTip = string.Empty;
            string buttonToolTip = string.Empty;
            captionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            fieldControlSequence.XmlValue = "";
            fieldControlSequence.ParentControl = (IRowControl)this;
            // Row is cast to FDRoleMembers for every field, so a row of any other type makes this
            // method throw; nullability and caption are taken from the row field itself rather
            // than from the designer values.
            fieldControlSequence.ControlInit(GUIManager, Row, ((FDRoleMembers)Row).FIELD_Sequence, ReadOnly, 
                Manager, ((FDRoleMembers)Row).FIELD_Sequence.AllowDBNull, 
                ((FDRoleMembers)Row).FIELD_Sequence.Caption,  toolTip1, captionToolTip, editToolTip );
            // All three controls share the same change and error handlers, so the base class sees
            // every field change through one path.
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Keyed by the row field's name, which is the same string GetFieldControl switches on;
            // doControlCollectionClear walks and empties this collection.
            FieldControls.Add(((FDRoleMembers)Row).FIELD_Sequence.Name, fieldControlSequence);
			// Subscription happens only when a document control was supplied; without one the
			// field is registered locally but not subscribed.
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field( Row, fieldControlSequence, ((FDRoleMembers)Row).FIELD_Sequence);
            captionToolTip = resources.GetString("fieldControlTheUser.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlTheUser.FieldEditToolTip");
            fieldControlTheUser.XmlValue = "";
            fieldControlTheUser.ParentControl = (IRowControl)this;
            fieldControlTheUser.ControlInit(GUIManager, Row, ((FDRoleMembers)Row).FIELD_TheUser, ReadOnly, 
                Manager, ((FDRoleMembers)Row).FIELD_TheUser.AllowDBNull, 
                ((FDRoleMembers)Row).FIELD_TheUser.Caption,  toolTip1, captionToolTip, editToolTip );
            fieldControlTheUser.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheUser.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FDRoleMembers)Row).FIELD_TheUser.Name, fieldControlTheUser);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field( Row, fieldControlTheUser, ((FDRoleMembers)Row).FIELD_TheUser);
            captionToolTip = resources.GetString("fieldControlTheGroup.FieldCaptionToolTip");
            editToolTip = resources.GetString("fieldControlTheGroup.FieldEditToolTip");
            fieldControlTheGroup.XmlValue = "";
            fieldControlTheGroup.ParentControl = (IRowControl)this;
            fieldControlTheGroup.ControlInit(GUIManager, Row, ((FDRoleMembers)Row).FIELD_TheGroup, ReadOnly, 
                Manager, ((FDRoleMembers)Row).FIELD_TheGroup.AllowDBNull, 
                ((FDRoleMembers)Row).FIELD_TheGroup.Caption,  toolTip1, captionToolTip, editToolTip );
            fieldControlTheGroup.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheGroup.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add(((FDRoleMembers)Row).FIELD_TheGroup.Name, fieldControlTheGroup);
			if (documentControl_ != null) ((IObjectUISubscriber)documentControl_).SubScribe_Field( Row, fieldControlTheGroup, ((FDRoleMembers)Row).FIELD_TheGroup);
            // The base part runs last, when all three controls are already in FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Уделение контролов
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
                // For each registered control, the OnDataChanged handler is detached, the control
                // is taken off the panel and then disposed.
                foreach(DictionaryEntry o in FieldControls)
                {
                    FieldControlBase ctl = (FieldControlBase)o.Value;
                    // A fresh delegate to the same method and target removes the earlier
                    // subscription, because delegate equality compares target and method.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    FDRolesRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                FieldControls.Clear();
            }
            catch 
            {
                // Any exception ends the loop and is reported only as false; FieldControls is then
                // not cleared and may still hold controls already disposed.
                res = false;
            }
            return res;
        }
        #endregion Control collection initialization

        #region Field control validation

        /// <summary>
        /// Проверка значений установленных в контролы
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool res = true;
            // The && chain stops at the first failure: if Sequence fails, ValidateFieldValue is
            // never called on TheUser or TheGroup.
            res = res && fieldControlSequence.ValidateFieldValue();
            res = res && fieldControlTheUser.ValidateFieldValue();
            res = res && fieldControlTheGroup.ValidateFieldValue();
            // Runs whether validation passed or not, before the combined result is returned.
            AfterControlCollectionValidate();

            return res;
        }

		#endregion Field control validation

        #region Редактирование контролов
        /// <summary>
        /// Редактирование контролов
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // The parameter named Row hides the control's Row property, so each control is
            // switched to the passed row's field; for a row that is not an FDRoleMembers, the as
            // cast yields null and the member access throws.
            fieldControlSequence.ChangeField((Row as FDRoleMembers).FIELD_Sequence, Row);
            fieldControlTheUser.ChangeField((Row as FDRoleMembers).FIELD_TheUser, Row);
            fieldControlTheGroup.ChangeField((Row as FDRoleMembers).FIELD_TheGroup, Row);
            base.ControlCollectionChangeValues(Row);
        }
        #endregion Редактирование контролов

        #region Copy Form Values to field
        /// <summary>
        /// Copy Form Values to field
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // Each control gets its row field plus the document mode and structure name, which are
            // copied the same way into all three.
            fieldControlSequence.FieldValue = (Row as FDRoleMembers).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlSequence.DocumentStructName = DocumentStructName;
            fieldControlTheUser.FieldValue = (Row as FDRoleMembers).FIELD_TheUser;
            fieldControlTheUser.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheUser.DocumentStructName = DocumentStructName;
            fieldControlTheGroup.FieldValue = (Row as FDRoleMembers).FIELD_TheGroup;
            fieldControlTheGroup.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheGroup.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }
        #endregion Copy Form Values to field

		#region Get control
		/// <summary>
		/// Matching is exact and case-sensitive; any other name, including null, falls to default
		/// and returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			IFieldControl result = null;
			switch (fieldName)
			{
				case "Sequence":
					result = this.fieldControlSequence;
					break;
				case "TheUser":
					result = this.fieldControlTheUser;
					break;
				case "TheGroup":
					result = this.fieldControlTheGroup;
					break;
				default:
					break;
			};
			return result;
		}
		#endregion

		/// <summary>
		/// Wired to the panel's Enter event by InitializeComponent, so focusing anywhere in the
		/// panel announces this row control as the active item.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			// In the designer nothing is raised.
			if (DesignMode) return;
			Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		/// <summary>
		/// Hands the base class the panel that holds the three field controls.
		/// </summary>
		protected override Panel PanelMain
		{
			get
			{
				return FDRolesRowPanelMain;
			}
		}

		#region Localization
        /// <summary>
        /// Локализация контрола
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first, then this type's resources are applied.
            base.doLocalize(localizeParameters);
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDRoleMembersRowControl));
            // The summary template is set only when a row is bound; with no row the resource is
            // not read for it.
            if (Row != null) Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            // Each control that exists gets this type's resource set and is then localized with
            // the same parameters; a null control is skipped.
            if (fieldControlSequence != null)
            {
                fieldControlSequence.InterfaceResourceSet = resources;
                fieldControlSequence.Localize(localizeParameters);
            }
            if (fieldControlTheUser != null)
            {
                fieldControlTheUser.InterfaceResourceSet = resources;
                fieldControlTheUser.Localize(localizeParameters);
            }
            if (fieldControlTheGroup != null)
            {
                fieldControlTheGroup.InterfaceResourceSet = resources;
                fieldControlTheGroup.Localize(localizeParameters);
            }
        }
		#endregion

    }
}
