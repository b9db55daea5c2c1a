/*
 * Edits a FieldDouble value through one text box. The constructor builds the layout and localizes
 * the control; ControlInit passes the text box to the base class and then loads the field with
 * onload_ set, so the text written during loading is not parsed back. While the user types,
 * KeyPress drops unwanted characters, and TextChanged parses the text, stores it in the field,
 * raises the data-changed event and runs validation. Leave, Validating and Validated forward to
 * the base class handlers.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.GUI;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.GUIEvents;
using ResourceHelper = BELLERIA.Common.ResourceManager.FieldControlDouble_ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{
	public partial class FieldControlDouble: FieldControlBase
	{

		public FieldControlDouble(): this(null)
		{
		}

		public FieldControlDouble(IGUIObjectManager manager) : base (manager)
		{
			InitializeComponent();
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
		}

		/// <summary>
		/// Инициализация контрола в соотвествии с переданной настройкой
		/// </summary>
		public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption, ToolTip toolTip, string caption1, string caption2)
		{			
			// The text box is passed as the edit control, so the base class works on the same
			// control that this class fills.
			bool res = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, textBoxValue, toolTip , caption1, caption2);
			// onload_ stays true only while Value is assigned, so TextChanged ignores any text set
			// during loading.
			onload_ = true;
				Value = FieldValue as FieldDouble;
			onload_ = false;
		return res;
		}

		public FieldDouble Value
		{
			get { return (FieldDouble)FieldValue; }
			// A null field also sets the row to null.
			set { ChangeField(value, value == null? null : value.ParentRow); }
		}

		protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
		{
			this.toolTip.SetToolTip(this.textBoxValue, labelToolTip);
		}

		public override void ChangeField(IField field, IRow row_)
		{
			base.ChangeField(field, row_);
		}

		public override void RefreshData()
		{
			base.RefreshData();
			if (FieldValue == null)
			{
				textBoxValue.Text = "";
				textBoxValue.Enabled = false;
			}
			else
			{
				textBoxValue.Enabled = true;
				// The number is formatted with the current culture, so the separator matches what
				// TextChanged expects when it parses.
				textBoxValue.Text = (FieldValue as FieldDouble).Value.ToString();
			}
		}

		public override void ReadOnlyChange()
		{
			textBoxValue.ReadOnly = IsFieldReadOnly;
		}

		private void textBoxValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (inited_ && !onload_)
				{
                    if (textBoxValue.Text.Length > 0)
                    {
                        // Text that ends in the separator, such as "12,", returns here, so the
                        // field keeps its old value until a digit follows. The length check
                        // matters: on empty text LastIndexOf gives -1, which equals Length - 1,
                        // and without the check empty text would return here instead of being
                        // restored below.
                        if (textBoxValue.Text.LastIndexOf(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator) == textBoxValue.Text.Length - 1)
                            return;
                    }

                    double value = Value.Value;
                    if (double.TryParse(textBoxValue.Text, out value))
                    {
                        Value.Value = value;

                        // The event is raised only after the parsed number is stored, so listeners
                        // read the new value.
                        Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                        was_ctlchange = true;
                        ValidateFieldValue();
                    }
                    else
                    {                        
                        // Bad or empty text is replaced with the field's current value. That change
                        // raises TextChanged again, the text parses, and the field keeps its value.
                        textBoxValue.Text = Value.Value.ToString();
                    }
                }
			}
			catch
			{
			}
		}

		private void Control_KeyPress(object sender, KeyPressEventArgs e)
		{
            NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.CurrencyDecimalSeparator;

            // Only digits, the separator and backspace (char 8) pass the filter.
            String _allowedKeys = "0123456789" + decimalSeparator + Convert.ToChar(8);

            if (_allowedKeys.IndexOf(e.KeyChar) == -1) // Проверяем нажатие клавиши на наличие в списке разрешенных.
            {
                char ch = Convert.ToChar(0);
                // A key whose char is set to zero is not entered into the text box.
                e.KeyChar = ch; // Помечаем нажатую клавишу как нулевую, т.е. гасим нажатие.
            }
		}

		private void textBoxValue_Leave(object sender, EventArgs e)
		{
			base.FieldControlBase_Leave(sender, e);
		}

		private void textBoxValue_Validated(object sender, EventArgs e)
		{
			base.FieldControlBase_Validated(sender, e);
		}

		private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			base.FieldControlBase_Validating(sender, e);
		}

		internal static bool DesignTimeMode { get; set; }

		/// <summary>
		/// Ресурсы формы
		/// </summary>
		protected override System.Resources.ResourceManager ResourceManager
		{ get { return ResourceHelper.Instance; } }
	}
}
