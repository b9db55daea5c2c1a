using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Objects.STDNumerator;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.Resources.FD.GUI.Win.Objects;

namespace BELLERIA.GUI.Win.Objects.STDNumerator
{
    partial class Num_headControlTab
    {
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager STDNumeratorResources = new System.ComponentModel.ComponentResourceManager(typeof(Num_headControlTab));

            Num_headControl = new Num_headControlOnTab(GUIObjectManager, this.DocumentControl);
            this.SuspendLayout();
            // 
            // Num_headControl
            // 

            this.Num_headControl.Dock = DockStyle.Fill;
            this.Num_headControl.Location = new System.Drawing.Point(0, 0);
            this.Num_headControl.Name = "Num_headControl";
            this.Num_headControl.Visible = true;
            this.Num_headControl.Size = new System.Drawing.Size(518, 258);
            this.Num_headControl.TabIndex = 0;

            // Параметры внешней записи
            this.Num_headControl.ExternalRowEditor = true;

            // 
            // Num_headControlTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            
            this.Controls.Add(this.Num_headControl);

            this.Name = "Num_headControlTab";
            this.Size = new System.Drawing.Size(518, 258);

            Num_headControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }  
      
        #endregion

    }

    public partial class Num_headControlOnTab
    {
        #region Designer

        private void InitializeComponent()
        {
            this.rowControlNum_head = new Num_headRowControl(GUIObjectManager);
            this.labelProcessInfo = new Label();
            this.SuspendLayout();

            // Панель с нредактируемыми полями шапки.
            #region RowNum_head

            // 
            // rowControlNum_head
            // 
            this.rowControlNum_head.Dock = DockStyle.Fill;
            this.rowControlNum_head.Location = new System.Drawing.Point(0, 0);
            this.rowControlNum_head.Name = "rowControlNum_head";
            this.rowControlNum_head.Size = new System.Drawing.Size(663, 320);
            this.rowControlNum_head.TabIndex = 1;
            this.rowControlNum_head.Visible = false;

            // Нужно ли отображать кнопку закрытия формы
            this.rowControlNum_head.ShowClose = false;

            // Нужно ли отображать кнопки ок и отмена
            this.rowControlNum_head.ShowSave = true;

            #endregion

            #region labelProcessInfo
            
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(49, 13);
            this.labelProcessInfo.TabIndex = 2;
            this.labelProcessInfo.Text = Resource.MESSAGE_LOADING;
            
            #endregion

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowControlNum_head);
            this.Name = "Num_headControlOnTab";
            this.Size = new System.Drawing.Size(663, 320);

            this.ResumeLayout(false);
            this.PerformLayout();
        }       

        #endregion
    }

    public partial class Num_headControlOnTab
    {
        #region Controls
        
        private Label labelProcessInfo;
        
        #endregion
    }
   
}
