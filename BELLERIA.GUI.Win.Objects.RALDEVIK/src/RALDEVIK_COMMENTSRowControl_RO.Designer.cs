using System;
using System.Windows.Forms;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Document;
using static BELLERIA.Common.IconManager;
using static BELLERIA.GUI.Win.Common.MessageBox;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
	/// <summary>
	/// Класс реализует контрол для комментариев
	/// </summary>
	public partial class RALDEVIK_COMMENTSRowControl_RO : PieceRowControlBase
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освобождение памяти
		/// </summary>
		/// <param name="disposing">Признак ручного освобождения памяти (а не сборщиком мусора)</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Инициализация визуального объекта контрола
		/// <para>НЕ РЕДАКТИРОВАТЬ - использовать Дизайнер Формы Visual Studio</para>
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RALDEVIK_COMMENTSRowControl_RO));
			this.RALDEVIKRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlCreatedDT = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
			this.fieldControlCreatedBY = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
			this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.fieldControlAditionalNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
			this.RALDEVIKRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// RALDEVIKRowPanelMain
			// 
			this.RALDEVIKRowPanelMain.AutoScroll = true;
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedDT);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlCreatedBY);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlTheComment);
			this.RALDEVIKRowPanelMain.Controls.Add(this.fieldControlAditionalNote);
			this.RALDEVIKRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.RALDEVIKRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.RALDEVIKRowPanelMain.Name = "RALDEVIKRowPanelMain";
			this.RALDEVIKRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.RALDEVIKRowPanelMain.TabIndex = 4;
			this.RALDEVIKRowPanelMain.Enter += new System.EventHandler(panelMain_Enter);
			// 
			// fieldControlSequence
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSWINC/LtC/Lg==");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			// 
			// fieldControlCreatedDT
			// 
			this.fieldControlCreatedDT.AllowNull = true;
			this.fieldControlCreatedDT.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC9");
			this.fieldControlCreatedDT.IsFieldReadOnly = false;
			this.fieldControlCreatedDT.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCreatedDT.Name = "fieldControlCreatedDT";
			this.fieldControlCreatedDT.Row = null;
			this.fieldControlCreatedDT.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedDT.TabIndex = 0;
			this.fieldControlCreatedDT.Value = null;
			// 
			// fieldControlCreatedBY
			// 
			this.fieldControlCreatedBY.AllowNull = true;
			this.fieldControlCreatedBY.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
			this.fieldControlCreatedBY.IsFieldReadOnly = false;
			this.fieldControlCreatedBY.Location = new System.Drawing.Point(20, 120);
			this.fieldControlCreatedBY.Name = "fieldControlCreatedBY";
			this.fieldControlCreatedBY.Row = null;
			this.fieldControlCreatedBY.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCreatedBY.TabIndex = 0;
			this.fieldControlCreatedBY.Value = null;
			// 
			// fieldControlTheComment
			// 
			this.fieldControlTheComment.AllowNull = true;
			this.fieldControlTheComment.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80LXQvdGC0LDRgNC40Lk=");
			this.fieldControlTheComment.IsFieldReadOnly = false;
			this.fieldControlTheComment.Location = new System.Drawing.Point(20, 170);
			this.fieldControlTheComment.Name = "fieldControlTheComment";
			this.fieldControlTheComment.Row = null;
			this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
			this.fieldControlTheComment.TabIndex = 0;
			this.fieldControlTheComment.Value = null;
			// 
			// fieldControlAditionalNote
			// 
			this.fieldControlAditionalNote.AllowNull = true;
			this.fieldControlAditionalNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90LDRjyDQuNC90YTQvtGA0LzQsNGG0LjRjyAo0Y/R" +
        "h9C10LnQutCwKQ==");
			this.fieldControlAditionalNote.IsFieldReadOnly = false;
			this.fieldControlAditionalNote.Location = new System.Drawing.Point(20, 220);
			this.fieldControlAditionalNote.Name = "fieldControlAditionalNote";
			this.fieldControlAditionalNote.Row = null;
			this.fieldControlAditionalNote.Size = new System.Drawing.Size(450, 50);
			this.fieldControlAditionalNote.TabIndex = 0;
			this.fieldControlAditionalNote.Value = null;
			// 
			// RALDEVIK_COMMENTSRowControl_RO
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.RALDEVIKRowPanelMain);
			this.Name = "RALDEVIK_COMMENTSRowControl_RO";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.RALDEVIKRowPanelMain, 0);
			this.RALDEVIKRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel RALDEVIKRowPanelMain;
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlCreatedDT;
		public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlCreatedBY;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
		public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlAditionalNote;
	}
}
