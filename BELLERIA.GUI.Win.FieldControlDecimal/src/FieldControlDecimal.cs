/*
 * Shows a decimal field in a text box as currency text without the currency symbol, reformats it
 * as the user types, and writes the parsed number back to the bound field. ControlInit binds the
 * field and seeds value_was, the last parsed number; RefreshData copies the field into the text
 * box; TextChanged parses and reformats the text, moves the caret around added or removed group
 * separators, then updates the field and raises a data-changed event. The onload_ and no_refresh
 * flags stop the control's own writes to the text or field from being handled again as user edits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.BLL;
namespace BELLERIA.GUI.Win.Fields {
    public partial class FieldControlDecimal : FieldControlBase {
		/// <summary>
		/// Chains with a null manager so the control can be built without one.
		/// </summary>
		public FieldControlDecimal()
			: this((IGUIObjectManager)null)
		{
		}

		public FieldControlDecimal(IGUIObjectManager manager)
			: base(manager)
		{
			InitializeComponent();
			((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false, true));
		}

		#region "design time support"
		internal static bool DesignTimeMode { get; set; }
		#endregion

		protected override System.Resources.ResourceManager ResourceManager
		{
			get
			{
				return BELLERIA.Common.ResourceManager.FieldControlDecimal_ResourceManager.Instance;
			}
		}

		private void textBoxValue_KeyDown(object sender, KeyEventArgs e)
		{
			// Remembered so TextChanged can tell that a Back or Delete press removed the decimal
			// separator.
			last_keycode = e.KeyCode;
		}

		public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue, 
			bool isFieldReadOnly, IDocumentManager Manager, bool allowNull, string FieldCaption, 
			ToolTip toolTip, string caption1, string caption2)
		{
			bool res = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly, Manager, allowNull, FieldCaption, textBoxValue, toolTip, caption1, caption2);
			// onload_ stays set while the field is bound, so the TextChanged raised by the refresh
			// is not written back to the field.
			onload_ = true;
			Value = FieldValue as FieldDecimal;
			// Seeds the fallback used when later text cannot be parsed.
			if (Value != null) value_was = Value.Value;
			onload_ = false;
			return res;
		}
		protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
		{
			this.toolTip.SetToolTip(this.textBoxValue, labelToolTip);
		}



		public FieldDecimal Value
		{
			get
			{
				return (FieldDecimal)base.FieldValue;
			}
			set
			{
				ChangeField(value, value == null ? null : value.ParentRow);
			}
		}

		public override void ChangeField(IField field, IRow row_)
		{
			base.ChangeField(field, row_);
		}
		public override void RefreshData()
		{
			// TextChanged sets no_refresh while it writes Value.Value, so any refresh caused by
			// that write leaves the typed text and caret alone.
			if (no_refresh) return;
			base.RefreshData();
			if (FieldValue == null)
			{
				textBoxValue.Text = "";
				textBoxValue.Visible = false;
			}
			else
			{
				textBoxValue.Visible = true;
                // An empty field that allows DB null shows blank; an empty field that does not
                // allow it shows its Value formatted.
                if (Value.IsEmpty && Value.AllowDBNull)
                    textBoxValue.Text = "";
                else
                    textBoxValue.Text = value2Text_init(Value.Value);
			}
		}
		public override void ReadOnlyChange()
		{
			textBoxValue.ReadOnly = IsFieldReadOnly;
		}
		private string value2Text_init(decimal decimalValue)
		{
			// Blanks the culture's currency symbol around the "C" format so the output keeps group
			// separators and the culture's decimal digits but no symbol; with two digits, ","
			// grouping and "." decimal, 1234.5 gives "1,234.50".
			string s = Application.CurrentCulture.NumberFormat.CurrencySymbol;
				Application.CurrentCulture.NumberFormat.CurrencySymbol = "";
			string rs = decimalValue.ToString("C" + Application.CurrentCulture.NumberFormat.CurrencyDecimalDigits);
			Application.CurrentCulture.NumberFormat.CurrencySymbol = s;
			return rs;
		}


		/// <summary>
		/// Cuts digits past the culture's decimal count after the last decimal separator, then
		/// parses with currency rules; text that fails to parse returns value_was formatted, so the
		/// box falls back to the last good number. With two digits, "12.345" becomes "12.34" and
		/// parses to 12.34.
		/// </summary>
		private string valueFormat(string inValue, out decimal decimalValue)
		{
			decimal newValue = value_was;
			int pos = inValue.LastIndexOf(Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
			if (pos > 0)
			{
				string dec = inValue.Substring(pos + 1);
				if (dec.Length > Application.CurrentCulture.NumberFormat.CurrencyDecimalDigits) inValue = inValue.Substring(0, pos + Application.CurrentCulture.NumberFormat.CurrencyDecimalDigits + 1);
			}
			if (decimal.TryParse(inValue, System.Globalization.NumberStyles.Currency, Application.CurrentCulture, out newValue))
			{
				decimalValue = newValue;
				return value2Text_init(decimalValue);
			}
			else
			{
				decimalValue = value_was;
				return value2Text_init(decimalValue);
			}
		}
		
		private void textBoxValue_TextChanged(object sender, EventArgs e)
		{
			try
			{
					// onload_ is set here so the Text assignments below do not re-enter this
					// handler.
					if (inited_ && !onload_)
					{
						onload_ = true;
						int ss = textBoxValue.SelectionStart; //currentPosition  
						int sl = textBoxValue.SelectionLength; //currentPosition  
						;
						int l = textBoxValue.Text.Length; //count before   
						bool lastCharIsSeft = (l == ss);
						int lastIndexOfCurrencyGroupSeparator = textBoxValue.Text.IndexOf(Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator);
						// The separator is gone and the last key deleted text, so a separator is
						// put back next to the caret; onload_ is cleared and the handler called
						// directly, because the Text assignment was ignored while onload_ was set.
						if (textBoxValue.Text.IndexOf(Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 && (last_keycode == Keys.Back || last_keycode == Keys.Delete))
						{
							if (last_keycode == Keys.Delete)
							{
								textBoxValue.Text = textBoxValue.Text.Substring(0, ss) + Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + textBoxValue.Text.Substring(ss + 1);
								textBoxValue.SelectionStart = ss + 1;
								onload_ = false;
								textBoxValue_TextChanged(sender, e);
								return;
							}
							else if (last_keycode == Keys.Back)
							{
								textBoxValue.Text = textBoxValue.Text.Substring(0, ss - 1) + Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator + textBoxValue.Text.Substring(ss);
								textBoxValue.SelectionStart = ss - 1;
								onload_ = false;
								textBoxValue_TextChanged(sender, e);
								return;
							}
						}
						// Counts group separators before the caret in the text as typed, for
						// comparison with count2 after reformatting.
						int count = 0;
						while (lastIndexOfCurrencyGroupSeparator >= 0)
						{
							count++;
							if (lastIndexOfCurrencyGroupSeparator + 1 >= textBoxValue.Text.Length || lastIndexOfCurrencyGroupSeparator + 1 >= ss) break;
							lastIndexOfCurrencyGroupSeparator = textBoxValue.Text.IndexOf(Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator, lastIndexOfCurrencyGroupSeparator + 1);
						}


						// Reformats the text and, through the out argument, stores the parsed
						// number in value_was.
						textBoxValue.Text = valueFormat(textBoxValue.Text, out value_was);
						int count2 = 0;
						lastIndexOfCurrencyGroupSeparator = textBoxValue.Text.IndexOf(Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator, lastIndexOfCurrencyGroupSeparator + 1);
						while (lastIndexOfCurrencyGroupSeparator >= 0)
						{
							count2++;
							if (lastIndexOfCurrencyGroupSeparator + 1 >= textBoxValue.Text.Length || lastIndexOfCurrencyGroupSeparator + 2 >= ss) break;
							lastIndexOfCurrencyGroupSeparator = textBoxValue.Text.IndexOf(Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator, lastIndexOfCurrencyGroupSeparator + 1);
						}

						// A caret at the end of unchanged-length text stays at the end.
						if (lastCharIsSeft && l == textBoxValue.Text.Length)
						{
							textBoxValue.SelectionStart = textBoxValue.Text.Length;
							textBoxValue.SelectionLength = 0;
						}
						else if (count > 0 || count2 > 0)
						{
							// When reformatting lengthens the text and adds a separator before the
							// caret, the caret moves right by one; when it shortens and drops one,
							// left by one.
							if (textBoxValue.Text.Length > l)
							{
								if (count2 > count) { ss++; }
							}
							else
							{
								if (count2 < count) { ss--; }
							}
							// The old selection is restored only if it still fits in the new text.
							if (!(ss + sl > textBoxValue.Text.Length))
							{
								textBoxValue.SelectionStart = ss;
								textBoxValue.SelectionLength = sl;
							}
						}
						else
						{
							if (!(ss + sl > textBoxValue.Text.Length))
							{
								textBoxValue.SelectionStart = ss;
								textBoxValue.SelectionLength = sl;
							}
							else if (ss > 0)
							{
								textBoxValue.SelectionStart = textBoxValue.Text.Length;
								textBoxValue.SelectionLength = 0;
							}
						}

						onload_ = false;


						// The field is written only when the number changed, with both flags set
						// so the write does not reformat the text, and then listeners are told.
						if (Value.Value != value_was)
						{
							onload_ = true;
							no_refresh = true;
							Value.Value = value_was;
							no_refresh = false;
							onload_ = false;
							Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
						}
					}
			}
			catch
			{
				// Clears onload_ after any exception so later edits are still handled.
				onload_ = false;
			}
		}

		decimal value_was = default(decimal);

		protected bool no_refresh = false;

		/// <summary>
		/// Starts at a value other than Back or Delete, so the first edit is not treated as a
		/// deletion.
		/// </summary>
		protected Keys last_keycode = Keys.KeyCode;

		private void textBoxValue_Leave(object sender, EventArgs e)
		{
			base.FieldControlBase_Leave(sender, e);

			// Rewrites the text from the field value, dropping partial input such as surplus
			// digits, and restores onload_ to its earlier state rather than forcing false.
			bool om = onload_;
			onload_ = true;
			textBoxValue.Text = value2Text_init(Value.Value);
			onload_ = om;
		}
		private void textBoxValue_Validated(object sender, EventArgs e)
		{
			base.FieldControlBase_Validated(sender, e);
		}

		private void textBoxValue_Validating(object sender, CancelEventArgs e)
		{
			base.FieldControlBase_Validating(sender, e);
		}
	}
}
