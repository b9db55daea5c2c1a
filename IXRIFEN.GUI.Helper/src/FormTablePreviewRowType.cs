/*
 * Shows a dialog that displays the row type of the row behind a table cell tag and lets the user
 * change it. The caller constructs the form, calls Init with the tag and then shows it; Init
 * checks the radio button matching the row's current RowType and presets DialogResult to Cancel.
 * The OK handler writes the chosen type back to the same row, saves it, sets OK and closes the
 * form. ActiveCell is the state shared between Init and the handler, so Init has to run before the
 * form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Resources;
using BELLERIA.JSON;

namespace IXRIFEN.GUI.Helper 
{
  /// <summary>
  /// Окно для редактирования типа строки
  /// </summary>
  public class FormTablePreviewRowType : Form
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The four radio buttons share the form as their parent, so WinForms keeps at most one
    /// checked. Each one maps to one enumIXRIFEN_ROWTYPE value, both in Init and in buttonOK_Click.
    /// </summary>
    private RadioButton radioButtonFixedRow;
    private RadioButton radioButtonRepeatRow;
    private RadioButton radioButtonRepeatRowWithSumm;
    private RadioButton radioButtonRepeatRowWithFreeSumm;
    private Button buttonOK;

    /// <summary>
    /// Менеджер документов
    /// </summary>
    public IDocumentManager Manager = null;
    /// <summary>
    /// Null until Init stores the tag here, and buttonOK_Click reads its row through
    /// CellReferences.
    /// </summary>
    private JCellTagEx ActiveCell = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    public FormTablePreviewRowType()
    {
      this.InitializeComponent();

      // Icon and localized caption are loaded from resources only when not in the designer.
      if ( !this.DesignMode )
      {
        this.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPExtraCell;

        //переведём текст в соответствии с локализацией
        this.Text = IXRIFEN.Resources.IXRIFEN.Strings.Resource.FormGetDefaultCellValue_CAPTION;
      }
    }

    /// <summary>
    /// Инициализация окна
    /// </summary>
    /// <param name="tag">Тэг активных ячеек</param>
    public void Init(JCellTagEx tag)
    {
      // Kept so that the OK handler writes to the same row that Init read.
      this.ActiveCell = tag;
      // The tag must have CellReferences with a Header, otherwise this throws before the row check
      // below.
      this.Manager = tag.CellReferences.Header.Manager;

      // Without a row there is nothing to retype, so OK is disabled.
      if ( ActiveCell.CellReferences?.Row != null )
      {
        // A RowType outside these four leaves every option unchecked.
        switch ( ActiveCell.CellReferences?.Row.RowType )
        {
          case enumIXRIFEN_ROWTYPE.Single:
            this.radioButtonFixedRow.Checked = true;
            break;
          case enumIXRIFEN_ROWTYPE.Repeated:
            this.radioButtonRepeatRow.Checked = true;
            break;
          case enumIXRIFEN_ROWTYPE.RepeatedWithSumm:
            this.radioButtonRepeatRowWithSumm.Checked = true;
            break;
          case enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm:
            this.radioButtonRepeatRowWithFreeSumm.Checked = true;
            break;
        }
      }
      else
      {
        this.buttonOK.Enabled = false;
      }

      // Cancel is preset, and only the OK handler changes it to OK.
      this.DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Writes the selected type to the row and saves it at once. With no option checked nothing is
    /// saved, yet the result is still OK.
    /// </summary>
    private void buttonOK_Click(object sender, EventArgs e)
    {
      // These checks test the buttons in the same order as the switch in Init. Because the buttons
      // are exclusive, at most one branch runs.
      if( this.radioButtonFixedRow.Checked )
      {
        ActiveCell.CellReferences.Row.RowType = enumIXRIFEN_ROWTYPE.Single;
        // Each branch saves right away, so the new type is persisted even if the caller ignores
        // the dialog result.
        ActiveCell.CellReferences.Row.Save();
      }
      else if( this.radioButtonRepeatRow.Checked )
      {
        ActiveCell.CellReferences.Row.RowType = enumIXRIFEN_ROWTYPE.Repeated;
        ActiveCell.CellReferences.Row.Save();
      }
      else if( this.radioButtonRepeatRowWithSumm.Checked )
      {
        ActiveCell.CellReferences.Row.RowType = enumIXRIFEN_ROWTYPE.RepeatedWithSumm;
        ActiveCell.CellReferences.Row.Save();
      }
      else if( this.radioButtonRepeatRowWithFreeSumm.Checked )
      {
        ActiveCell.CellReferences.Row.RowType = enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm;
        ActiveCell.CellReferences.Row.Save();
      }

      // Set before Close so that ShowDialog returns OK to the caller.
      this.DialogResult = DialogResult.OK;

      this.Close();
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if ( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The designer layout puts every control directly on the form, and the radio buttons all share
    /// TabIndex 0.
    /// </summary>
    private void InitializeComponent()
    {
      this.radioButtonFixedRow = new System.Windows.Forms.RadioButton();
      this.radioButtonRepeatRow = new System.Windows.Forms.RadioButton();
      this.radioButtonRepeatRowWithSumm = new System.Windows.Forms.RadioButton();
      this.radioButtonRepeatRowWithFreeSumm = new System.Windows.Forms.RadioButton();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // radioButtonFixedRow
      // 
      this.radioButtonFixedRow.AutoSize = true;
      this.radioButtonFixedRow.Location = new System.Drawing.Point(13, 13);
      this.radioButtonFixedRow.Name = "radioButtonFixedRow";
      this.radioButtonFixedRow.Size = new System.Drawing.Size(146, 17);
      this.radioButtonFixedRow.TabIndex = 0;
      this.radioButtonFixedRow.TabStop = true;
      this.radioButtonFixedRow.Text = "Фиксированная строка";
      this.radioButtonFixedRow.UseVisualStyleBackColor = true;
      // 
      // radioButtonRepeatRow
      // 
      this.radioButtonRepeatRow.AutoSize = true;
      this.radioButtonRepeatRow.Location = new System.Drawing.Point(12, 36);
      this.radioButtonRepeatRow.Name = "radioButtonRepeatRow";
      this.radioButtonRepeatRow.Size = new System.Drawing.Size(156, 17);
      this.radioButtonRepeatRow.TabIndex = 0;
      this.radioButtonRepeatRow.TabStop = true;
      this.radioButtonRepeatRow.Text = "Терапевтические участки";
      this.radioButtonRepeatRow.UseVisualStyleBackColor = true;
      // 
      // radioButtonRepeatRowWithSumm
      // 
      this.radioButtonRepeatRowWithSumm.AutoSize = true;
      this.radioButtonRepeatRowWithSumm.Location = new System.Drawing.Point(13, 59);
      this.radioButtonRepeatRowWithSumm.Name = "radioButtonRepeatRowWithSumm";
      this.radioButtonRepeatRowWithSumm.Size = new System.Drawing.Size(243, 17);
      this.radioButtonRepeatRowWithSumm.TabIndex = 0;
      this.radioButtonRepeatRowWithSumm.TabStop = true;
      this.radioButtonRepeatRowWithSumm.Text = "Терапевтические участки с общей суммой";
      this.radioButtonRepeatRowWithSumm.UseVisualStyleBackColor = true;
      // 
      // radioButtonRepeatRowWithFreeSumm
      // 
      this.radioButtonRepeatRowWithFreeSumm.AutoSize = true;
      this.radioButtonRepeatRowWithFreeSumm.Location = new System.Drawing.Point(13, 82);
      this.radioButtonRepeatRowWithFreeSumm.Name = "radioButtonRepeatRowWithFreeSumm";
      this.radioButtonRepeatRowWithFreeSumm.Size = new System.Drawing.Size(498, 17);
      this.radioButtonRepeatRowWithFreeSumm.TabIndex = 0;
      this.radioButtonRepeatRowWithFreeSumm.TabStop = true;
      this.radioButtonRepeatRowWithFreeSumm.Text = "Терапевтические участки с промежуточными суммами по подразделениям и общей суммой";
      this.radioButtonRepeatRowWithFreeSumm.UseVisualStyleBackColor = true;
      // 
      // buttonOK
      // 
      this.buttonOK.Location = new System.Drawing.Point(395, 121);
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Size = new System.Drawing.Size(112, 23);
      this.buttonOK.TabIndex = 1;
      this.buttonOK.Text = "Установить";
      this.buttonOK.UseVisualStyleBackColor = true;
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // FormTablePreviewRowType
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(519, 156);
      this.Controls.Add(this.buttonOK);
      this.Controls.Add(this.radioButtonRepeatRowWithFreeSumm);
      this.Controls.Add(this.radioButtonRepeatRowWithSumm);
      this.Controls.Add(this.radioButtonRepeatRow);
      this.Controls.Add(this.radioButtonFixedRow);
      this.Name = "FormTablePreviewRowType";
      this.Text = "FormTablePreviewRowType";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
