/*
 * Shows one FormulaEditor control docked to fill the whole window, so the form is a resizable
 * frame around that editor, with its icon read from the form's embedded resources.
 */
using System.Windows.Forms;

namespace IXRIFEN.GUI.Helper
{
		public class FormFormulaEditor : System.Windows.Forms.Form
		{
				private FormulaEditor formulaEditor1;

				/// <summary>
				/// Required designer variable.
				/// </summary>
				private System.ComponentModel.IContainer components = null;

				public FormFormulaEditor()
				{
						// formulaEditor1 is created and added to Controls here, so it stays null
						// until this call returns.
						InitializeComponent();
				}//FormFormulaEditor

				protected override void Dispose(bool disposing)
				{
						if (disposing && (components != null))
						{
								components.Dispose();
						}
						base.Dispose(disposing);
				}//Dispose

				/// <summary>
				/// Required method for Designer support - do not modify
				/// the contents of this method with the code editor.
				/// </summary>
				private void InitializeComponent()
				{
						System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFormulaEditor));
						this.formulaEditor1 = new FormulaEditor();
						this.SuspendLayout();
						// 
						// formulaEditor1
						// 
						this.formulaEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
						this.formulaEditor1.Location = new System.Drawing.Point(0, 0);
						this.formulaEditor1.Name = "formulaEditor1";
						this.formulaEditor1.Size = new System.Drawing.Size(721, 398);
						this.formulaEditor1.TabIndex = 0;
						// 
						// FormFormulaEditor
						// 
						this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
						this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
						this.ClientSize = new System.Drawing.Size(721, 398);
						this.Controls.Add(this.formulaEditor1);
						this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
						this.Name = "FormFormulaEditor";
						this.Text = "FormFormulaEditor";
						this.ResumeLayout(false);
				}//InitializeComponent
		}//class
}//ns
