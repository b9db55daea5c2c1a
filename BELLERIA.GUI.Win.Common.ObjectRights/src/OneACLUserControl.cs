using System;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    /// <summary>
    /// One right of the rights dialog: its name and an allow and a deny switch. Neither switch is
    /// on while the right is neither allowed nor denied.
    /// </summary>
    public partial class OneACLUserControl : UserControl
    {
        public event EventHandler OnAllow;

        public event EventHandler OnDeny;

        private string code_ = string.Empty;
        public string Code
        {
            get { return code_; }
        }

        private bool loading_ = false;

        public OneACLUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the switches without raising OnAllow or OnDeny.
        /// </summary>
        public void Init(string code, string name, bool allow, bool deny)
        {
            loading_ = true;
            code_ = code;
            labelName.Text = name;
            radioButtonAllow.Checked = allow;
            radioButtonDeny.Checked = deny;
            loading_ = false;
        }

        private void radioButtonAllow_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading_ && radioButtonAllow.Checked && OnAllow != null)
            {
                OnAllow(this, EventArgs.Empty);
            }
        }

        private void radioButtonDeny_CheckedChanged(object sender, EventArgs e)
        {
            if (!loading_ && radioButtonDeny.Checked && OnDeny != null)
            {
                OnDeny(this, EventArgs.Empty);
            }
        }
    }
}
