/*
 * Builds a filter path for a row and stores it as XML in that row's OtherXML field. RunAction
 * starts PathBuilder three parent levels above the stored row and drops the first returned step.
 * It filters the rest and writes each kept step as an XStep under XSteps, preceded by an XML
 * comment that lists the step type names in order. Compared with FieldFilterXML, each XStep also
 * carries StepPartType and a Field_Postfix taken from the field's reference settings. Elements are
 * appended one step late, so a following Class, Kind or Part step can drop them; Init must run
 * before RunAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Win.PathBuilder;
using System.Xml;

namespace BELLERIA.GUI.Win.Actions.FieldFilterBuilder
{
    public class FilterBuilder : IGUIRowAction
    {
        #region IGUIRowAction Members
        protected IGUIManager guimanager_ = null;
        protected IDocumentManager manager_ = null;
        protected bool readonly_ = false;
        protected bool inited = false;
        protected IRow row_;
        protected string typeName_ = "FIELD";
        protected bool row_self_getted = false;
        protected bool dialogStyle_ = false;
        protected bool closeEvent_ = false;

        public virtual bool CloseEvent
        {
            get { return closeEvent_; }
        }

        /// <summary>
        /// The action is offered for every row; neither argument is checked.
        /// </summary>
        public bool IsActivate(BELLERIA.BLL.Document.IRow row, IRowControl rowControl)
        {
            return true;
        }

        public IGUIManager GUIManager
        {
            get { return guimanager_; }
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        public bool ReadOnly
        {
            get { return readonly_; }
        }

        public void Init(IGUIManager guiManager, BELLERIA.BLL.IDocumentManager manager, IRow row, IRowControl row_control, bool ReadOnly)
        {
            row_ = row;
            // A null row is only flagged here; RunAction then returns at once because row_ stays
            // null.
            if (row == null) row_self_getted = true;

            manager_ = manager;
            guimanager_ = guiManager;
            readonly_ = ReadOnly;

            // OnCancel reports missing managers, but the values are still stored.
            if (manager_ == null || guiManager == null)
            {
                if (OnCancel != null) OnCancel(this, new EventArgs());
            }
        }

        public void RunAction()
        {
            if(row_ == null)
                return;

            PathBuilder.PathBuilder builder = new PathBuilder.PathBuilder();
            // The path root is the row's great-grandparent, so the row must sit at least three
            // levels deep; a null parent at any level throws before DoPath runs.
            if (builder.DoPath(manager_, guimanager_, row_.ParentRow.ParentRow.ParentRow))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The comment node is appended first so it comes before XSteps in the output. Its
                // value starts empty and grows as steps are read.
                XmlComment xmlDocComment = xmlDoc.CreateComment(string.Empty);
                xmlDoc.AppendChild(xmlDocComment);
                
                XmlElement xmlSteps = xmlDoc.CreateElement("XSteps");
                xmlDoc.AppendChild(xmlSteps);

                Step.enumStepType oldStepType = Step.enumStepType.StepTypeDocument;
                bool isFirstStep = true;
                bool saveStep = true;
                XmlElement saveStepElement = null;

                foreach (PathBuilder.Step step in builder.Steps)
                {
                    // The first step from PathBuilder is never written, not even into the comment,
                    // and it does not set oldStepType.
                    if (isFirstStep)
                    {
                        isFirstStep = false;
                        continue;
                    }

                    if ((oldStepType == PathBuilder.Step.enumStepType.StepTypeTableDetail || oldStepType == PathBuilder.Step.enumStepType.StepTypeTableObject) &&
                        step.StepType == PathBuilder.Step.enumStepType.StepTypeDocument)
                        continue;

                    // Each step that passes the filters adds '.' and its enum member name, giving
                    // for example '.StepTypeDocument.StepTypeClass'. This includes steps whose
                    // element is later dropped.
                    xmlDocComment.Value = xmlDocComment.Value + "." + step.StepType.ToString();
                    XmlElement stepElement = xmlDoc.CreateElement("XStep");
                    stepElement.SetAttribute("StepType", ((int)step.StepType).ToString());
                    stepElement.SetAttribute("StepDimension", ((int)step.StepDimension).ToString());
                    // Unlike the two integer attributes above, StepPartType is written through
                    // ToString.
                    stepElement.SetAttribute("StepPartType", step.StepPartType.ToString());
                    if (step.Document != null)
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
                    {
                        stepElement.SetAttribute("Field", (step.Field.FieldByName("Name").ViewValue).ToString());
                        // RefToType takes precedence over RefToPart. Field_Postfix is always
                        // present, as an empty string when neither is set or the step has no
                        // field.
                        if (step.Field.FieldByName("RefToType").TypedValue != null)
                        {
                            stepElement.SetAttribute("Field_Postfix", ".DocumentID");
                        }
                        else if (step.Field.FieldByName("RefToPart").TypedValue != null)
                        {
                            stepElement.SetAttribute("Field_Postfix", ".ID");
                        }
                        else
                        {
                            stepElement.SetAttribute("Field_Postfix", "");
                        }
                    }
                    else
                    {
                        stepElement.SetAttribute("Field", string.Empty);
                        stepElement.SetAttribute("Field_Postfix", "");
                    }

                    if (step.StepType == PathBuilder.Step.enumStepType.StepTypeClass ||
                        step.StepType == PathBuilder.Step.enumStepType.StepTypeKind || 
                        step.StepType == PathBuilder.Step.enumStepType.StepTypePart)//Эти шаги мы никогда не сохраняем.
                    {
                        saveStep = false;
                    }

                    // A held element is appended only when the current step is not Class, Kind or
                    // Part; otherwise it is dropped and saveStep resets to true, so saveStep is
                    // true after every pass. With steps Document, Class, TableDetail: Document is
                    // held, then dropped at Class; Class is held and appended at TableDetail;
                    // TableDetail is appended after the loop.
                    if (saveStep && saveStepElement != null)
                    {
                        xmlSteps.AppendChild(saveStepElement);
                    }
                    else
                    {
                        saveStep = true;
                    }

                    saveStepElement = stepElement;
                    oldStepType = step.StepType;
                }

                // saveStepElement is still null only if no step got past the filters, for example
                // when PathBuilder returns a single step.
                if (saveStep && saveStepElement != null)//Последний шаг всегда сохраняем, если текущее условие выполнялось при предыдущей иттерации цикла, то saveStep = true
                {
                    xmlSteps.AppendChild(saveStepElement);
                }

                IField otherXML = row_.FieldByName("OtherXML");
                if (otherXML != null)
                {
                    // The stored text includes the leading comment node as well as XSteps, and it
                    // replaces the field's previous value.
                    otherXML.FieldValue = xmlDoc.InnerXml;
                }

            }

            // In dialog style OnOK is raised even when DoPath returned false, but not when row_
            // was null.
            if (dialogStyle_)
                if (OnOK != null) OnOK(this, new EventArgs());
        }

        public void Close()
        {
            
        }

        public event EventHandler OnOK;

        public event EventHandler OnCancel;

        public bool Initialized
        {
            get { return inited; }
        }

        //=== IGUIAction ===//

        public Image GetIcon()
        {
            return global::BELLERIA.Common.IconExManager.DynamicFilterScriptBuilder_Image;
        }

        public string Name
        {
            // The '!!!' prefix sets this row action's text apart from FieldFilterXML, which puts
            // '=' before the same resource keys.
            get { return "!!!" + Actions_ScriptBuilder_ResourceManager.GetString("ACTION_NAME"); }
        }

        public string Caption
        {
            get { return "!!!" + Actions_ScriptBuilder_ResourceManager.GetString("ACTION_CAPTION"); }
        }

        public bool DialogStyle
        {
            get { return dialogStyle_; }
            set { dialogStyle_ = value; }
        }

        public bool SelfCreate
        {
            get { return false; }
        }

        public bool CancelEvent
        {
            get { return false; }
        }

        public ToolStripItem AddToolStripButton(ToolStrip menu)
        {
            // Only the icon is drawn on the toolbar item, so Caption is shown as the tooltip.
            ToolStripItem menuItem = menu.Items.Add(Name, GetIcon());
            menuItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            menuItem.ToolTipText = Caption;
            return menuItem;
        }

        #endregion
    }
}
