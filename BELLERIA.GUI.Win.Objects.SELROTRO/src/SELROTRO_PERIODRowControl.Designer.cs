namespace BELLERIA.GUI.Win.Objects.SELROTRO
{
	/// <summary>
	/// Interação lógica de SELROTRO_PERIODRowControl.
	/// </summary>
	partial class SELROTRO_PERIODRowControl
	{
		/// <summary> 
		/// Variável de designer necessária.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Limpar os recursos que estão sendo usados.
		/// </summary>
		/// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código gerado pelo Windows Form Designer

		/// <summary> 
		/// Método necessário para suporte do Designer - não modifique 
		/// o conteúdo deste método com o editor de código.
		/// </summary>
		private void InitializeComponent()
		{
		    this.SELROTRORowPanelMain = new System.Windows.Forms.Panel();
		    this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
		    this.fieldControlTheInterval = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
		    this.fieldControlTheNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
		    this.fieldControlLowValue = new BELLERIA.GUI.Win.Fields.FieldControlDecimal(this.GUIObjectManager);
		    this.fieldControlHighValue = new BELLERIA.GUI.Win.Fields.FieldControlDecimal(this.GUIObjectManager);
		    this.SELROTRORowPanelMain.SuspendLayout();
		    this.SuspendLayout();
		    //
		    // SELROTRORowPanelMain
		    //
		    this.SELROTRORowPanelMain.AutoScroll = true;
		    this.SELROTRORowPanelMain.Controls.Add((System.Windows.Forms.Control)this.fieldControlSequence);
		    this.SELROTRORowPanelMain.Controls.Add((System.Windows.Forms.Control)this.fieldControlTheInterval);
		    this.SELROTRORowPanelMain.Controls.Add((System.Windows.Forms.Control)this.fieldControlTheNote);
		    this.SELROTRORowPanelMain.Controls.Add((System.Windows.Forms.Control)this.fieldControlLowValue);
		    this.SELROTRORowPanelMain.Controls.Add((System.Windows.Forms.Control)this.fieldControlHighValue);
		    this.SELROTRORowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
		    this.SELROTRORowPanelMain.Location = new System.Drawing.Point(0, 0);
		    this.SELROTRORowPanelMain.Name = "SELROTRORowPanelMain";
		    this.SELROTRORowPanelMain.Size = new System.Drawing.Size(734, 320);
		    this.SELROTRORowPanelMain.TabIndex = 0;
		    this.SELROTRORowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
		    //
		    // fieldControlSequence
		    //
		    this.fieldControlSequence.AllowNull = true;
		    this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
		    this.fieldControlSequence.IsFieldReadOnly = false;
		    this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
		    this.fieldControlSequence.Name = "fieldControlSequence";
		    this.fieldControlSequence.Row = null;
		    this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlSequence.TabIndex = 1;
		    this.fieldControlSequence.Value = null;
		    //
		    // fieldControlTheInterval
		    //
		    this.fieldControlTheInterval.AllowNull = true;
		    this.fieldControlTheInterval.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0");
		    this.fieldControlTheInterval.IsFieldReadOnly = false;
		    this.fieldControlTheInterval.Location = new System.Drawing.Point(20, 70);
		    this.fieldControlTheInterval.Name = "fieldControlTheInterval";
		    this.fieldControlTheInterval.Row = null;
		    this.fieldControlTheInterval.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlTheInterval.TabIndex = 1;
		    this.fieldControlTheInterval.Value = null;
		    //
		    // fieldControlTheNote
		    //
		    this.fieldControlTheNote.AllowNull = true;
		    this.fieldControlTheNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
		    this.fieldControlTheNote.IsFieldReadOnly = false;
		    this.fieldControlTheNote.Location = new System.Drawing.Point(20, 120);
		    this.fieldControlTheNote.Name = "fieldControlTheNote";
		    this.fieldControlTheNote.Row = null;
		    this.fieldControlTheNote.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlTheNote.TabIndex = 1;
		    this.fieldControlTheNote.Value = null;
		    //
		    // fieldControlLowValue
		    //
		    this.fieldControlLowValue.AllowNull = true;
		    this.fieldControlLowValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QuNC20L3QtdC1INC30L3QsNGH0LXQvdC40LU=");
		    this.fieldControlLowValue.IsFieldReadOnly = false;
		    this.fieldControlLowValue.Location = new System.Drawing.Point(20, 170);
		    this.fieldControlLowValue.Name = "fieldControlLowValue";
		    this.fieldControlLowValue.Row = null;
		    this.fieldControlLowValue.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlLowValue.TabIndex = 1;
		    this.fieldControlLowValue.Value = null;
		    //
		    // fieldControlHighValue
		    //
		    this.fieldControlHighValue.AllowNull = true;
		    this.fieldControlHighValue.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JLQtdGA0YXQvdC10LUg0LfQvdCw0YfQtdC90LjQtQ==");
		    this.fieldControlHighValue.IsFieldReadOnly = false;
		    this.fieldControlHighValue.Location = new System.Drawing.Point(20, 220);
		    this.fieldControlHighValue.Name = "fieldControlHighValue";
		    this.fieldControlHighValue.Row = null;
		    this.fieldControlHighValue.Size = new System.Drawing.Size(450, 50);
		    this.fieldControlHighValue.TabIndex = 1;
		    this.fieldControlHighValue.Value = null;
		    //
		    // SELROTRO_PERIODRowControl
		    //
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.Controls.Add(this.SELROTRORowPanelMain);
		    this.Name = "SELROTRO_PERIODRowControl";
		    this.Size = new System.Drawing.Size(734, 320);
		    this.Controls.SetChildIndex(this.SELROTRORowPanelMain, 0);
		    this.SELROTRORowPanelMain.ResumeLayout(false);
		    this.ResumeLayout(false);
		}
		
		private System.Windows.Forms.Panel SELROTRORowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheInterval;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheNote;
		public BELLERIA.GUI.Win.Fields.FieldControlDecimal fieldControlLowValue;
		public BELLERIA.GUI.Win.Fields.FieldControlDecimal fieldControlHighValue;
		#endregion
	}
}
