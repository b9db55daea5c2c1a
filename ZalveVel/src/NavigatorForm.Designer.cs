namespace ZalveVel
{
    partial class NavigatorForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigatorForm));
            this.treeViewNavigator = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.option1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option4buttonsUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.option5BigSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.option1ToolStripMenuItem,
            this.option2ToolStripMenuItem,
            this.option3ToolStripMenuItem,
            this.option4buttonsUpToolStripMenuItem,
            this.option5BigSizeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 70);
            // 
            // option1ToolStripMenuItem
            // 
            this.option1ToolStripMenuItem.Name = "option1ToolStripMenuItem";
            this.option1ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.option1ToolStripMenuItem.Text = "Открыть двойным щелчком";
            this.option1ToolStripMenuItem.CheckOnClick = true;
            this.option1ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.Option1ToolStripMenuItem_CheckedChanged);
            // 
            // option2ToolStripMenuItem
            // 
            this.option2ToolStripMenuItem.Name = "option2ToolStripMenuItem";
            this.option2ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.option2ToolStripMenuItem.Text = "Показывать при старте";
            this.option2ToolStripMenuItem.CheckOnClick = true;
            this.option2ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.Option2ToolStripMenuItem_CheckedChanged);
            // 
            // option3ToolStripMenuItem
            // 
            this.option3ToolStripMenuItem.Name = "option3ToolStripMenuItem";
            this.option3ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.option3ToolStripMenuItem.Text = "Option&3";
            this.option3ToolStripMenuItem.Visible = false;
            // 
            // option4buttonsUpToolStripMenuItem
            // 
            this.option4buttonsUpToolStripMenuItem.CheckOnClick = true;
            this.option4buttonsUpToolStripMenuItem.Name = "option4buttonsUpToolStripMenuItem";
            this.option4buttonsUpToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.option4buttonsUpToolStripMenuItem.Text = "Кнопки сверху";
            this.option4buttonsUpToolStripMenuItem.CheckedChanged += new System.EventHandler(this.option4buttonsUpToolStripMenuItem_CheckedChanged);
            // 
            // option5BigSizeToolStripMenuItem
            // 
            this.option5BigSizeToolStripMenuItem.CheckOnClick = true;
            this.option5BigSizeToolStripMenuItem.Name = "option5BigSizeToolStripMenuItem";
            this.option5BigSizeToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.option5BigSizeToolStripMenuItem.Text = "Крупные закладки документа";
            this.option5BigSizeToolStripMenuItem.CheckedChanged += new System.EventHandler(this.option5BigSizeToolStripMenuItem_CheckedChanged);
            // 
            // treeViewNavigator
            // 
            this.treeViewNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewNavigator.HideSelection = false;
            this.treeViewNavigator.HotTracking = true;
            this.treeViewNavigator.ImageIndex = 0;
            this.treeViewNavigator.ImageList = this.imageList1;
            this.treeViewNavigator.ItemHeight = 40;
            this.treeViewNavigator.LineColor = System.Drawing.Color.CornflowerBlue;
            this.treeViewNavigator.Location = new System.Drawing.Point(0, 0);
            this.treeViewNavigator.Name = "treeViewNavigator";
            this.treeViewNavigator.SelectedImageIndex = 0;
            this.treeViewNavigator.ShowRootLines = true;
            this.treeViewNavigator.ShowPlusMinus = true;
            this.treeViewNavigator.Size = new System.Drawing.Size(490, 656);
            this.treeViewNavigator.TabIndex = 0;
            this.treeViewNavigator.DoubleClick += new System.EventHandler(this.treeViewNavigator_DoubleClick);
            this.treeViewNavigator.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewNavigator_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "navigator.ico");
            this.imageList1.Images.SetKeyName(1, "journal.ico");
            this.imageList1.Images.SetKeyName(2, "document.ico");
            this.imageList1.Images.SetKeyName(3, "archive.ico");
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;

            // 
            // NavigatorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 656);
            this.Controls.Add(this.treeViewNavigator);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "NavigatorForm";
            this.Text = "Навигатор";
            base.TabText = "Навигатор";
            this.TabPageContextMenuStrip = this.contextMenuStrip1;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TreeView treeViewNavigator;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem option1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem option2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem option3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem option4buttonsUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem option5BigSizeToolStripMenuItem;
    }
}
