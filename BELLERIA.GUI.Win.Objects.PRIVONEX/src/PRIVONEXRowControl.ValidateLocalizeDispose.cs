/*
 * Handles the field controls of the row control for one PRIVONEX row: clearing them, validating
 * them in a fixed order, localizing them and releasing designer components.
 * doControlCollectionClear walks FieldControls, detaches the data-changed handler, removes each
 * control from the main panel, disposes it and then empties the dictionary.
 * ControlCollectionValidate and doLocalize go through the same named field controls in the same
 * order. PanelMain exposes the main panel to the base class, and panelMain_Enter reports this
 * control as the selected item.
 */
namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    partial class PRIVONEXRowControl
    {
        /// <summary>
        /// Returns false if any step throws; the dictionary is then left uncleared, and controls
        /// after the failing one stay on the panel, undisposed.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;

            try
            {
                foreach (System.Collections.DictionaryEntry de in this.FieldControls)
                {
                    // Every value must be a FieldControlBase; any other type throws here and ends
                    // the loop through the catch below.
                    GUI.Win.Fields.FieldControlBase ctl = (GUI.Win.Fields.FieldControlBase)de.Value;
                    // A new delegate with the same target and method compares equal to the one
                    // that was added, so this removes the earlier subscription, and the control no
                    // longer calls back into this row control.
                    ctl.OnDataChanged -= new GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    // The control is taken off the panel before it is disposed.
                    this.PRIVONEXRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }

                // The dictionary is emptied only after the loop, since changing it inside the
                // foreach would throw.
                this.FieldControls.Clear();
            }
            catch
            {
                // Any failure is reported only through the return value; the exception itself is
                // dropped.
                result = false;
            }

            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            // Starts true, so with every field valid the method returns true.
            bool result = true;

            // The && short-circuits: after the first field that fails, the later
            // ValidateFieldValue calls are skipped. For example, if Note fails, IsActive through
            // NextStatReport are not checked, and the result is false. Every field used here must
            // be non-null, since there is no null check.
            result = result && this.fieldControlName.ValidateFieldValue();
            result = result && this.fieldControlNote.ValidateFieldValue();
            result = result && this.fieldControlIsActive.ValidateFieldValue();
            result = result && this.fieldControlObjectTypeName.ValidateFieldValue();
            result = result && this.fieldControlSTDAccOwner.ValidateFieldValue();
            result = result && this.fieldControlTheIntervalStyle.ValidateFieldValue();
            result = result && this.fieldControlDayOfWeek.ValidateFieldValue();
            result = result && this.fieldControlAutoCreate.ValidateFieldValue();
            result = result && this.fieldControlReportTypeRef.ValidateFieldValue();
            result = result && this.fieldControlIsYearSummary.ValidateFieldValue();
            result = result && this.fieldControlIsAllowSubReports.ValidateFieldValue();
            result = result && this.fieldControlIsForceSubReports.ValidateFieldValue();
            result = result && this.fieldControlExcelPage.ValidateFieldValue();
            result = result && this.fieldControlExcelCol.ValidateFieldValue();
            result = result && this.fieldControlExcelRow.ValidateFieldValue();
            result = result && this.fieldControlExcelFile.ValidateFieldValue();
            // The Year, Qarter or Quarter, Month and Date groups are each checked page, column,
            // row, in the same order that doLocalize uses.
            result = result && this.fieldControlExcelPageYear.ValidateFieldValue();
            result = result && this.fieldControlExcelColYear.ValidateFieldValue();
            result = result && this.fieldControlExcelRowYear.ValidateFieldValue();
            result = result && this.fieldControlExcelPageQarter.ValidateFieldValue();
            result = result && this.fieldControlExcelColQarter.ValidateFieldValue();
            result = result && this.fieldControlExcelRowQuarter.ValidateFieldValue();
            result = result && this.fieldControlExcelPageMonth.ValidateFieldValue();
            result = result && this.fieldControlExcelColMonth.ValidateFieldValue();
            result = result && this.fieldControlExcelRowMonth.ValidateFieldValue();
            result = result && this.fieldControlExcelPageDate.ValidateFieldValue();
            result = result && this.fieldControlExcelColDate.ValidateFieldValue();
            result = result && this.fieldControlExcelRowDate.ValidateFieldValue();
            // The remaining fields follow the Excel groups; reordering the lines changes which
            // failing field is reached first.
            result = result && this.fieldControlIsCalculated.ValidateFieldValue();
            result = result && this.fieldControlDateProceedFrom.ValidateFieldValue();
            result = result && this.fieldControlLastParsed.ValidateFieldValue();
            result = result && this.fieldControlControlCode.ValidateFieldValue();
            result = result && this.fieldControlActiveFrom.ValidateFieldValue();
            result = result && this.fieldControlActiveTo.ValidateFieldValue();
            result = result && this.fieldControlPreviouseStatReport.ValidateFieldValue();
            // This is the last field checked; a field control added to the form is not validated
            // until it gets a line here.
            result = result && this.fieldControlNextStatReport.ValidateFieldValue();

            // Runs whatever the result is, even when the first field failed, and it does not
            // change the value returned.
            this.AfterControlCollectionValidate();

            return result;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, then the base class
            // disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // Nothing is reported while the designer hosts the control.
            if (DesignMode) return;
            // Reports this control as the active IRowControl whenever the main panel gets focus.
            Rise_OnItemSelect(new GUI.GUIEvents.ActiveItemArgument(GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        protected override System.Windows.Forms.Panel PanelMain
        {
            // The same panel that doControlCollectionClear removes field controls from.
            get { return this.PRIVONEXRowPanelMain; }
        }

        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class localizes first, then the row summary and the field controls.
            base.doLocalize(localizeParameters);
            // One resource manager for this type is built per call and shared by every field
            // control below.
            System.ComponentModel.ComponentResourceManager interfaceResourceSet = new System.ComponentModel.ComponentResourceManager(typeof(PRIVONEXRowControl));
            // GetString returns null for a missing key, so the row's summary template would then
            // be null; without a row the template is not set.
            if (this.Row != null) this.Row.SummaryTemplate = interfaceResourceSet.GetString("SummaryTemplate");
            // Each block is skipped when its control does not exist yet; the resource set is
            // assigned before Localize so that Localize reads the new one.
            if (this.fieldControlName != null)
            {
                this.fieldControlName.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlName.Localize(localizeParameters); 
            }

            if (this.fieldControlNote != null)
            {
                this.fieldControlNote.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlNote.Localize(localizeParameters); 
            }

            if (this.fieldControlIsActive != null)
            {
                this.fieldControlIsActive.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlIsActive.Localize(localizeParameters); 
            }

            if (this.fieldControlObjectTypeName != null)
            {
                this.fieldControlObjectTypeName.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlObjectTypeName.Localize(localizeParameters); 
            }

            if (this.fieldControlSTDAccOwner != null)
            {
                this.fieldControlSTDAccOwner.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlSTDAccOwner.Localize(localizeParameters); 
            }

            if (this.fieldControlTheIntervalStyle != null)
            {
                this.fieldControlTheIntervalStyle.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlTheIntervalStyle.Localize(localizeParameters); 
            }

            if (this.fieldControlDayOfWeek != null)
            {
                this.fieldControlDayOfWeek.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlDayOfWeek.Localize(localizeParameters); 
            }

            if (this.fieldControlAutoCreate != null)
            {
                this.fieldControlAutoCreate.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlAutoCreate.Localize(localizeParameters); 
            }

            if (this.fieldControlReportTypeRef != null)
            {
                this.fieldControlReportTypeRef.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlReportTypeRef.Localize(localizeParameters); 
            }

            if (this.fieldControlIsYearSummary != null)
            {
                this.fieldControlIsYearSummary.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlIsYearSummary.Localize(localizeParameters); 
            }

            if (this.fieldControlIsAllowSubReports != null)
            {
                this.fieldControlIsAllowSubReports.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlIsAllowSubReports.Localize(localizeParameters); 
            }

            if (this.fieldControlIsForceSubReports != null)
            {
                this.fieldControlIsForceSubReports.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlIsForceSubReports.Localize(localizeParameters); 
            }

            // The Excel blocks follow the same field order as ControlCollectionValidate.
            if (this.fieldControlExcelPage != null)
            {
                this.fieldControlExcelPage.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelPage.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelCol != null)
            {
                this.fieldControlExcelCol.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelCol.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelRow != null)
            {
                this.fieldControlExcelRow.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelRow.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelFile != null)
            {
                this.fieldControlExcelFile.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelFile.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelPageYear != null)
            {
                this.fieldControlExcelPageYear.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelPageYear.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelColYear != null)
            {
                this.fieldControlExcelColYear.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelColYear.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelRowYear != null)
            {
                this.fieldControlExcelRowYear.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelRowYear.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelPageQarter != null)
            {
                this.fieldControlExcelPageQarter.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelPageQarter.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelColQarter != null)
            {
                this.fieldControlExcelColQarter.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelColQarter.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelRowQuarter != null)
            {
                this.fieldControlExcelRowQuarter.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelRowQuarter.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelPageMonth != null)
            {
                this.fieldControlExcelPageMonth.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelPageMonth.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelColMonth != null)
            {
                this.fieldControlExcelColMonth.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelColMonth.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelRowMonth != null)
            {
                this.fieldControlExcelRowMonth.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelRowMonth.Localize(localizeParameters); 
            }

            // The Date group comes last among the Excel fields, page, column, row.
            if (this.fieldControlExcelPageDate != null)
            {
                this.fieldControlExcelPageDate.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelPageDate.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelColDate != null)
            {
                this.fieldControlExcelColDate.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelColDate.Localize(localizeParameters); 
            }

            if (this.fieldControlExcelRowDate != null)
            {
                this.fieldControlExcelRowDate.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlExcelRowDate.Localize(localizeParameters); 
            }

            if (this.fieldControlIsCalculated != null)
            {
                this.fieldControlIsCalculated.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlIsCalculated.Localize(localizeParameters); 
            }

            if (this.fieldControlDateProceedFrom != null)
            {
                this.fieldControlDateProceedFrom.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlDateProceedFrom.Localize(localizeParameters); 
            }

            if (this.fieldControlLastParsed != null)
            {
                this.fieldControlLastParsed.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlLastParsed.Localize(localizeParameters); 
            }

            if (this.fieldControlControlCode != null)
            {
                this.fieldControlControlCode.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlControlCode.Localize(localizeParameters); 
            }

            if (this.fieldControlActiveFrom != null)
            {
                this.fieldControlActiveFrom.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlActiveFrom.Localize(localizeParameters); 
            }

            if (this.fieldControlActiveTo != null)
            {
                this.fieldControlActiveTo.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlActiveTo.Localize(localizeParameters); 
            }

            if (this.fieldControlPreviouseStatReport != null)
            {
                this.fieldControlPreviouseStatReport.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlPreviouseStatReport.Localize(localizeParameters); 
            }

            // This is the last block; a field control missing from this list keeps its earlier
            // texts when the language changes.
            if (this.fieldControlNextStatReport != null)
            {
                this.fieldControlNextStatReport.InterfaceResourceSet = interfaceResourceSet;
                this.fieldControlNextStatReport.Localize(localizeParameters); 
            }

        }
    }
}
