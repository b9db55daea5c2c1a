namespace BELLERIA.GUI.Win.Common.ObjectRights
{
    partial class ObjectRightsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectRightsForm));
            this.objectRightsUserControl1 = new BELLERIA.GUI.Win.Common.ObjectRights.ObjectRightsUserControl();
            this.SuspendLayout();
            // 
            // objectRightsUserControl1
            // 
            resources.ApplyResources(this.objectRightsUserControl1, "objectRightsUserControl1");
            this.objectRightsUserControl1.Name = "objectRightsUserControl1";
            // 
            // ObjectRightsForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.objectRightsUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObjectRightsForm";
            this.ShowIcon = false;
            this.ResumeLayout(false);

        }

        #endregion

        private ObjectRightsUserControl objectRightsUserControl1;
    }

    public class FormDesignerProvider
    {
        private object object_ = null;
        private System.Windows.Forms.Form parent_ = null;
        private string typeName_ = string.Empty;
        public FormDesignerProvider(object obj_, System.Windows.Forms.Form parent)
        {
            object_ = obj_;
            parent_ = parent;
            typeName_ = string.Empty;
        }
        public FormDesignerProvider(object obj_, System.Windows.Forms.Form parent, string TypeName)
        {
            object_ = obj_;
            parent_ = parent;
            typeName_ = TypeName;
        }

        public bool Run()
        {
            bool resul = false;

            ObjectRightsForm frm = new ObjectRightsForm();
            frm.Init(object_, parent_, typeName_);
            resul = (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK);

            return resul;
        }
    }
}
