using BELLERIA.GUI.Win.Fields;
namespace BELLERIA.GUI.Win.Objects.STDMessage
{
   partial class STDMessageFilesRowControl
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.Panel STDMessageRowPanelMain;
      public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
      public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
      public BELLERIA.GUI.Win.Fields.FieldControlFile fieldControlTheFile;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
       protected override void Dispose(bool disposing)
       {
           if (disposing && ( components != null ))
       {
           components.Dispose() ;
       }
           base.Dispose(disposing) ;
       }
       #region Component Designer generated code
       /// <summary>
       /// Required method for Designer support - do not modify
       /// the contents of this method with the code editor.
       /// </summary>
       private void InitializeComponent()
       {
           this.STDMessageRowPanelMain = new System.Windows.Forms.Panel();
           this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
           this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
           this.fieldControlTheFile = new BELLERIA.GUI.Win.Fields.FieldControlFile(this.GUIObjectManager);
           this.STDMessageRowPanelMain.SuspendLayout() ;
           this.SuspendLayout() ;
           //
           // STDMessageRowPanelMain
           //
           this.STDMessageRowPanelMain.AutoScroll = true ;
           this.STDMessageRowPanelMain.Controls.Add(this.fieldControlSequence) ;
           this.STDMessageRowPanelMain.Controls.Add(this.fieldControlName) ;
           this.STDMessageRowPanelMain.Controls.Add(this.fieldControlTheFile) ;
           this.STDMessageRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill ;
           this.STDMessageRowPanelMain.Location = new System.Drawing.Point(0, 0) ;
           this.STDMessageRowPanelMain.Name = "STDMessageRowPanelMain" ;
           this.STDMessageRowPanelMain.Size = new System.Drawing.Size(734, 320) ;
           this.STDMessageRowPanelMain.TabIndex = 0 ;
           this.STDMessageRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter) ;
           //
           // fieldControlSequence
           //
           this.fieldControlSequence.AllowNull = true ;
           this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
           this.fieldControlSequence.IsFieldReadOnly = false ;
           this.fieldControlSequence.Location = new System.Drawing.Point(20, 20) ;
           this.fieldControlSequence.Name = "fieldControlSequence";
           this.fieldControlSequence.Row = null ;
           this.fieldControlSequence.Size = new System.Drawing.Size(450, 50) ;
           this.fieldControlSequence.TabIndex = 1 ;
           this.fieldControlSequence.Value=null;
           // 
           // fieldControlName
           // 
           this.fieldControlName.AllowNull = true;
           this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
           this.fieldControlName.IsFieldReadOnly = false;
           this.fieldControlName.Location = new System.Drawing.Point(20, 70);
           this.fieldControlName.Name = "fieldControlName";
           this.fieldControlName.Row = null;
           this.fieldControlName.Size = new System.Drawing.Size(450, 50);
           this.fieldControlName.TabIndex = 1;
           this.fieldControlName.Value = null;
           // 
           // fieldControlTheFile
           // 
           this.fieldControlTheFile.AllowNull = true;
           this.fieldControlTheFile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50Ls=");
           this.fieldControlTheFile.IsFieldReadOnly = false;
           this.fieldControlTheFile.Location = new System.Drawing.Point(20, 120);
           this.fieldControlTheFile.Name = "fieldControlTheFile";
           this.fieldControlTheFile.Row = null;
           this.fieldControlTheFile.Size = new System.Drawing.Size(450, 50);
           this.fieldControlTheFile.TabIndex = 1;
           this.fieldControlTheFile.Value = null;
           //
           // STDMessageFilesRowControl
           //
           this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F) ;
           this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
           this.Controls.Add(this.STDMessageRowPanelMain) ;
           this.Name = "STDMessageFilesRowControl" ;
           this.Size = new System.Drawing.Size(734, 320) ;
           this.Controls.SetChildIndex(this.STDMessageRowPanelMain, 0) ;
           this.STDMessageRowPanelMain.ResumeLayout(false);
           this.ResumeLayout(false);

       }
       #endregion
       protected override void AfterInit_CustomCode()
       {
       }
       protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args )
       {
       }
       protected override void AfterControlCollectionValidate_CustomCode()
       {
       }
       protected override void AfterFormDesign_CustomCode()
       {
       }
       protected override void AfterSetButtons_CustomCode()
       {
       }
       protected override void AfterDelete_CustomCode()
       {
       }
       protected override void AfterEdit_CustomCode()
       {
       }
       protected override void AfterSelection_CustomCode()
       {
       }
       protected override void BeforeEdit_CustomCode()
       {
       }
   }
}
