/*
 * Edits a money field through one text box and keeps the text formatted as a currency amount,
 * without the currency symbol, while the user types. ControlInit binds the field and stores its
 * amount in value_was. RefreshData and Leave write formatted text from the field. TextChanged
 * parses what was typed, cuts off extra fraction digits, rewrites the text, moves the caret back
 * into place and, when the amount changed, pushes it into the field and raises the data-changed
 * event. The onload_ flag is set around programmatic Text assignments so TextChanged skips them,
 * and KeyDown records the last key for TextChanged to read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.GUIEvents;
using System.Globalization;

namespace BELLERIA.GUI.Win.Fields
{
    public partial class FieldControlMoney : FieldControlBase
    {
        #region Конструкторы, определение полей и т.п.
        public FieldControlMoney() : this(null) { }
        public FieldControlMoney(IGUIObjectManager manager)
            : base(manager)
        {
            // Localization uses the application's current culture, which every formatting and
            // parsing step below also reads.
            InitializeComponent();
            ((IControlLocalizable)this).Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false, true));
        }


        public override bool ControlInit(IGUIManager guiManager, IRow row, IField FieldValue,
            bool isFieldReadOnly, IDocumentManager Manager,	bool allowNull, string FieldCaption, ToolTip toolTip, 
            string caption1, string caption2)
        {
            // The text box is handed to the base as the edit control.
            bool retVal = base.ControlInit(guiManager, row, FieldValue, isFieldReadOnly,
                Manager, allowNull, FieldCaption, textBoxValue, toolTip, caption1, caption2);
            // While onload_ is set, TextChanged ignores any text change raised during the field
            // assignment.
            onload_ = true;
            Value = FieldValue as BELLERIA.BLL.Fields.FieldMoney;
            if (Value != null)
            {
                // value_was is the fallback amount: text that fails to parse is reverted to it.
                value_was = Value.Value;
            }
            onload_ = false;
            return retVal;
        }

        protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
            // The control's own ToolTip component is used rather than the one passed in.
            this.toolTip.SetToolTip(textBoxValue, labelToolTip);
        }

        public FieldMoney Value
        {
            get { return (FieldMoney)this.FieldValue; }
            set {
                // A null field is bound with a null row; otherwise the field's own parent row is
                // passed.
                ChangeField(value, (value == null) ? null : value.ParentRow);
            }
        }

        public override void ChangeField(IField field, IRow row_)
        {
            base.ChangeField(field, row_);
        }

        #endregion

        #region Методы, обеспечивающие взаимодействие с родителем
        // Обновление информации о поле
        public override void RefreshData()
        {
            // no_refresh is set by TextChanged while it writes into the field, so a refresh then
            // cannot overwrite the text being edited.
            if (this.no_refresh) return;
            base.RefreshData();
            if (FieldValue == null)
            {
                textBoxValue.Text = "";
                textBoxValue.Visible = false;
            }
            else
            {
                textBoxValue.Visible = true;
                // An empty field shows blank text only when it allows null; otherwise its amount
                // is formatted.
                if (((FieldMoney)FieldValue).IsEmpty && ((FieldMoney)FieldValue).AllowDBNull)
                    textBoxValue.Text = "";
                else
                    textBoxValue.Text = value2Text_init(((FieldMoney)FieldValue).Value);
            }
        }


        /// <summary>
        /// Эта функция вызывается ддя изменения только режима Только для чтения 
        /// остальные действия по установке полей проиводятся в RefreshData
        /// </summary>
        public override void ReadOnlyChange()
        {
            this.textBoxValue.ReadOnly = this.IsFieldReadOnly;
        }

        #endregion


        private string value2Text_init(decimal decimalValue)
        {
            // The culture's currency symbol is blanked only for the ToString call and then
            // restored, so the "C" format gives grouping and the culture's fraction digits without
            // a symbol. For example, with ',' grouping, '.' decimals and 2 digits, 1234.5 becomes
            // "1,234.50".
            string oldCS = System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencySymbol;
            System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencySymbol = "";
            string retVal = decimalValue.ToString("C" + System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalDigits.ToString());
            System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencySymbol = oldCS;
            return retVal;
        }

        /// <summary>
        /// Last amount successfully parsed from the text or loaded from the field.
        /// </summary>
        decimal value_was = 0;
        protected bool no_refresh = false;
        /// <summary>
        /// Starts as Keys.KeyCode, which matches neither Delete nor Back.
        /// </summary>
        protected System.Windows.Forms.Keys last_keycode = System.Windows.Forms.Keys.KeyCode;

        private string valueFormat(string inValue, out decimal decimalValue)
        {
            decimal tmpDecimal = value_was;
            // The last decimal separator is used, and one at index 0 is left alone.
            int decimal_sep_pos = inValue.LastIndexOf(System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator);
            if (decimal_sep_pos > 0)
            {
                string decimalDigits = inValue.Substring(decimal_sep_pos + 1);
                int digitCount = 0;
                while (digitCount < decimalDigits.Length && char.IsDigit(decimalDigits[digitCount])) digitCount++;
                // Extra fraction digits are truncated, not rounded, and any text after the digit
                // run is kept. For example, with 2 digits "12.345" has digitCount 3 and becomes
                // "12.34".
                if (digitCount > System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalDigits)
                    inValue = inValue.Substring(0, decimal_sep_pos + System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalDigits + 1) + decimalDigits.Substring(digitCount);
            }
            // Parsing starts with NumberStyles.Currency, so group separators and currency signs
            // are accepted.
            if (decimal.TryParse(inValue, NumberStyles.Currency, System.Windows.Forms.Application.CurrentCulture, out tmpDecimal))
            {
                decimalValue = tmpDecimal;
                return value2Text_init(decimalValue);
            }
            else
            {
                // Unparseable text is replaced by the previous amount, which undoes the edit.
                decimalValue = value_was;
                return value2Text_init(decimalValue);
            }
        }

        private void textBoxValue_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // inited_ blocks edits before the control is initialised, and onload_ blocks
                // re-entry from the Text assignments below.
                if (inited_ && !onload_)
                {
                    onload_ = true;
                    int selectionStart = textBoxValue.SelectionStart;
                    int selectionLength = textBoxValue.SelectionLength;
                    int text_len_was = textBoxValue.Text.Length;
                    // Records whether the caret was at the end, so it can be kept there after
                    // reformatting.
                    bool was_last = (text_len_was == selectionStart);

                    int gr_sep_find = textBoxValue.Text.IndexOf(System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator);


                    // A missing decimal separator after Delete or Backspace means the key removed
                    // it. The separator is put back, so the key acts on a neighbouring digit
                    // instead.
                    if (textBoxValue.Text.IndexOf(System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator) < 0 
                        && (last_keycode == System.Windows.Forms.Keys.Delete || last_keycode == System.Windows.Forms.Keys.Back)
                        )
                    {
                        if (last_keycode == System.Windows.Forms.Keys.Delete && selectionStart < textBoxValue.Text.Length)
                        {
                            // Delete: "12.34" with the caret at 2 has become "1234". The character
                            // at the caret is replaced, which gives "12.4" with the caret at 3.
                            // The method then recurses, with onload_ cleared, to reformat.
                            textBoxValue.Text = textBoxValue.Text.Substring(0, selectionStart) +
                                System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator +
                                textBoxValue.Text.Substring(selectionStart + 1);
                            textBoxValue.SelectionStart = selectionStart + 1;
                            onload_ = false;
                            this.textBoxValue_TextChanged(sender, e);
                            return;
                        }
                        else if (last_keycode == System.Windows.Forms.Keys.Back && selectionStart > 0)
                        {
                            // Backspace: "12.34" with the caret at 3 has become "1234" with the
                            // caret at 2. The character before the caret is replaced, which gives
                            // "1.34" with the caret at 1.
                            textBoxValue.Text = textBoxValue.Text.Substring(0, selectionStart - 1) +
                                System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyDecimalSeparator +
                                textBoxValue.Text.Substring(selectionStart);
                            textBoxValue.SelectionStart = selectionStart - 1;
                            onload_ = false;
                            this.textBoxValue_TextChanged(sender, e);
                            return;
                        }
                    }


                    // Counts group separators from the start of the text and stops after the first
                    // one found at or beyond the position just before the caret.
                    int gr_sep_count_left = 0;
                    while (!(gr_sep_find < 0))
                    {
                        gr_sep_count_left++;
                        if (gr_sep_find + 1 >= textBoxValue.Text.Length) break;
                        if (!(gr_sep_find + 1 < selectionStart)) break;
                        gr_sep_find = textBoxValue.Text.IndexOf(System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator, gr_sep_find + 1);
                    }
                    // value_was is updated here, either to the parsed amount or, on failure, to
                    // its old value.
                    textBoxValue.Text = valueFormat(textBoxValue.Text, out value_was);
                    int gr_sep_count_right = 0;
                    // A second count is taken in the reformatted text. Comparing the two counts
                    // shows whether reformatting added or removed a separator near the caret.
                    gr_sep_find = textBoxValue.Text.IndexOf(System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator, gr_sep_find + 1);
                    while (!(gr_sep_find < 0))
                    {
                        gr_sep_count_right++;
                        if (gr_sep_find + 1 >= textBoxValue.Text.Length) break;
                        if (!(gr_sep_find + 2 < selectionStart)) break;
                        gr_sep_find = textBoxValue.Text.IndexOf(System.Windows.Forms.Application.CurrentCulture.NumberFormat.CurrencyGroupSeparator, gr_sep_find + 1);
                    }
                    // A caret that was at the end stays there when the length is unchanged.
                    if (was_last && text_len_was == textBoxValue.Text.Length)
                    {
                        textBoxValue.SelectionStart = textBoxValue.Text.Length;
                        textBoxValue.SelectionLength = 0;
                    }
                    else if (gr_sep_count_left > 0 || gr_sep_count_right > 0)
                    {
                        // When the text grew and more separators were counted afterwards, the
                        // caret moves right by one. When it shrank and fewer were counted, it
                        // moves left by one.
                        if (textBoxValue.Text.Length > text_len_was)
                        {
                            if (gr_sep_count_right > gr_sep_count_left)
                            {
                                selectionStart++;
                            }
                        }
                        else
                        {
                            if (gr_sep_count_right < gr_sep_count_left)
                            {
                                selectionStart--;
                            }
                        }
                        // The selection is restored only if it still fits in the new text.
                        if (!(selectionStart + selectionLength > textBoxValue.Text.Length))
                        {
                            textBoxValue.SelectionStart = selectionStart;
                            textBoxValue.SelectionLength = selectionLength;
                        }
                    }
                    else if (!(selectionStart + selectionLength > textBoxValue.Text.Length))
                    {
                        textBoxValue.SelectionStart = selectionStart;
                        textBoxValue.SelectionLength = selectionLength;
                    }
                    else if (selectionStart > 0)
                    {
                        // A selection that no longer fits collapses to the end of the text.
                        textBoxValue.SelectionStart = textBoxValue.Text.Length;
                        textBoxValue.SelectionLength = 0;
                    }
                    onload_ = false;
                    // The field is written only when the amount actually changed, so reformatting
                    // alone raises no data-changed event.
                    if (this.Value.Value != value_was)
                    {
                        onload_ = true;
                        // onload_ and no_refresh are held while the field is set, so a change
                        // echoed back neither re-enters this handler nor rewrites the text.
                        this.no_refresh = true;
                        Value.Value = value_was;
                        this.no_refresh = false;
                        onload_ = false;
                        Rise_OnDataChanged(this, new FieldEventArgument(FieldValue, Row));
                    }

                }
            }
            catch {
            }
        }

        /// <summary>
        /// Leaving the box rewrites the text from the field's amount. This drops partial input, and
        /// an empty field is shown as its formatted zero-or-stored amount.
        /// </summary>
        private void textBoxValue_Leave(object sender, EventArgs e)
        {
            base.FieldControlBase_Leave(sender, e);
            bool was_onload = onload_;
            onload_ = true;
            textBoxValue.Text = value2Text_init(this.Value.Value);
            // The earlier onload_ state is restored rather than cleared, in case Leave runs during
            // a load.
            onload_ = was_onload;
        }
        private void textBoxValue_Validated(object sender, EventArgs e)
        {
            base.FieldControlBase_Validated(sender, e);
        }

        private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            base.FieldControlBase_Validating(sender, e);
        }

        #region Interface ILocalizable members & Localization
        internal static bool DesignTimeMode { get; set; }

        /// <summary>
        /// Gets the <see cref="System.Resources.ResourceManager"/> that provides localized resources for this
        /// <see cref="FieldControlMoney"/>
        /// </summary>
        protected override System.Resources.ResourceManager ResourceManager => BELLERIA.Common.ResourceManager.FieldControlMoney_ResourceManager.Instance;

        #endregion

        private void textBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            // TextChanged reads this to tell whether a deleted decimal separator came from Delete
            // or Backspace.
            this.last_keycode = e.KeyCode;
        }
    }
}
