/*
 * Builds a step path for a field's row and stores it as XML. Init keeps the field, its parent row
 * and the two managers. RunAction then lets PathBuilder collect steps, starting from that row's
 * own parent row. Each accepted step becomes an XStep element whose attributes hold the step type
 * and dimension as integers, plus the Name values of the step's document type, row collection, row
 * and field. The resulting XML text replaces the value of the row's OtherXML field, if the row has
 * one. Init must run before RunAction, since RunAction reads the row and managers that Init
 * stored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Actions.FieldFilterBuilder
{

    /// <summary>
    /// XML-строка с DSL конструкцией для поля
    /// </summary>
    public class FieldFilterXML : IGUIFieldAction
    {
        protected IGUIManager guimanager_ = null;
        protected IDocumentManager manager_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected IRow row_;
        protected IField field_;
        protected string typeName_ = "FIELD";
        protected bool row_self_getted = false;
        protected bool dialogStyle_ = false;


        //====== IGUIAction ======//
        public ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            // Only the icon is drawn on the toolbar item, so Caption reaches the user through the
            // tooltip, while Name becomes the item's text.
            ToolStripItem menuItem = menu.Items.Add(Name, GetIcon());           
            menuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            menuItem.ToolTipText = Caption;
            return menuItem;
        }

        public bool CancelEvent
        {
            get { return false; }
        }

        public string Caption
        {
            get { return "=" + Actions_ScriptBuilder_ResourceManager.GetString("ACTION_CAPTION"); }
        }

        public void Close()
        {
        }

        public bool DialogStyle
        {
            get { return dialogStyle_; }
            set { dialogStyle_ = value; }
        }

        public IGUIManager GUIManager
        {
            get { return guimanager_; }
        }

        /// <summary>
        /// Получает иконку действия
        /// </summary>
        /// <returns>Иконку для действия</returns>
        public Image GetIcon()
        {
            return global::BELLERIA.Common.IconExManager.DynamicFilterScriptBuilder_Image;
        }

        public void Init(IGUIManager guiManager, IDocumentManager manager, IField field, IRowControl rowControl, bool ReadOnly)
        {
            field_ = field;
            // row_ is read from the field's ParentRow, so the field passed in must not be null.
            row_ = field_.ParentRow;
            manager_ = manager;
            guimanager_ = guiManager;
            readonly_ = ReadOnly;
            // Missing managers are reported through OnCancel, but the values are still stored and
            // nothing here blocks a later RunAction call.
            if (manager_ == null || guiManager == null)
            {
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        public bool Initialized
        {
            get { return inited; }
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public string Name
        {
            // The '=' prefix sets this field-level action's text apart from the row-level
            // FilterBuilder, which puts '!!!' before the same resource strings.
            get { return "=" + Actions_ScriptBuilder_ResourceManager.GetString("ACTION_NAME"); }
        }

        public event EventHandler OnCancel;

        public event EventHandler OnOK;

        public bool ReadOnly
        {
            get { return readonly_; }
        }

        public void RunAction()
        {
            // With no row there is neither a path root nor an OtherXML field to write, so the
            // action ends without raising OnOK.
            if (row_ == null)
                return;

            PathBuilder.PathBuilder builder = new PathBuilder.PathBuilder();
            // DoPath is given the row's parent, not the row itself; when it returns false, no XML
            // is written, yet OnOK may still be raised below.
            if (builder.DoPath(manager_, guimanager_, row_.ParentRow))
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // Each written step becomes the previous step type, so a document step that follows
                // a table detail or table object step is skipped.
                PathBuilder.Step.enumStepType oldStepType = PathBuilder.Step.enumStepType.StepTypeDocument;
                // The steps go under an XSteps element, as FilterBuilder writes them into the same
                // OtherXML field.
                System.Xml.XmlElement rootElement = xmlDoc.CreateElement("XSteps");
                xmlDoc.AppendChild(rootElement);

                // Skipped steps do not update oldStepType. With steps Document, TableDetail,
                // Document, Document, only the first two become XStep elements. The first step is
                // never skipped because the initial type is Document.
                foreach (PathBuilder.Step step in builder.Steps)
                {
                    if ((oldStepType == PathBuilder.Step.enumStepType.StepTypeTableDetail || oldStepType == PathBuilder.Step.enumStepType.StepTypeTableObject) &&
                        step.StepType == PathBuilder.Step.enumStepType.StepTypeDocument)
                        continue;

                    System.Xml.XmlElement stepElement = xmlDoc.CreateElement("XStep");
                    rootElement.AppendChild(stepElement);
                    stepElement.SetAttribute("StepType", ((int)step.StepType).ToString());
                    stepElement.SetAttribute("StepDimension", ((int)step.StepDimension).ToString());
                    // The document type name comes from the first piece under the OBJECTTYPE key.
                    // Absent parts of a step are written as empty attributes, so every XStep
                    // carries the same five attributes.
                    if(step.Document != null)
                        stepElement.SetAttribute("DocumentType", ((step.Document as IPieceCollection).PieceByKey("OBJECTTYPE")[0].FieldByName("Name").ViewValue).ToString());
                    else
                        stepElement.SetAttribute("DocumentType", string.Empty);
                    if (step.RowCollection != null)
                        stepElement.SetAttribute("RowCollection", (step.RowCollection.FieldByName("Name").ViewValue).ToString());
                    else
                        stepElement.SetAttribute("RowCollection", string.Empty);

                    if (step.Row != null)
                        stepElement.SetAttribute("Row", (step.Row.FieldByName("Name").ViewValue).ToString());
                    else
                        stepElement.SetAttribute("Row", string.Empty);

                    if (step.Field != null)
                        stepElement.SetAttribute("Field", (step.Field.FieldByName("Name").ViewValue).ToString());
                    else
                        stepElement.SetAttribute("Field", string.Empty);
                    oldStepType = step.StepType;
                }

                IField otherXML = row_.FieldByName("OtherXML");
                if (otherXML != null)
                {
                    // The XML text carries no declaration, because none was added to xmlDoc, and
                    // it replaces whatever the field held before.
                    otherXML.FieldValue = xmlDoc.InnerXml;
                }
            }

            // In dialog style OnOK fires whether or not a path was chosen, so a listener cannot
            // tell from it that OtherXML changed.
            if (dialogStyle_)
                if (OnOK != null) OnOK(this, new EventArgs());
        }

        public bool SelfCreate
        {
            get { return false; }
        }

    }
}
