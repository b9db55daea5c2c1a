/*
 * A status filter field that fills a checkable combo box with the document statuses the manager
 * returns for an object type. It keeps the inherited allow check box ticked while at least one
 * status is checked, and exposes the checked statuses as a Guid-to-caption dictionary. SetStatuses
 * must run before Value is read or set, since both walk the items it loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;


namespace BELLERIA.GUI.Win.StatusFilter
{
    public partial class StatusFilterControl : FieldControlBase, IFieldControl, IControlLocalizable
    {
        public StatusFilterControl()
        {
            InitializeComponent();
        }



        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
        {
            bool doneOK = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, toolTip, caption1, caption2);

            fdCheckComboBoxStatuses.ItemCheck += new EventHandler(fdCheckComboBoxStatuses_ItemCheck);

            return doneOK;
        }

        void fdCheckComboBoxStatuses_ItemCheck(object sender, EventArgs e)
        {
            // With no items the allow box is cleared. Otherwise it is ticked if any item is
            // checked, e.g. three items with one checked gives true.
            if(fdCheckComboBoxStatuses.Values.Count>0)
            { 
                bool allowed=false;

                foreach (FDComboBoxItem check in fdCheckComboBoxStatuses.Values)
                {
                    if(check.Checked)
                    {
                        allowed=true;
                        break;
                    }
                }

                this.checkBoxAllow.Checked = allowed;
            }
            else
                this.checkBoxAllow.Checked = false;
        }

        public virtual void SetStatuses(string ObjectType)
        {
            Dictionary<Guid, string> statusList = this.Manager.DocumentStatuses(ObjectType);
            // Clearing first makes a second call replace, not append to, the previous type's
            // statuses.
            fdCheckComboBoxStatuses.Values.Clear();

            foreach (KeyValuePair<Guid, string> status in statusList)
            {
                // The Guid is kept as its string form in Key, and Value parses it back with new
                // Guid. Every item starts unchecked.
                fdCheckComboBoxStatuses.Values.Add(new FDComboBoxItem(status.Key.ToString(), status.Value, false, null));
            }
            fdCheckComboBoxStatuses.LoadValues();
       }

        public Dictionary<Guid, string> Value
        {
            get
            {
                Dictionary<Guid, string> result = new Dictionary<Guid, string>();
                foreach (FDComboBoxItem check in fdCheckComboBoxStatuses.Values)
                {
                    if (check.Checked)
                    {
                        result.Add(new Guid(check.Key), check.Caption);
                    }
                }
                return result;
            }
            set
            {
                foreach (FDComboBoxItem check in fdCheckComboBoxStatuses.Values)
                {
                    // Items whose Guid is missing from value are unchecked, so an empty dictionary
                    // clears them all. The captions in value are ignored.
                    if(value.ContainsKey(new Guid(check.Key)))
                        check.Checked = true;
                    else
                        check.Checked = false;
                }
                fdCheckComboBoxStatuses.LoadValues();
            }
        }
    }
}
