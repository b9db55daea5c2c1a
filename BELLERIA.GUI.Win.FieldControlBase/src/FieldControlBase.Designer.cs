using System.Windows.Forms;
namespace BELLERIA.GUI.Win.Fields
{
    partial class FieldControlBase
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldControlBase));
            this.labelCaption_ = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.labelRequired = new System.Windows.Forms.Label();
            this.panelChild = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCaption_
            // 
            resources.ApplyResources(this.labelCaption_, "labelCaption_");
            this.labelCaption_.Name = "labelCaption_";
            this.labelCaption_.TextChanged += new System.EventHandler(this.labelCaption__TextChanged);
            this.labelCaption_.Click += new System.EventHandler(this.SomeControl__Click);
            this.labelCaption_.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseDown);
            this.labelCaption_.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseMove);
            this.labelCaption_.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseUp);
            this.labelCaption_.Resize += new System.EventHandler(this.labelCaption__Resize);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.labelRequired);
            this.panelMain.Controls.Add(this.labelCaption_);
            resources.ApplyResources(this.panelMain, "panelMain");
            this.panelMain.Name = "panelMain";
            this.panelMain.Click += new System.EventHandler(this.SomeControl__Click);
            this.panelMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseDown);
            this.panelMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseMove);
            this.panelMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseUp);
            // 
            // labelRequired
            // 
            resources.ApplyResources(this.labelRequired, "labelRequired");
            this.labelRequired.ForeColor = System.Drawing.Color.Red;
            this.labelRequired.Name = "labelRequired";
            // 
            // panelChild
            // 
            resources.ApplyResources(this.panelChild, "panelChild");
            this.panelChild.Name = "panelChild";
            this.panelChild.Click += new System.EventHandler(this.SomeControl__Click);
            this.panelChild.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseDown);
            this.panelChild.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseMove);
            this.panelChild.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseUp);
            // 
            // FieldControlBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelChild);
            this.Controls.Add(this.panelMain);
            this.Name = "FieldControlBase";
            this.Click += new System.EventHandler(this.SomeControl__Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SomeControl_MouseUp);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion

    }
}
