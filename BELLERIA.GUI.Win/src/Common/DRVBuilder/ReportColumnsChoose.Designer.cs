using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace BELLERIA.GUI.Win.Common.DRVBuilder
{
    public class ReportColumnsChoose : Form
    {
        private ListView listViewFields;
        private ColumnHeader Column;
        public Dictionary<string, Icon> AllIconList
        {
            set
            {
                allIconList_ = value;
                okButtons1.AllIconList = allIconList_;
            }
        }
        public ListDictionary Fields
        {
            get { return fields_; }
            set { fields_ = value; }
        }

        private Dictionary<string, Icon> allIconList_ = null;
        private ListDictionary fields_ = null;
        private IContainer components = null;
        private Panel panel1;
        private OkButtons okButtons1;

        public ReportColumnsChoose()
        {
            InitializeComponent();
        }

        public ReportColumnsChoose(ListDictionary fields)
        {
            InitializeComponent();
            fields_ = fields;
        }

        private void ReportColumnsChoose_Load(object sender, System.EventArgs e)
        {
            if (fields_ != null)
            {
                foreach (DictionaryEntry field in fields_)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = field.Value.ToString();
                    item.Tag = field;
                    item.Checked = true;
                    listViewFields.Items.Add(item);
                }
            }
        }


        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            fields_.Clear();

            foreach (ListViewItem item in listViewFields.Items)
            {
                if (item.Checked)
                {
                    DictionaryEntry de = (DictionaryEntry) item.Tag;
                    fields_.Add(de.Key, de.Value);
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ReportColumnsChoose));
            this.listViewFields = new System.Windows.Forms.ListView();
            this.Column = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewFields
            // 
            this.listViewFields.CheckBoxes = true;
            this.listViewFields.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Column});
            this.listViewFields.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFields.FullRowSelect = true;
            this.listViewFields.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFields.Location = new System.Drawing.Point(0, 0);
            this.listViewFields.Name = "listViewFields";
            this.listViewFields.Size = new System.Drawing.Size(419, 207);
            this.listViewFields.TabIndex = 3;
            this.listViewFields.UseCompatibleStateImageBehavior = false;
            this.listViewFields.View = System.Windows.Forms.View.Details;
            // 
            // Column
            // 
            this.Column.Width = 300;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.okButtons1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 207);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(419, 51);
            this.panel1.TabIndex = 4;
            // 
            // okButtons1
            // 
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.AllowIcons = true;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.Location = new System.Drawing.Point(175, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(244, 51);
            this.okButtons1.TabIndex = 0;
            this.okButtons1.OK_Click += new System.EventHandler(this.cmdOK_Click);
            this.okButtons1.Cancel_Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // ReportColumnsChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 258);
            this.Controls.Add(this.listViewFields);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
            this.Name = "ReportColumnsChoose";
            this.Text = "Columns";
            this.Load += new System.EventHandler(this.ReportColumnsChoose_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
