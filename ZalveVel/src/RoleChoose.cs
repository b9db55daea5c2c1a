/*
 * Modal picker: the caller fills List, calls Init to load it with the first entry selected, then
 * shows the form. OK or a double-click puts the selected entry in Choosed and returns
 * DialogResult.OK; Cancel sets Choosed to null and returns Cancel.
 */
using BELLERIA.GUI.Win.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELLERIA.Common;

namespace ZalveVel
{
    public partial class RoleChoose : Form
    {
        public OkButtons OKButtons { get { return okButtons1; } }

        public void Localize(bool recursive)
        {
            this.Icon = IconManager.Properties.Resources.Settings;
            this.Text = BELLERIA.Common.ResourceManager.GUI_Win_WorkPlace_ResourceManager.GetString("ROLECHOOSETEXT");
        }


        /// <summary>
        /// List entry that pairs a display name with an ID; ToString returns Name, so the ListBox
        /// shows the name.
        /// </summary>
        public class LRItem
        {
            public LRItem() { }
            public LRItem(string name,Guid id)
            {
                Name = name;
                ID = id;
            }

            public string Name { get; set; }
            public Guid ID { get; set; }

            override public string ToString()
            {
                return Name;
            }
        }

        public List<LRItem> List = new List<LRItem>();
        public LRItem Choosed = null;

        public RoleChoose()
        {
            InitializeComponent();
            // Defaults to Cancel, so closing the window without a button press reports Cancel.
            DialogResult = DialogResult.Cancel;
			Localize(false);
        }

        public void Init()
        {
            // Clears the box first, so calling Init again after List changes rebuilds the items
            // instead of appending to them.
            listBox1.Items.Clear();
            foreach (LRItem lr in List)
            {
                listBox1.Items.Add(lr);
            }
            if (listBox1.Items.Count > 0)
                listBox1.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Choosed = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // With an empty list nothing is selected, so Choosed is null even though the result is
            // OK.
            Choosed = listBox1.SelectedItem as LRItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            Choosed = listBox1.SelectedItem as LRItem;
            DialogResult = DialogResult.OK;
            Close();
        }

		
	}
}
