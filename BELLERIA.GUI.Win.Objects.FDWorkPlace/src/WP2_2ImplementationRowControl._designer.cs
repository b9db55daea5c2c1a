/*
 * Builds the row control's visual tree: a scrolling panel that fills the control and holds five
 * field controls (one int, two string and two enum), each created with GUIObjectManager and left
 * with no row and a null value until a row is bound. Layout is suspended while the properties are
 * set and resumed once at the end.
 */
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    partial class WP2_2ImplementationRowControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources held by the designer container are released here; the field
            // controls added to the panel are disposed through the control tree by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Dispose runs whether or not disposing is true, so base-class cleanup is
            // never skipped.
            base.Dispose(disposing);
        }

        #region Component Designer generated code



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDWorkPlaceRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlFieldSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlCaption = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlThePlatform = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlTheStyle = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.FDWorkPlaceRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDWorkPlaceRowPanelMain
            // 
            this.FDWorkPlaceRowPanelMain.AutoScroll = true;
            this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlFieldSequence);
            this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlCaption);
            this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlThePlatform);
            this.FDWorkPlaceRowPanelMain.Controls.Add(this.fieldControlTheStyle);
            this.FDWorkPlaceRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDWorkPlaceRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDWorkPlaceRowPanelMain.Name = "FDWorkPlaceRowPanelMain";
            this.FDWorkPlaceRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDWorkPlaceRowPanelMain.TabIndex = 0;
            this.FDWorkPlaceRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlFieldSequence
            // 
            this.fieldControlFieldSequence.AllowNull = true;
            this.fieldControlFieldSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlFieldSequence.IsFieldReadOnly = false;
            this.fieldControlFieldSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlFieldSequence.Name = "fieldControlFieldSequence";
            this.fieldControlFieldSequence.Row = null;
            this.fieldControlFieldSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFieldSequence.TabIndex = 1;
            this.fieldControlFieldSequence.Value = null;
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
            // fieldControlCaption
            // 
            this.fieldControlCaption.AllowNull = true;
            this.fieldControlCaption.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNCz0L7Qu9C+0LLQvtC6");
            this.fieldControlCaption.IsFieldReadOnly = false;
            this.fieldControlCaption.Location = new System.Drawing.Point(20, 120);
            this.fieldControlCaption.Name = "fieldControlCaption";
            this.fieldControlCaption.Row = null;
            this.fieldControlCaption.Size = new System.Drawing.Size(450, 50);
            this.fieldControlCaption.TabIndex = 1;
            this.fieldControlCaption.Value = null;
            // 
            // fieldControlThePlatform
            // 
            this.fieldControlThePlatform.AllowNull = true;
            this.fieldControlThePlatform.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/Qu9Cw0YLRhNC+0YDQvNCwINGA0LXQsNC70LjQt9Cw0YbQuNC4");
            this.fieldControlThePlatform.IsFieldReadOnly = false;
            this.fieldControlThePlatform.Location = new System.Drawing.Point(20, 170);
            this.fieldControlThePlatform.Name = "fieldControlThePlatform";
            this.fieldControlThePlatform.Row = null;
            this.fieldControlThePlatform.Size = new System.Drawing.Size(450, 50);
            this.fieldControlThePlatform.TabIndex = 1;
            this.fieldControlThePlatform.Value = null;
            // 
            // fieldControlTheStyle
            // 
            this.fieldControlTheStyle.AllowNull = true;
            this.fieldControlTheStyle.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQuNC0INC/0YDQuNC70L7QttC10L3QuNGP");
            this.fieldControlTheStyle.IsFieldReadOnly = false;
            this.fieldControlTheStyle.Location = new System.Drawing.Point(20, 220);
            this.fieldControlTheStyle.Name = "fieldControlTheStyle";
            this.fieldControlTheStyle.Row = null;
            this.fieldControlTheStyle.Size = new System.Drawing.Size(450, 50);
            this.fieldControlTheStyle.TabIndex = 1;
            this.fieldControlTheStyle.Value = null;
            // 
            // WP2_2ImplementationRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDWorkPlaceRowPanelMain);
            this.Name = "WP2_2ImplementationRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDWorkPlaceRowPanelMain, 0);
            this.FDWorkPlaceRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The five field controls are public so code outside this class can reach them directly,
        /// in addition to lookup through GetFieldControl.
        /// </summary>
        private System.Windows.Forms.Panel FDWorkPlaceRowPanelMain;
        /// <summary>
        /// The controls sit in one column 50 px apart, from y=20 to y=220, so the last one ends at
        /// y=270 inside the 320-high panel; all of them share TabIndex 1.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlFieldSequence;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlCaption;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlThePlatform;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheStyle;

    }
}
