/*
 * Builds a report document from a template document, an optional data form and optional rules, and
 * stores the report's content as JSON texts for structure, data, rules, controls and methodics.
 * CreateReport fills the report's info row from the builder's period fields and copies approvers.
 * It then rebuilds each JSON part, or reuses the copy cached on the template or rules when that
 * copy's stamp lies within five minutes of their change time. Parts not built in the call are
 * parsed back into element trees. Tables with repeating rows are expanded to one row per active
 * district of the form, and controls that touch those rows are copied once per generated row. The
 * expansion fills an IXRIFENCellItemList that the control multiplication reads afterwards, so
 * within one call the two must run in that order before presets are written, data is recalculated
 * and the data row is saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.Common;
using BELLERIA.JSON;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Holds one build's period and document manager. CreateReport reads the period fields on every
	/// call and never resets them, so they stay as set between calls.
	/// </summary>
	public class JSONReportBuilder
	{
		/// <summary>
		/// The manager creates a new report document when CreateReport gets none, and it is handed
		/// to DataReadHelper for recalculation after rows are expanded. With the parameterless
		/// constructor it stays null until it is set here.
		/// </summary>
		public IDocumentManager Manager
		{
			get { return manager_; }
			set { manager_ = value; }
		}
		private IDocumentManager manager_ = null;

		/// <summary>
		/// Receives progress messages and counter updates. Every use goes through ?., so a null
		/// informer just silences them. The static helpers see it only when it is passed in, as
		/// with SetPresetDRAROLIODataJSON's optional argument.
		/// </summary>
		public IMEIInformerProxy CurrentInformer { get; set; } = null;
		public bool ReportExceptions { get; set; } = false;
		/// <summary>
		/// -1 marks an unset period part. It is passed through as is to the report fields in the
		/// switch below.
		/// </summary>
		public int Year = -1;
		public int Quarter = -1;
		public int Month = -1;
		/// <summary>
		/// Written to the info row as enumBoolean Yes or No for every interval style, unlike the
		/// period parts above, which depend on the template's interval.
		/// </summary>
		public bool IsYearSummary = false;
		/// <summary>
		/// Besides being stored on the info row, this decides whether a report built without a data
		/// form is marked as a summary: a calculated report keeps IsSummary at No.
		/// </summary>
		public bool IsCalculated = false;
		/// <summary>
		/// Read only for the Week, Miday and Day intervals. For Day it also supplies the year, and
		/// the quarter, month and week when no week number is given.
		/// </summary>
		public DateTime? DateOn = null;
		/// <summary>
		/// -1 means no week is given. Any other value is copied unchanged for Week and Miday. For
		/// Day it is turned into a date with SystemUtils.WeekNumber2Date.
		/// </summary>
		public int WeekNumber = -1;

		/// <summary>
		/// Leaves every period part at -1 and Manager null. Manager must therefore be set before
		/// CreateReport is asked to create a new report document.
		/// </summary>
		public JSONReportBuilder()
		{
		}

		/// <summary>
		/// Copies each part of the period once into the builder's own fields, which CreateReport
		/// then reads.
		/// </summary>
		public JSONReportBuilder(IDocumentManager manager, ReportPeriodInfo period, bool isCalculated)
		{
			manager_ = manager;
			Year = period.Year;
			Month = period.Month;
			Quarter = period.Quarter;
			DateOn = period.DateOn;
			IsYearSummary = period.IsYearSummary;
			WeekNumber = period.WeekNumber;
			IsCalculated = isCalculated;
		}

		/// <summary> Создание одного отчета по шаблону и мэшке. </summary>
		public BELLERIA.BLL.Document.IDocument CreateReport(BELLERIA.BLL.Objects.PRIVONEX.Document tempalte, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio)
		{
			// Builds with no rules, so the rules, controls and methodics caches are neither
			// checked nor written.
			return CreateReport(tempalte, drarolio, null);
		}

		/// <summary> Создание одного отчета по шаблону, мэшке и правилам. </summary>
		public BELLERIA.BLL.Document.IDocument CreateReport(BELLERIA.BLL.Objects.PRIVONEX.Document tempalte, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, BELLERIA.BLL.Objects.BRARELOR.Document rules)
		{
			// Passes a null report, so a new report document is created through the manager.
			return CreateReport(tempalte, drarolio, rules, true, null);
		}

		/// <summary> Создание части отчета по шаблону, мэшке и правилам. </summary>
		public BELLERIA.BLL.Document.IDocument CreateReport(BELLERIA.BLL.Objects.PRIVONEX.Document tempalte, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, BELLERIA.BLL.Objects.BRARELOR.Document rules, BELLERIA.BLL.Objects.RALDEVIK.Document report)
		{
			// Passing an existing report makes the build fill that document. Its first info and
			// data rows are reused rather than new ones added.
			return CreateReport(tempalte, drarolio, rules, true, report);
		}

		/// <summary> Создание одного отчета по шаблону, мэшке и правилам. </summary>
		public BELLERIA.BLL.Document.IDocument CreateReport(BELLERIA.BLL.Objects.PRIVONEX.Document tempalte, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, BELLERIA.BLL.Objects.BRARELOR.Document rules, bool createReport, BELLERIA.BLL.Objects.RALDEVIK.Document report)
		{
			BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO report_info = null;
			BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA report_data = null;
			// The template must have at least one main row.
			BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX template_info = tempalte.PRIVONEXCollection[0, true];
			// Filled only when rules are given. It is the first main row of the rules document and
			// holds the cached rules, controls and methodics JSON.
			BELLERIA.BLL.Objects.BRARELOR.BRARELOR rules_info = null;
			// Set once any repeating row has been expanded. It is what triggers the recalculation
			// step near the end.
			bool dataHasBeenModified = false;
			CurrentInformer?.Do_OnExtraInfo(tempalte.Name);

			// A new report gets a fresh Guid, the type name RALDEVIK and the template's name. The
			// cast expects the manager to return a RALDEVIK document for that type name.
			if (report == null)
				report = (BELLERIA.BLL.Objects.RALDEVIK.Document)manager_.DocumentNew(Guid.NewGuid(), "RALDEVIK", tempalte.Name);

			// DocumentNew may return null. That case is reported and the build stops with no
			// report.
			if (report == null)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.ERROR_NO_REPORT);
				return null;
			}

			// An existing report reuses its first info row, so repeated builds update the same
			// record instead of adding one.
			if (report.RALDEVIK_INFOCollection.UnfilteredCount > 0)
				report_info = report.RALDEVIK_INFOCollection[0, true];
			else
				report_info = report.RALDEVIK_INFOCollection.NewRow();

			// The info row keeps references to the form, the template and the rules. A null form
			// or null rules are stored as given.
			report_info.QUAVEVIA_Ref = drarolio;
			report_info.PrivoNexRef = tempalte;
			report_info.ActiveRules = rules;
			// The template's interval is cast to the report's own enum type by numeric value, so
			// both enums must keep the same numbering. The same holds for IsAllowSubReports below.
			report_info.ReportType = (BELLERIA.BLL.Objects.RALDEVIK.enumRaldeVikInterval)template_info.TheIntervalStyle;
			report_info.Code = template_info.ObjectTypeName;
			report_info.FIELD_ReportTypeRef.AssignValue( template_info.FIELD_ReportTypeRef.RowInfo );
			report_info.IsYearSummary = IsYearSummary ? BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes : BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
			report_info.IsAllowSubReports = (BELLERIA.BLL.Objects.RALDEVIK.enumBoolean)template_info.IsAllowSubReports;
			report_info.IsCalculated = IsCalculated ? BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes : BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
			// IsSummary starts at No on every build, including a reused info row. Only the no-form
			// branch further down can turn it to Yes.
			report_info.IsSummary = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;

			// Interval styles not listed here write no period fields, so a reused info row keeps
			// whatever period values it already had.
			switch (template_info.TheIntervalStyle)
			{
				// Week and Miday copy every period part as given, including -1 values, and set
				// DateOn only when the builder has one.
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Week:
					report_info.Year = Year;
					report_info.Quarter = (BELLERIA.BLL.Objects.RALDEVIK.enumQuarter)Quarter;
					report_info.Month = (BELLERIA.BLL.Objects.RALDEVIK.enumMonths)Month;
					report_info.WeekNumber = WeekNumber;
					if (DateOn.HasValue) report_info.DateOn = DateOn.Value;
					break;
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Miday:
					report_info.Year = Year;
					report_info.Quarter = (BELLERIA.BLL.Objects.RALDEVIK.enumQuarter)Quarter;
					report_info.Month = (BELLERIA.BLL.Objects.RALDEVIK.enumMonths)Month;
					report_info.WeekNumber = WeekNumber;
					if (DateOn.HasValue) report_info.DateOn = DateOn.Value;
					break;

				// Only the year is written. Quarter, month, week and date are left as they were on
				// the info row.
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Year:
					report_info.Year = Year;
					break;
				// HalfYear uses the Quarter field as well; no separate half-year value is stored.
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Quarter:
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.HalfYear:
					report_info.Year = Year;
					report_info.Quarter = (BELLERIA.BLL.Objects.RALDEVIK.enumQuarter)Quarter;
					break;
				// Month intervals store the year and month, without a quarter.
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Month:
					report_info.Year = Year;
					report_info.Month = (BELLERIA.BLL.Objects.RALDEVIK.enumMonths)Month;
					break;
				case BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval.Day:
					// The year comes from DateOn when it is set, otherwise from Year.
					report_info.Year = DateOn.HasValue ? DateOn.Value.Year : Year;

					// A week number wins over DateOn for quarter and month. DateOn still overrides
					// the date derived from the week.
					if (WeekNumber != -1)
					{
						report_info.WeekNumber = WeekNumber;
						// The date is derived from the Year field, not from DateOn's year, even
						// when the report year above came from DateOn.
						DateTime DT = SystemUtils.WeekNumber2Date(Year, WeekNumber);
						report_info.Quarter = (BELLERIA.BLL.Objects.RALDEVIK.enumQuarter)SystemUtils.GetQuarter(DT);
						// The quarter comes from SystemUtils.GetQuarter and the month from the
						// derived date's Month, so both follow the week rather than DateOn.
						report_info.Month = (BELLERIA.BLL.Objects.RALDEVIK.enumMonths)DT.Month;
						if (DateOn.HasValue)
							report_info.DateOn = DateOn.Value;
						else
							report_info.DateOn = new DateTime(DT.Year, DT.Month, DT.Day);
					}
					else if (DateOn.HasValue)
					{
						// Without a week number, the quarter and month come straight from DateOn.
						report_info.Quarter = (BELLERIA.BLL.Objects.RALDEVIK.enumQuarter)SystemUtils.GetQuarter(DateOn.Value);
						report_info.Month = (BELLERIA.BLL.Objects.RALDEVIK.enumMonths)DateOn.Value.Month;
						// The stored DateOn is rebuilt from its year, month and day, so a time of
						// day in the builder's DateOn is not stored.
						report_info.DateOn = new DateTime(DateOn.Value.Year, DateOn.Value.Month, DateOn.Value.Day);
						if (WeekNumber != -1)
						{
							report_info.WeekNumber = WeekNumber;
						}
						else
						{
							// With no week given, the week is derived from DateOn.
							report_info.WeekNumber = SystemUtils.GetWeekNumber(DateOn.Value);
						}
					}
					break;
			}

			// A report without a data form is marked finished at once and later flagged as a
			// summary, unless it is calculated.
			if (drarolio == null)
				report_info.FinishedDT = DateTime.Now;
			BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_Approver NewApover = null;

			// Approvers are copied in Sequence order, and the first one with a reference becomes
			// the report's current approver.
			tempalte.PRIVONEX_APPROVERCollection.Sort = "Sequence";
			Boolean first = true;
			CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_APPROVERS);

			// Approver rows are created only when there is a form. Each call adds new approver
			// rows; rows already on a reused report are not removed or matched.
			if (drarolio != null)
			{
				foreach (BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX_APPROVER ap in tempalte.PRIVONEX_APPROVERCollection.UnfilteredRows)
				{
					// Approver entries without a reference are skipped and do not take the
					// current-approver slot.
					if (ap.ApproverRef == null)
						continue;

					if (first)
					{
						first = false;
						report_info.ApproverRef = ap.ApproverRef;
					}
					CurrentInformer?.Do_OnExtraInfo(ap.FIELD_ApproverRef.Summary);
					// Each approver row is saved as soon as it is filled, before the info row
					// itself is saved below.
					NewApover = report.RALDEVIK_ApproverCollection.NewRow();
					NewApover.Sequence = ap.Sequence;
					NewApover.ApproverRef = ap.ApproverRef;
					// LastApprove starts empty on every copied approver.
					NewApover.FIELD_LastApprove.FieldValue = null;
					// Only an explicit Yes on the template entry maps to Yes. Any other value,
					// including No, becomes No. IsResetApprover below follows the same rule.
					NewApover.IsBackDRAROLIO = (ap.IsBackDRAROLIO == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes) ? BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes : BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
					NewApover.IsResetApprover = (ap.IsResetApprover == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes) ? BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes : BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
					NewApover.Save();
				}
			}
			else
			{
				if(report_info.IsCalculated != BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes)
				report_info.IsSummary = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes;
			}

			// The info row is saved before any JSON is built, so period, approver and summary
			// settings are stored even if a later step throws.
			report_info.Save();
			// The data row follows the info row's rule: an existing first row is reused, otherwise
			// a new one is made.
			if (report.RALDEVIK_DATACollection.UnfilteredCount==0)
				report_data = report.RALDEVIK_DATACollection.NewRow();
			else
				report_data = report.RALDEVIK_DATACollection[0, true];

			// Each part starts as needing a rebuild; only the cache checks below can clear a flag.
			Boolean need2sync_data = true;
			Boolean need2sync_rules = true;
			Boolean need2sync_controles = true;
			Boolean need2sync_metodics = true;

			if (template_info.PreparedJSONReport.Length > 0)
			{
				// A null PreparedDT field and DateTime.MinValue both count as never prepared, so
				// such a cache is always rebuilt.
				if(template_info.FIELD_PreparedDT.FieldValue != null && template_info.PreparedDT != DateTime.MinValue)
				{
					DateTime CH = tempalte.Changed;

					// The cached template JSON is reused only when its PreparedDT falls within
					// five minutes either side of the template's Changed time. For example, if
					// Changed is 10:00, a PreparedDT from 9:55 to 10:05 counts as current.
					// Anything outside that window rebuilds the structure and data.
					DateTime UB = CH.AddMinutes(5);
					CH = CH.AddMinutes(-5);
					if (CH <= template_info.PreparedDT && template_info.PreparedDT <= UB)
					{
						need2sync_data = false;
					}
				}

			}
			
			if (rules != null)
			{
				// The rules document must have a first main row, as the template must.
				rules_info = rules.BRARELORCollection[0, true];
				if (rules_info.PreparedJSONRule.Length > 0)
				{
					if (rules_info.FIELD_PreparedDT.FieldValue != null && rules_info.PreparedDT != DateTime.MinValue)
					{
						DateTime CH = rules.Changed;

						// The rules, controls and methodics caches share one PreparedDT with the
						// same five-minute window. Each of the three rebuilds below stamps
						// PreparedDT again, so rebuilding one part can make the other cached parts
						// look current on a later call.
						DateTime UB = CH.AddMinutes(5);
						CH = CH.AddMinutes(-5);
						if (CH <= rules_info.PreparedDT && rules_info.PreparedDT <= UB)
						{
							need2sync_rules = false;
						}
					}
				}

				// Controls use their own non-empty check but the shared PreparedDT, so an empty
				// controls cache is rebuilt even when the rules and methodics caches are current.
				if (rules_info.PreparedJSONControles.Length > 0)
				{
					if (rules_info.FIELD_PreparedDT.FieldValue != null && rules_info.PreparedDT != DateTime.MinValue)
					{
						DateTime CH = rules.Changed;

						DateTime UB = CH.AddMinutes(5);
						CH = CH.AddMinutes(-5);
						if (CH <= rules_info.PreparedDT && rules_info.PreparedDT <= UB)
						{
							need2sync_controles = false;
						}
					}
				}

				if (rules_info.PreparedJSONMethodics.Length > 0)
				{
					if (rules_info.FIELD_PreparedDT.FieldValue != null && rules_info.PreparedDT != DateTime.MinValue)
					{
						DateTime CH = rules.Changed;

						DateTime UB = CH.AddMinutes(5);
						CH = CH.AddMinutes(-5);
						if (CH <= rules_info.PreparedDT && rules_info.PreparedDT <= UB)
						{
							need2sync_metodics=false;
						}
					}
				}
			}

			BELLERIA.JSON.JsonableElement data_root_element = null;
			BELLERIA.JSON.JsonableElement struct_root_element = null;
			BELLERIA.JSON.JsonableElement rule_root_element = null;
			BELLERIA.JSON.JsonableElement controles_root_element = null;
			// Set when the methodics step adds or switches on HasMethodics in the structure, which
			// later forces the JSON texts to be rewritten.
			Boolean ChangedStructure = false;

			if (need2sync_data)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REBUILD_DATA);
				// Both trees are built fresh from the template, and the data tree starts with
				// RulesExecuted set to 1.
				CreateReportJSONs(tempalte, template_info, out struct_root_element, out data_root_element);
				report_data.ReportJSONData = data_root_element.GetJSON();
				report_data.JSONStruct = struct_root_element.GetJSON();
				tempalte.ReadOnly = false;
				// The stamp is taken after CreateReportJSONs has run, so the StructDT inside the
				// new JSON holds the previous PreparedDT, not this one.
				template_info.PreparedDT = DateTime.Now;
				template_info.PreparedJSONReport = report_data.ReportJSONData;
				template_info.PreparedJSONStruct = report_data.JSONStruct;
				// The template row is saved here with its new cache, independently of the report.
				template_info.Save();
			}
			else
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_USE_EXISTS_JSONDATA);
				// The cached texts are copied as strings. They are parsed only where a later step
				// needs the element tree.
				report_data.ReportJSONData = template_info.PreparedJSONReport;
				report_data.JSONStruct = template_info.PreparedJSONStruct;
			}

			if (rules != null)
			{
				Boolean RulesCreated = false;
				if (need2sync_rules)
				{
					// Rebuilt rules have not yet been applied to freshly built data, so
					// RulesExecuted is cleared. It stays untouched when the data came from cache,
					// because data_root_element is then still null here.
					if (data_root_element != null)
						data_root_element.PropertiesDictionary["RulesExecuted"].Value = 0;
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REBUILD_RULES);
					// A false result means no active rule, norm or block qualified. Nothing is
					// then written to the rules cache here, and its PreparedDT is refreshed only
					// if controls or methodics are rebuilt.
					RulesCreated = CreateReportRulesJSON(rules, out rule_root_element);
					if (RulesCreated)
					{
						report_data.JSONRules = rule_root_element.GetJSON();
						rules.ReadOnly = false;
						rules_info.PreparedJSONRule = report_data.JSONRules;
						rules_info.PreparedDT = DateTime.Now;
						rules_info.Save();
					}
				}
				else
				{
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_COPY_RULES);
					report_data.JSONRules = rules_info.PreparedJSONRule;
				}

				if (need2sync_controles)
				{
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REBUILD_CONTROLES);
					// A null result leaves JSONControles as it was on the data row and writes
					// nothing to the cache.
					controles_root_element = Controles2JSON.CreateControlesJSON(rules, null);
					if (controles_root_element != null)
					{
						report_data.JSONControles = controles_root_element.GetJSON();
						rules.ReadOnly = false;
						rules_info.PreparedJSONControles = report_data.JSONControles;
						rules_info.PreparedDT = DateTime.Now;
						rules_info.Save();
					}
				}
				else
				{
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_COPY_CONTROLES);
					report_data.JSONControles = rules_info.PreparedJSONControles;
				}

				if (need2sync_metodics)
				{
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_REBUILD_METHODICS);
					// Methodics come from CalculateMethodics2JSON with the same null second
					// argument, and a null result changes nothing.
					BELLERIA.JSON.JsonableElement JR = CalculateMethodics2JSON.CreateCalculateMethodicsJSON(rules, null);
					if (JR != null)
					{
						report_data.JSONMethodics = JR.GetJSON();
						rules.ReadOnly = false;
						rules_info.PreparedJSONMethodics = report_data.JSONMethodics;
						rules_info.PreparedDT = DateTime.Now;
						rules_info.Save();
						if (struct_root_element == null)
						{
							// When the structure came from the cache, it is parsed here so the
							// HasMethodics flag can be set on it.
							struct_root_element = (BELLERIA.JSON.JsonableElement)JSONHelper.ParseJSON(report_data.JSONStruct, "Code");
						}
						// HasMethodics is only raised, never lowered. An existing true value
						// stays, and ChangedStructure is set only when the value actually changes.
						if (struct_root_element.PropertiesDictionary.ContainsKey("HasMethodics"))
						{
							if (!(Boolean)struct_root_element.PropertiesDictionary["HasMethodics"].Value)
							{
								struct_root_element.PropertiesDictionary["HasMethodics"].Value = true;
								ChangedStructure = true;
							}
						}
						else
						{
							struct_root_element.AddProperty("HasMethodics", DbType.Boolean, typeof(Boolean), true);
							ChangedStructure = true;
						}
					}
				}
				else
				{
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_COPY_METHODICS);
					report_data.JSONMethodics = rules_info.PreparedJSONMethodics;
				}
			}

			// Elements that were not built in this call are parsed from the stored JSON, so every
			// later step works on objects whatever their source.
			if (data_root_element == null)
				data_root_element = (BELLERIA.JSON.JsonableElement)JSONHelper.ParseJSON(report_data.ReportJSONData, "Code");

			if (struct_root_element == null)
				struct_root_element = (BELLERIA.JSON.JsonableElement)JSONHelper.ParseJSON(report_data.JSONStruct, "Code");

			if (rule_root_element == null)
				rule_root_element = (BELLERIA.JSON.JsonableElement)JSONHelper.ParseJSON(report_data.JSONRules, "Code");

			if (controles_root_element == null)
				controles_root_element = (BELLERIA.JSON.JsonableElement)JSONHelper.ParseJSON(report_data.JSONControles, "Code");

			Boolean struct_data_changed = false;
			// The cast requires HasThRepeatRows on the structure root. CreateReportJSONs always
			// adds it, so a cached structure must carry it too.
			if ((Boolean)struct_root_element.PropertiesDictionary["HasThRepeatRows"].Value)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_MULTIPLE_ROWS);
				// One list per build collects the cell maps and the row-code map of every expanded
				// table. It is read afterwards to find and multiply the controls.
				IXRIFENCellItemList MCIL = new IXRIFENCellItemList();
				// The descent goes root, section, table, row, and each level is entered only when
				// its own HasThRepeatRows flag is true.
				foreach (BELLERIA.JSON.IFDJsonableCollection collection in struct_root_element.Collections)
				{
					if (collection.TypeName == "RALDEVIK_PIECE_STRUCT")
					{
						foreach (BELLERIA.JSON.JsonableElement piece in collection.Items)
						{
							if ((Boolean)piece.PropertiesDictionary["HasThRepeatRows"].Value)
							{
								foreach (BELLERIA.JSON.JsonableElement j_table in piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
								{
									if ((Boolean)j_table.PropertiesDictionary["HasThRepeatRows"].Value)
									{
										Int32 AddSequence = 0;
										BELLERIA.JSON.JsonableCollection new_rows_collection = null;
										// The loop reads the table's current row struct collection
										// while it fills a separate one. The old collection is
										// swapped out only after the loop, so it is not changed
										// during enumeration.
										foreach (BELLERIA.JSON.JsonableElement row in j_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
										{
											if ((Int32)row.PropertiesDictionary["RowType"].Value == (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated
												|| (Int32)row.PropertiesDictionary["RowType"].Value == (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithSumm
												|| (Int32)row.PropertiesDictionary["RowType"].Value == (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm)
											{
												// The replacement struct collection is seeded once,
												// with the rows that precede the first repeating
												// row. Generated rows, and the rows after them, are
												// then appended in turn.
												if (new_rows_collection == null)
												{
													new_rows_collection = new BELLERIA.JSON.JsonableCollection("LORRANIA_REPORT_TABLE_ROW_STRUCT", j_table, "Code");
													foreach (BELLERIA.JSON.JsonableElement e_row in j_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
													{
														if (e_row.Equals(row))
															break;
														new_rows_collection.AddRow(e_row);
													}
												}

												JsonableElement j_data_table = null;
												JsonableElement j_data_table_rules = null;
												// The matching data table is found by section code
												// and then table code, both compared as strings. If
												// none matches, j_data_table stays null.
												foreach (BELLERIA.JSON.JsonableElement data_piece in data_root_element.CollectionsDictionary["RALDEVIK_PIECE"].Items)
												{
													if (data_piece.GetPropertyValue("Code").ToString() == piece.GetPropertyValue("Code").ToString())
													{
														foreach (BELLERIA.JSON.JsonableElement data_table in data_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
														{
															if (data_table.GetPropertyValue("Code").ToString() == j_table.GetPropertyValue("Code").ToString())
															{
																j_data_table = data_table;
																break;
															}
														}
														break;
													}
												}

												// The rules table may be null here.
												// appendMultiRowsInStructFromTherapy creates one
												// when the row type needs summary rules, and may
												// replace rule_root_element through its ref
												// parameter.
												j_data_table_rules = GetTableRulesCollection(rule_root_element, piece.GetPropertyValue("Code").ToString(), j_table.GetPropertyValue("Code").ToString());
												// Records the repeating row's code on the structure
												// table.
												j_table.AddProperty("TherapyRowOneCode", DbType.String, typeof(string), row.Code);
												// True only for RepeatedWithFreeSumm. It is passed
												// as the SortByKey argument, so those districts are
												// ordered by Code and the other repeating types by
												// ThDRAROLIO.
												bool single_row = ((Int32)row.PropertiesDictionary["RowType"].Value) == (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm;
												Int32 rowCount = appendMultiRowsInStructFromTherapy(data_root_element, ref new_rows_collection, j_table, j_data_table, j_data_table_rules, controles_root_element, row, drarolio, ref rule_root_element, piece, single_row, MCIL);
												// Set even when the result is 0 because there is no
												// form, so recalculation still runs in that case.
												dataHasBeenModified = true;
												if (rowCount > 1)
												{
													// The return value counts the rows added plus one.
													// So rowCount - 2 is the number of extra rows beyond
													// the one original row; for example, 5 means 3
													// extra.
													AddSequence += (rowCount - 2);
												}
												// Renumbering after each expansion keeps Sequence
												// equal to the row's position, including the seeded
												// rows before it.
												struct_data_changed = true;
												RebuildRowsIndexes(new_rows_collection);
											}
											else if (new_rows_collection != null)
												new_rows_collection.AddRow(row);
										}

										// The old row struct and row tree are dropped together,
										// because the tree would no longer match the expanded
										// rows. RowsCount is reset to the new row total.
										if (new_rows_collection != null && new_rows_collection.ItemsDictionary.Count > 0)
										{
											j_table.RemoveCollection("LORRANIA_REPORT_TABLE_ROW_STRUCT");
											j_table.RemoveCollection("LORRANIA_REPORT_TABLE_ROW_TREE");
											j_table.AddCollection(new_rows_collection);
											j_table.PropertiesDictionary["RowsCount"].Value=new_rows_collection.Items.Count();
										}
									}
								}
							}
						}
					}
				}

				if (controles_root_element != null)
				{
					CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_MULTIPLE_ALLRULES);
					List<JsonableElement> controles2fix = new List<JsonableElement>();
					// Each control's Left and Right formulas are parsed for cell addresses, and a
					// control is picked when any address is in the cell map built during
					// expansion.
					foreach (BELLERIA.JSON.JsonableElement j_controle in controles_root_element.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"].Items)
					{
						// Copies made by an earlier multiplication are skipped, so they are not
						// multiplied again.
						if (j_controle.PropertiesDictionary.ContainsKey("IsCopy"))
						{
							if ((Boolean)j_controle.PropertiesDictionary["IsCopy"].Value)
							{
								continue;
							}
						}

						if (IsControleUnderTherapy(j_controle, MCIL))
							controles2fix.Add(j_controle);
					}

					// Controls that touch repeated rows are taken out and replaced by one copy per
					// generated row in ControlesMultiply. Collecting them first keeps the
					// collection from being modified while it is being enumerated.
					JsonableCollection Colection = (BELLERIA.JSON.JsonableCollection)controles_root_element.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"]; ;
					foreach (BELLERIA.JSON.JsonableElement j_controle in controles2fix)
					{
						Colection.RemoveItem(j_controle);
					}

					// The report code passed on is the structure root's Code. Only cell addresses
					// carrying this report code are rewritten in the copies.
					ControlesMultiply(controles_root_element, controles2fix, MCIL, struct_root_element.PropertiesDictionary["Code"].Value.ToString());
				}
			}

			// Presets are filled on every call, even when the data came from cache, because they
			// depend on this form.
			Boolean DataChanged = SetPresetDRAROLIODataJSON(data_root_element, struct_root_element, drarolio);
			if (dataHasBeenModified)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_PROCESS_ALLRULES);
				dataHasBeenModified = false;
				// Recalculation runs only after rows were expanded, since the generated summary
				// rules must fill the new rows.
				DataReadHelper DataHelper = new DataReadHelper(manager_ , report_info, data_root_element, true);
				// Recalculation runs over the expanded data with the current rules tree, which
				// includes the summary and replicated rules generated during expansion.
				StaticHelpers.RecalculateData(DataHelper, data_root_element, struct_root_element, rule_root_element, CurrentInformer);
				// The recalculated data is serialized at once, and serialized again below if any
				// of the change flags is set.
				report_data.ReportJSONData = data_root_element.GetJSON();
			}

			// The non-short-circuit | evaluates all three flags. Any change causes all four JSON
			// texts to be rewritten from the element trees.
			Boolean JSONsChonged = DataChanged | struct_data_changed | ChangedStructure;
			if (JSONsChonged)
			{
				report_data.ReportJSONData = data_root_element.GetJSON();
				report_data.JSONStruct = struct_root_element.GetJSON();
				// The rules and controls trees are written back only when present. The rules tree
				// may have been created during expansion even when no rules document was given.
				if (rule_root_element != null)
					report_data.JSONRules = rule_root_element.GetJSON();
				if (controles_root_element != null)
					report_data.JSONControles = controles_root_element.GetJSON();
			}

			// The template keeps the HasMethodics change only when its cache was rebuilt in this
			// call. The template is not saved again here.
			if (need2sync_data && ChangedStructure) //Обновление Jsonstruct в шаблоне
			{
				template_info.PreparedJSONStruct = report_data.JSONStruct;
			}

			CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_SAVING);
			// Only the data row is saved at the end; the info row was saved earlier and is not
			// changed after that.
			report_data.Save();
			return report;
		}

		/// <summary>
		/// Returns true at the first referenced cell, in either formula, that appears in the map.
		/// Left is checked fully before Right. Both properties must exist, since their values are
		/// read with ToString before any check.
		/// </summary>
		public static bool IsControleUnderTherapy(BELLERIA.JSON.JsonableElement j_controle, IXRIFENCellItemList ixriFenCellItemList)
		{
			string leftuf = j_controle.PropertiesDictionary["Left"].Value.ToString();
			string rightuf = j_controle.PropertiesDictionary["Right"].Value.ToString();

			List<string> lefts = StaticHelpers.GetAllCellsAdressesFromUnparsed(leftuf);
			if (lefts.Count > 0)
			{
				foreach (string left_ in lefts)
				{
					IXRIFENCellItem left = IXRIFENCellItem.CreateIXRIFENCellItem(left_);
					// The map is keyed by full cell address, so any single referenced cell in the
					// repeated row brings the control under multiplication.
					if (ixriFenCellItemList.IXRIFENCellItemsMap.ContainsKey(left.ToString(true)))
						return true;
				}
			}

			List<string> rights = StaticHelpers.GetAllCellsAdressesFromUnparsed(rightuf);
			if (rights.Count > 0)
			{
				foreach (string right_ in rights)
				{
					IXRIFENCellItem right = IXRIFENCellItem.CreateIXRIFENCellItem(right_);
					if (ixriFenCellItemList.IXRIFENCellItemsMap.ContainsKey(right.ToString(true)))
						return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Turns each selected control into segments_count copies, copy i pointing at the i-th
		/// listed row of every expanded table. For example, with a row list of 4 codes each control
		/// becomes 4 copies, and in copy 2 every reference to a base-row cell becomes the same
		/// header's cell in the third listed row. The copies get IsCopy set, so a later pass skips
		/// them.
		/// </summary>
		public static void ControlesMultiply(BELLERIA.JSON.JsonableElement controles_root, List<BELLERIA.JSON.JsonableElement> controles2fix, IXRIFENCellItemList IXRIFENCellItemList, string Report_code)
		{
			JsonableCollection controls = (BELLERIA.JSON.JsonableCollection)controles_root.CollectionsDictionary["RALDEVIK_FORMULA_CONTROLES"];
			List<string> all_segments = new List<string>();
			int segments_count = 0;

			foreach (KeyValuePair<string, Dictionary<string, List<string>>> kvp in IXRIFENCellItemList.RowCodesMap)
			{
				all_segments.Add(kvp.Key);
				if (segments_count == 0)
				{
					foreach (KeyValuePair<string, List<string>> hkvp in kvp.Value)
					{
						// The number of copies per control is taken from the row-code list of the
						// first table in the map. Every mapped table is assumed to have at least
						// that many rows, since ElementAt(i) is read for each table below.
						segments_count = hkvp.Value.Count;
						break;
					}
				}
			}

			foreach (JsonableElement control in controles2fix)
			{
				// Cell addresses are parsed once from the original formulas, and each copy starts
				// again from the original text.
				string left_p = control.PropertiesDictionary["Left"].Value.ToString();
				string right_p = control.PropertiesDictionary["Right"].Value.ToString();
				List<string> lefts2p = StaticHelpers.GetAllCellsAdressesFromUnparsed(left_p);
				List<string> rights2p = StaticHelpers.GetAllCellsAdressesFromUnparsed(right_p);
				for (int i = 0; i < segments_count; i++)
				{
					string n_left = left_p;
					string n_right = right_p;

					foreach (KeyValuePair<string, Dictionary<string, List<string>>> kvp in IXRIFENCellItemList.RowCodesMap)
					{
						string num_row_table = kvp.Key;
						// Only the first inner entry is used: one base row per table, matching how
						// appendMultiRowsInStructFromTherapy fills RowCodesMap.
						string num_row = kvp.Value.Keys.ElementAt(0);
						string num_row_piece = kvp.Value.Values.ElementAt(0).ElementAt(i);
						List<Tuple<IXRIFENCellItem, IXRIFENCellItem>> res = null;
						// Replacement works on whole address strings. Each base cell's text form
						// is replaced by its destination's text form throughout the formula, so
						// repeated references to one cell are all rewritten.
						res = ControlesMultiplyProcessOneFormula(Report_code, num_row_table, num_row, num_row_piece, n_left, lefts2p, IXRIFENCellItemList);
						if (res.Count > 0)
						{
							foreach (Tuple<IXRIFENCellItem, IXRIFENCellItem> fdaf in res)
							{
								n_left = n_left.Replace(fdaf.Item1.ToString(), fdaf.Item2.ToString());
							}
						}

						res = ControlesMultiplyProcessOneFormula(Report_code, num_row_table, num_row, num_row_piece, n_right, rights2p, IXRIFENCellItemList);
						if (res.Count > 0)
						{
							foreach (Tuple<IXRIFENCellItem, IXRIFENCellItem> fdaf in res)
							{
								n_right = n_right.Replace(fdaf.Item1.ToString(), fdaf.Item2.ToString());
							}
						}
					}

					// Each copy is a full copy of the control, with only Left and Right replaced.
					BELLERIA.JSON.JsonableElement New_control = control.Copy();
					New_control.AddProperty("IsCopy", DbType.Boolean, typeof(bool), false);
					New_control.AddProperty("IsCopy", DbType.Boolean, typeof(bool), true);
					New_control.PropertiesDictionary["Left"].Value = n_left;
					New_control.PropertiesDictionary["Right"].Value = n_right;
					controls.AddRow(New_control);
				}
			}
		}

		/// <summary>
		/// Returns pairs of base cell and destination cell for one table and one target row; an
		/// empty list means there is nothing to rewrite. A cell qualifies only when its report,
		/// table and row codes all match; the section code is not compared.
		/// </summary>
		private static List<Tuple<IXRIFENCellItem, IXRIFENCellItem>> ControlesMultiplyProcessOneFormula(string Report_code, string table_code, string row_code, string new_row_code, string new_left, List<string> left_l, IXRIFENCellItemList IXRIFENCellItemList)
		{
			List<Tuple<IXRIFENCellItem, IXRIFENCellItem>> Result = new List<Tuple<IXRIFENCellItem, IXRIFENCellItem>>();
			// This quick substring test on "table;row;" skips formulas that cannot reference the
			// repeated row before any cell address is parsed.
			if (new_left.Contains(table_code + ";" + row_code + ";"))
			{
				foreach (string left_ in left_l)
				{
					IXRIFENCellItem left = IXRIFENCellItem.CreateIXRIFENCellItem(left_);
					if (left.ReportCode == Report_code && left.TableCode == table_code && left.RowCode == row_code)
					{
						IXRIFENCellItemMap map = IXRIFENCellItemList.UniqueGet(left);
						// Map2ManyRows must hold new_row_code for this cell. It is filled in
						// appendMultiRowsInStructFromTherapy for every row of the new collection.
						IXRIFENCellItem dest = map.Map2ManyRows[new_row_code];
						Tuple<IXRIFENCellItem, IXRIFENCellItem> item1 = new Tuple<IXRIFENCellItem, IXRIFENCellItem>(left, dest);
						Result.Add(item1);
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// For example, two seeded rows followed by six generated rows end up numbered 1 to 8.
		/// </summary>
		public static void RebuildRowsIndexes(BELLERIA.JSON.JsonableCollection rows_struct_collection)
		{
			// Sequence is renumbered from 1 in the current collection order, after rows were
			// inserted.
			int count = 1;
			foreach (BELLERIA.JSON.JsonableElement rowel in rows_struct_collection.Items)
			{
				rowel.PropertiesDictionary["Sequence"].Value = count;
				count++;
			}
		}

		/// <summary>
		/// Writes form values into the data cells named by extra cells of flagged rows, and returns
		/// true if at least one cell was written. A structure without the root
		/// HasDRAROLIOPresetData property, or with it false, writes nothing and returns false. The
		/// informer is optional; CreateReport calls this without one.
		/// </summary>
		public static bool SetPresetDRAROLIODataJSON(BELLERIA.JSON.JsonableElement data_root_element, BELLERIA.JSON.JsonableElement struct_root_element, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, IXRIFEN.IMEIInformerProxy CurrentInformer= null)
		{
			if (CurrentInformer == null)
			{ }
			else
				CurrentInformer.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_SET_PRESET_DRAROLIO_DATA);

			Boolean poluchilos=false;
			if (struct_root_element.PropertiesDictionary.ContainsKey("HasDRAROLIOPresetData") &&
				(Boolean)struct_root_element.PropertiesDictionary["HasDRAROLIOPresetData"].Value)
			{
				foreach (BELLERIA.JSON.IFDJsonableCollection collection in struct_root_element.Collections)
				{
					if (collection.TypeName == "RALDEVIK_PIECE_STRUCT")
					{
						foreach (BELLERIA.JSON.JsonableElement piece in collection.Items)
						{
							// Section, table and row flags are read with casts, so once the root
							// flag is true every level below must carry its flag.
							// CreateReportTableJSON adds them all as false before any can be
							// raised.
							if ((Boolean)piece.PropertiesDictionary["HasDRAROLIOPresetData"].Value)
							{
								foreach (BELLERIA.JSON.JsonableElement j_table in piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
								{
									// Tables with repeating rows are skipped here. Their preset
									// cells are filled per row in fillDistrRow during expansion.
									if ((Boolean)j_table.PropertiesDictionary["HasThRepeatRows"].Value)
									{
									}
									else
									{
										if ((Boolean)j_table.PropertiesDictionary["HasDRAROLIOPresetData"].Value)
										{
											foreach (BELLERIA.JSON.JsonableElement j_row in j_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
											{
												if ((Boolean)j_row.PropertiesDictionary["HasDRAROLIOPresetData"].Value)
												{
													string section_code = piece.PropertiesDictionary["Code"].Value.ToString();
													string table_code = j_table.PropertiesDictionary["Code"].Value.ToString();
													string row_code = j_row.PropertiesDictionary["Code"].Value.ToString();
													// The extra-cell collection is created only on rows
													// that have an extra cell with data, and the row
													// flag is raised only from inside that loop, so a
													// flagged row built by CreateReportTableJSON always
													// has the collection.
													foreach (BELLERIA.JSON.JsonableElement extracell in j_row.CollectionsDictionary["LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"].Items)
													{
														int extracell_mcfpresetdata = (int)extracell.PropertiesDictionary["DRAROLIOPresetData"].Value;
														// -1 marks an extra cell without a form preset. Only
														// the other cells are filled from the form.
														if (extracell_mcfpresetdata != -1)
														{
															string header_code = extracell.PropertiesDictionary["HeaderCode"].Value.ToString();
															// The data cell is looked up by section, table, row
															// and header code, and a null result is skipped.
															BELLERIA.JSON.JsonableProperty JP2Change = StaticHelpers.GetJSONDataCellProperty(data_root_element, section_code, table_code, row_code, header_code);
															if (JP2Change != null)
															{
																JP2Change.Value = StaticHelpers.DRAROLIOPresetCode2Value(extracell_mcfpresetdata, drarolio);
																poluchilos = true;
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return poluchilos;
		}

		/// <summary>
		/// Returns the row struct collection of one table in the structure tree, or null when the
		/// root is null or no table matches. The search stops at the first section with the given
		/// code, even if none of its tables match.
		/// </summary>
		internal static BELLERIA.JSON.JsonableCollection GetTableStructRowsCollection(BELLERIA.JSON.JsonableElement struct_root, string code_piece, string code_table)
		{
			if (struct_root != null)
			{
				foreach (BELLERIA.JSON.JsonableElement piece in struct_root.CollectionsDictionary["RALDEVIK_PIECE_STRUCT"].Items)
				{
					if (piece.GetPropertyValue("Code").ToString() == code_piece)
					{
						foreach (BELLERIA.JSON.JsonableElement table in piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
						{
							if (table.GetPropertyValue("Code").ToString() == code_table)
							{
								return (BELLERIA.JSON.JsonableCollection)table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];
							}
						}
						break;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Runs the same search on the rules tree but returns the table element itself, whose
		/// LORRANIA_REPORT_RULE collection holds the rules. The rules tree names its sections
		/// RALDEVIK_PIECE, where the structure tree uses RALDEVIK_PIECE_STRUCT.
		/// </summary>
		public static BELLERIA.JSON.JsonableElement GetTableRulesCollection(BELLERIA.JSON.JsonableElement rule_root, string struct_code, string table_code)
		{
			if (rule_root != null)
			{
				foreach (BELLERIA.JSON.JsonableElement piece in rule_root.CollectionsDictionary["RALDEVIK_PIECE"].Items)
				{
					if (piece.GetPropertyValue("Code").ToString() == struct_code)
					{
						foreach (BELLERIA.JSON.JsonableElement table in piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
						{
							if (table.GetPropertyValue("Code").ToString() == table_code)
							{
								return table;
							}
						}
						break;
					}
				}
			}
			return null;
		}

		/// <summary> Создание JSON. </summary>
		public bool CreateReportRulesJSON(BELLERIA.BLL.Objects.BRARELOR.Document rules, out BELLERIA.JSON.JsonableElement rule_root_element)
		{
			// Builds the rules tree from three lists of the rules document: formula items, norms
			// and blocks. Each entry is filed under its section and table, which are found by code
			// or created on first use, so entries for one table share a single table element. Only
			// when at least one entry is written does the method return true and set
			// rule_root_element.
			Boolean create_now = false;
			rule_root_element = null;
			BELLERIA.JSON.JsonableElement rrootr = (JsonableElement)BELLERIA.JSON.JSONHelper.CreateRootElement(BELLERIA.JSON.JsonableElementType.row, "BRARELOR", "Code");
			rrootr.AddProperty("Version", DbType.String, typeof(Int32), 1);
			JsonableCollection piece_c = (JsonableCollection)rrootr.AddCollection("RALDEVIK_PIECE");
			// The counter range is the item count plus one, and the ticks start at 1.
			CurrentInformer?.Do_OnCounterSet(rules.BRARELOR_ITEMCollection.UnfilteredCount + 1);
			int counter = 1;
			foreach (BELLERIA.BLL.Objects.BRARELOR.BRARELOR_ITEM brareLor in rules.BRARELOR_ITEMCollection.UnfilteredRows)
			{
				// Every item ticks, whether it qualifies or not.
				CurrentInformer?.Do_OnCounterTick(counter++, string.Empty);
				// Only active, non-summary items with table, header and row all set become rules.
				// Summary items are skipped here without any message.
				if (brareLor.IsActive == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes && brareLor.IsSummary == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.No
					&& brareLor.TableRef != null && brareLor.HeaderRef != null && brareLor.RowRef != null)
				{
					create_now = true;
					// The section is the table's parent row, so every table reference must sit
					// under a RALDEVIK_PIECE.
					RALDEVIK_PIECE piece = (RALDEVIK_PIECE)brareLor.TableRef.ParentRow;
					BELLERIA.JSON.JsonableElement j_piece = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(piece_c, "RALDEVIK_PIECE", "Code", piece.Code);
					JsonableCollection tables_c = null;
					JsonableElement j_table = null;
					JsonableCollection rules_c = null;
					JsonableElement j_rule = null;

					if (j_piece == null)
					{
						// A section element is added under the collection name, unlike
						// CreateReportJSONs, which adds section rows under their code. Sections
						// are found again here by their Code property.
						j_piece = (BELLERIA.JSON.JsonableElement)piece_c.AddRow("RALDEVIK_PIECE");
						j_piece.AddProperty("Sequence", DbType.Int32, typeof(Int32), piece.Sequence);
						j_piece.AddProperty("Name", DbType.String, typeof(string), piece.Name);
						j_piece.AddProperty("Code", DbType.String, typeof(string), (piece as RALDEVIK_PIECE).Code);
						tables_c = (BELLERIA.JSON.JsonableCollection)j_piece.AddCollection("LORRANIA_REPORT_TABLE");
					}
					else
					{
						tables_c = (BELLERIA.JSON.JsonableCollection)j_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"];
					}

					j_table = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(tables_c, "LORRANIA_REPORT_TABLE", "Code", (brareLor.TableRef as LORRANIA_REPORT_TABLE).DBCode);
					if (j_table == null)
					{
						j_table = (BELLERIA.JSON.JsonableElement)tables_c.AddRow("LORRANIA_REPORT_TABLE");
						j_table.AddProperty("Sequence", DbType.Int32, typeof(Int32), (brareLor.TableRef as LORRANIA_REPORT_TABLE).Sequence);
						j_table.AddProperty("Name", DbType.String, typeof(string), (brareLor.TableRef as LORRANIA_REPORT_TABLE).Name);
						j_table.AddProperty("Code", DbType.String, typeof(string), (brareLor.TableRef as LORRANIA_REPORT_TABLE).DBCode);
						rules_c = (BELLERIA.JSON.JsonableCollection)j_table.AddCollection("LORRANIA_REPORT_RULE");
					}
					else
					{
						rules_c = (BELLERIA.JSON.JsonableCollection)j_table.CollectionsDictionary["LORRANIA_REPORT_RULE"];
					}

					// Every qualifying item adds a new rule element, even if another rule already
					// targets the same header and row.
					j_rule = (BELLERIA.JSON.JsonableElement)rules_c.AddRow("LORRANIA_REPORT_RULE");
					j_rule.AddProperty("Sequence", DbType.Int32, typeof(Int32), brareLor.Sequence);
					j_rule.AddProperty("Name", DbType.String, typeof(string), brareLor.Name);
					j_rule.AddProperty("Type", DbType.String, typeof(string), "Rule");
					j_rule.AddProperty("Header", DbType.String, typeof(string), (brareLor.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode);
					j_rule.AddProperty("Row", DbType.String, typeof(string), (brareLor.RowRef as LORRANIA_REPORT_TABLE_ROW).DBCode);
					j_rule.AddProperty("Rule", DbType.String, typeof(string), brareLor.RuleCode);
					// Formula rules get zero bounds; only norms carry real HighValue and LowValue.
					j_rule.AddProperty("HighValue", DbType.String, typeof(decimal), 0);
					j_rule.AddProperty("LowValue", DbType.String, typeof(decimal), 0);
				}
				else if (brareLor.IsActive == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes && brareLor.IsSummary == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.No)
				{
					// Only active rules with no table, or with neither header nor row, are
					// reported. A rule missing just one of header and row is skipped silently.
					if (brareLor.TableRef == null || (brareLor.HeaderRef == null && brareLor.RowRef == null))
					{
						string serr = IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR + " " + IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_FORMULA + " " + brareLor.Name + ", " + brareLor.RuleCode;
						CurrentInformer?.Do_OnExtraInfo(serr);
					}
				}
			}

			// The counter is reset for the norms pass, with the same count-plus-one range.
			CurrentInformer?.Do_OnCounterSet(rules.BRARELOR_NORMCollection.UnfilteredCount + 1);
			if (rules.BRARELOR_NORMCollection.UnfilteredCount > 0)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CREATE_NORMATIVES);
			}
			counter = 1;
			foreach (BELLERIA.BLL.Objects.BRARELOR.BRARELOR_NORM rule_norm in rules.BRARELOR_NORMCollection.UnfilteredRows)
			{
				CurrentInformer?.Do_OnCounterTick(counter++, string.Empty);
				// A norm needs its normative reference as well as table, header and row. The check
				// is on FIELD_TheNormaRef, and the normative row is read through TheNormaRef
				// below.
				if (rule_norm.IsActive == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes && rule_norm.FIELD_TheNormaRef != null && rule_norm.TableRef != null && rule_norm.HeaderRef != null && rule_norm.RowRef != null)
				{
					create_now = true;
					RALDEVIK_PIECE piece = (RALDEVIK_PIECE)rule_norm.TableRef.ParentRow;
					BELLERIA.JSON.JsonableElement j_piece = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(piece_c, "RALDEVIK_PIECE", "Code", piece.Code);
					JsonableCollection tables_c = null;
					JsonableElement j_table = null;
					JsonableCollection rules_c = null;
					JsonableElement j_rule = null;

					if (j_piece == null)
					{
						j_piece = (BELLERIA.JSON.JsonableElement)piece_c.AddRow("RALDEVIK_PIECE");
						j_piece.AddProperty("Sequence", DbType.Int32, typeof(Int32), piece.Sequence);
						j_piece.AddProperty("Name", DbType.String, typeof(string), piece.Name);
						j_piece.AddProperty("Code", DbType.String, typeof(string), (piece as RALDEVIK_PIECE).Code);
						tables_c = (BELLERIA.JSON.JsonableCollection)j_piece.AddCollection("LORRANIA_REPORT_TABLE");
					}
					else
					{
						tables_c = (BELLERIA.JSON.JsonableCollection)j_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"];
					}

					j_table = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(tables_c, "LORRANIA_REPORT_TABLE", "Code", (rule_norm.TableRef as LORRANIA_REPORT_TABLE).DBCode);
					if (j_table == null)
					{
						j_table = (BELLERIA.JSON.JsonableElement)tables_c.AddRow("LORRANIA_REPORT_TABLE");
						j_table.AddProperty("Sequence", DbType.Int32, typeof(Int32), (rule_norm.TableRef as LORRANIA_REPORT_TABLE).Sequence);
						j_table.AddProperty("Name", DbType.String, typeof(string), (rule_norm.TableRef as LORRANIA_REPORT_TABLE).Name);
						j_table.AddProperty("Code", DbType.String, typeof(string), (rule_norm.TableRef as LORRANIA_REPORT_TABLE).DBCode);
						rules_c = (BELLERIA.JSON.JsonableCollection)j_table.AddCollection("LORRANIA_REPORT_RULE");
					}
					else
					{
						rules_c = (BELLERIA.JSON.JsonableCollection)j_table.CollectionsDictionary["LORRANIA_REPORT_RULE"];
					}

					j_rule = (BELLERIA.JSON.JsonableElement)rules_c.AddRow("LORRANIA_REPORT_RULE");
					j_rule.AddProperty("Sequence", DbType.Int32, typeof(Int32), rule_norm.Sequence);
					// Norm rules are named by their Sequence, so sequence 3 gives Norm3, and they
					// carry the fixed rule text Norm.
					j_rule.AddProperty("Name", DbType.String, typeof(string), "Norm" + rule_norm.Sequence.ToString());
					j_rule.AddProperty("Type", DbType.String, typeof(string), "Norm");
					j_rule.AddProperty("Header", DbType.String, typeof(string), (rule_norm.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode);
					j_rule.AddProperty("Row", DbType.String, typeof(string), (rule_norm.RowRef as LORRANIA_REPORT_TABLE_ROW).DBCode);
					j_rule.AddProperty("Rule", DbType.String, typeof(string), "Norm");
					j_rule.AddProperty("HighValue", DbType.String, typeof(decimal), (rule_norm.TheNormaRef as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).HighValue);
					j_rule.AddProperty("LowValue", DbType.String, typeof(decimal), (rule_norm.TheNormaRef as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).LowValue);
					// Period bounds are added only when the normative has period rows. Each
					// becomes a Quarter-typed entry holding the period's interval value and its
					// own bounds.
					if ((rule_norm.TheNormaRef as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).SELROTRO_PERIODCollection.UnfilteredCount > 0)
					{
						JsonableCollection rules_c1 = (JsonableCollection)j_rule.AddCollection("LORRANIA_REPORT_RULE_PERIOD");
						foreach (BELLERIA.BLL.Objects.SELROTRO.SELROTRO_PERIOD per in (rule_norm.TheNormaRef as BELLERIA.BLL.Objects.SELROTRO.SELROTRO).SELROTRO_PERIODCollection.UnfilteredRows)
						{
							BELLERIA.JSON.JsonableElement j_rule1 = (BELLERIA.JSON.JsonableElement)rules_c1.AddRow("LORRANIA_REPORT_RULE_PERIOD");
							j_rule1.AddProperty("Type", DbType.String, typeof(string), "Quarter");
							j_rule1.AddProperty("Period", DbType.Int32, typeof(Int32), (int)per.TheInterval);
							j_rule1.AddProperty("HighValue", DbType.String, typeof(decimal), per.HighValue);
							j_rule1.AddProperty("LowValue", DbType.String, typeof(decimal), per.LowValue);
						}
					}
				}
				else if (rule_norm.IsActive == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes)
				{
					// An active norm missing any of the four references is reported by its Summary
					// and left out.
					if (rule_norm.FIELD_TheNormaRef == null || rule_norm.TableRef == null || rule_norm.HeaderRef == null || rule_norm.RowRef == null)
					{
						string serr = IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR + " " + IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_NORMATIVE + " " + rule_norm.Summary;
						CurrentInformer?.Do_OnExtraInfo(serr);
					}
				}
			}
			if (rules.RALDEVIK_BLOCKCollection.UnfilteredCount > 0)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CREATE_BLOCK_CELLS);
			}
			// Blocks are added without counter ticks and without bounds. Any active block with
			// table, header and row becomes a Block rule whose rule text is Norm; inactive or
			// incomplete blocks are skipped without a message.
			foreach (BELLERIA.BLL.Objects.BRARELOR.RALDEVIK_BLOCK blockRow in rules.RALDEVIK_BLOCKCollection.UnfilteredRows)
			{
				if (blockRow.IsActive == BELLERIA.BLL.Objects.BRARELOR.enumBoolean.Yes && blockRow.TableRef != null && blockRow.HeaderRef != null && blockRow.RowRef != null)
				{
					create_now = true;
					RALDEVIK_PIECE piece = (RALDEVIK_PIECE)blockRow.TableRef.ParentRow;
					BELLERIA.JSON.JsonableElement j_piece = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(piece_c, "RALDEVIK_PIECE", "Code", piece.Code);
					JsonableCollection tables_c = null;
					JsonableElement j_table = null;
					JsonableCollection rules_c = null;
					JsonableElement j_rule = null;

					if (j_piece == null)
					{
						j_piece = (BELLERIA.JSON.JsonableElement)piece_c.AddRow("RALDEVIK_PIECE");
						j_piece.AddProperty("Sequence", DbType.Int32, typeof(Int32), piece.Sequence);
						j_piece.AddProperty("Name", DbType.String, typeof(string), piece.Name);
						j_piece.AddProperty("Code", DbType.String, typeof(string), (piece as RALDEVIK_PIECE).Code);
						tables_c = (BELLERIA.JSON.JsonableCollection)j_piece.AddCollection("LORRANIA_REPORT_TABLE");
					}
					else
					{
						tables_c = (BELLERIA.JSON.JsonableCollection)j_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"];
					}

					j_table = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(tables_c, "LORRANIA_REPORT_TABLE", "Code", (blockRow.TableRef as LORRANIA_REPORT_TABLE).DBCode);
					if (j_table == null)
					{
						j_table = (BELLERIA.JSON.JsonableElement)tables_c.AddRow("LORRANIA_REPORT_TABLE");
						j_table.AddProperty("Sequence", DbType.Int32, typeof(Int32), (blockRow.TableRef as LORRANIA_REPORT_TABLE).Sequence);
						j_table.AddProperty("Name", DbType.String, typeof(string), (blockRow.TableRef as LORRANIA_REPORT_TABLE).Name);
						j_table.AddProperty("Code", DbType.String, typeof(string), (blockRow.TableRef as LORRANIA_REPORT_TABLE).DBCode);
						rules_c = (BELLERIA.JSON.JsonableCollection)j_table.AddCollection("LORRANIA_REPORT_RULE");
					}
					else
					{
						rules_c = (BELLERIA.JSON.JsonableCollection)j_table.CollectionsDictionary["LORRANIA_REPORT_RULE"];
					}

					j_rule = (BELLERIA.JSON.JsonableElement)rules_c.AddRow("LORRANIA_REPORT_RULE");
					j_rule.AddProperty("Sequence", DbType.Int32, typeof(Int32), blockRow.Sequence);
					j_rule.AddProperty("Name", DbType.String, typeof(string), "Block" + blockRow.Sequence.ToString());
					j_rule.AddProperty("Type", DbType.String, typeof(string), "Block");
					j_rule.AddProperty("Header", DbType.String, typeof(string), (blockRow.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode);
					j_rule.AddProperty("Row", DbType.String, typeof(string), (blockRow.RowRef as LORRANIA_REPORT_TABLE_ROW).DBCode);
					j_rule.AddProperty("Rule", DbType.String, typeof(string), "Norm");
				}
			}
			// When no rule, norm or block qualifies, no root is returned and the caller keeps the
			// previous JSONRules.
			if(create_now)
			{
				rule_root_element = rrootr;
			}
			return create_now;
		}

		/// <summary> Создание JSON. </summary>
		public void CreateReportJSONs(BELLERIA.BLL.Objects.PRIVONEX.Document tempalte, BELLERIA.BLL.Objects.PRIVONEX.PRIVONEX template_info, out BELLERIA.JSON.JsonableElement struct_root_element, out BELLERIA.JSON.JsonableElement data_root_element)
		{
			// Builds the structure tree and the data tree side by side from the template, sections
			// and then tables in Sequence order, skipping inactive ones. Both roots carry the
			// template's current PreparedDT as StructDT. The root repeat and preset flags start
			// false and are raised by CreateReportTableJSON as tables are added.
			data_root_element = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.CreateRootElement(BELLERIA.JSON.JsonableElementType.row, "RALDEVIK", "Code");
			data_root_element.AddProperty("Code", DbType.String, typeof(string), template_info.ObjectTypeName);
			data_root_element.AddProperty("Name", DbType.String, typeof(string), template_info.Name);
			data_root_element.AddProperty("StructDT", DbType.DateTime2, typeof(DateTime), template_info.PreparedDT);
			data_root_element.AddProperty("Version", DbType.String, typeof(Int32), 3);
			data_root_element.AddProperty("RulesExecuted", DbType.String, typeof(Int32), 1);

			struct_root_element = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.CreateRootElement(BELLERIA.JSON.JsonableElementType.row, "RALDEVIK_STRUCT", "Code");
			struct_root_element.AddProperty("Code", DbType.String, typeof(string), template_info.ObjectTypeName);
			struct_root_element.AddProperty("StructDT", DbType.DateTime2, typeof(DateTime), template_info.PreparedDT);
			struct_root_element.AddProperty("HasThRepeatRows", DbType.Boolean, typeof(Boolean), false);
			struct_root_element.AddProperty("HasRepeatRows", DbType.Boolean, typeof(Boolean), false);
			struct_root_element.AddProperty("HasDRAROLIOPresetData", DbType.Boolean, typeof(Boolean), false);
			data_root_element.AddProperty("Version", DbType.String, typeof(Int32), 3);

			BELLERIA.JSON.JsonableCollection piece_sc = (JsonableCollection)struct_root_element.AddCollection("RALDEVIK_PIECE_STRUCT");
			BELLERIA.JSON.JsonableCollection piece_dc = (JsonableCollection)data_root_element.AddCollection("RALDEVIK_PIECE");
			// Masks go only to the structure tree, and only when the template has any; otherwise
			// there is no RALDEVIK_MASKS_STRUCT collection.
			if (tempalte.IXRIFEN_STATREPORT_MASKCollection.UnfilteredCount > 0)
			{
				CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CREATE_EXTRA_MASK);
				BELLERIA.JSON.JsonableCollection q_masks = (BELLERIA.JSON.JsonableCollection)struct_root_element.AddCollection("RALDEVIK_MASKS_STRUCT");
				foreach (BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_STATREPORT_MASK mask in tempalte.IXRIFEN_STATREPORT_MASKCollection.UnfilteredRows)
				{
					BELLERIA.JSON.JsonableElement q_mask = (BELLERIA.JSON.JsonableElement)q_masks.AddRow("RALDEVIK_MASKS_STRUCT");
					q_mask.AddProperty("DataType", DbType.Int32, typeof(Int32), (int)mask.DataType);
					q_mask.AddProperty("Mask", DbType.String, typeof(string), mask.ExcelMask);
				}
			}

			tempalte.RALDEVIK_PIECECollection.Sort = "Sequence";
			CurrentInformer?.Do_OnExtraInfo(IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_CREATE_PIECES);

			foreach (RALDEVIK_PIECE piece in tempalte.RALDEVIK_PIECECollection.UnfilteredRows)
			{
				if (piece.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No)
					continue;

				CurrentInformer?.Do_OnExtraInfo(piece.Summary + ":");
				// Both section elements are added under the section code and carry the same
				// Sequence, Name, Code and Note, so the two trees can be matched by code later.
				BELLERIA.JSON.JsonableElement p_piece_d = (BELLERIA.JSON.JsonableElement)piece_dc.AddRow(piece.Code);
				p_piece_d.AddProperty("Sequence", DbType.Int32, typeof(Int32), piece.Sequence);
				p_piece_d.AddProperty("Name", DbType.String, typeof(string), piece.Name);
				p_piece_d.AddProperty("Code", DbType.String, typeof(string), piece.Code);
				p_piece_d.AddProperty("Note", DbType.String, typeof(string), piece.Note);
				BELLERIA.JSON.JsonableCollection table_dc = (BELLERIA.JSON.JsonableCollection)p_piece_d.AddCollection("LORRANIA_REPORT_TABLE");

				BELLERIA.JSON.JsonableElement p_piece_s = (BELLERIA.JSON.JsonableElement)piece_sc.AddRow(piece.Code);
				p_piece_s.Tag = piece;
				p_piece_s.AddProperty("Sequence", DbType.Int32, typeof(Int32), piece.Sequence);
				p_piece_s.AddProperty("Name", DbType.String, typeof(string), piece.Name);
				p_piece_s.AddProperty("Code", DbType.String, typeof(string), piece.Code);
				p_piece_s.AddProperty("Note", DbType.String, typeof(string), piece.Note);
				// Page holds the section's Excel sheet index.
				p_piece_s.AddProperty("Page", DbType.String, typeof(Int32), piece.ExcelSheet);
				p_piece_s.AddProperty("Version", DbType.String, typeof(Int32), 3);
				p_piece_s.AddProperty("HasThRepeatRows", DbType.Boolean, typeof(Boolean), false);
				p_piece_s.AddProperty("HasRepeatRows", DbType.Boolean, typeof(Boolean), false);
				p_piece_s.AddProperty("HasDRAROLIOPresetData", DbType.Boolean, typeof(Boolean), false);
				// NIT starts false on the section and is switched on when one of its tables is an
				// auto NIT table.
				p_piece_s.AddProperty("NIT", DbType.Boolean, typeof(Boolean), false);
				BELLERIA.JSON.JsonableCollection table_sc = (BELLERIA.JSON.JsonableCollection)p_piece_s.AddCollection("LORRANIA_REPORT_TABLE");

				piece.LORRANIA_REPORT_TABLECollection.Sort = "Sequence";
				foreach (LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
				{
					if (table.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No)
						continue;

					CurrentInformer?.Do_OnExtraInfo(table.Summary);
					CreateReportTableJSON(table, struct_root_element, p_piece_s, table_sc, table_dc);
				}
			}
		}

		/// <summary>
		/// Adds one table to both trees. The structure element gets its rows, extra cells, note
		/// cells, headers, optional trees and size counts. The data element gets one row per active
		/// row, with an empty value for each active header. Flags raised here for repeating rows or
		/// presets spread to the section and root passed in.
		/// </summary>
		private void CreateReportTableJSON(LORRANIA_REPORT_TABLE table, BELLERIA.JSON.JsonableElement struct_root_element, BELLERIA.JSON.JsonableElement struct_j_razdel, BELLERIA.JSON.JsonableCollection struct_j_table_collection, BELLERIA.JSON.JsonableCollection j_table_collection)
		{
			// The structure and data trees are built in parallel; both key the table by DBCode.
			BELLERIA.JSON.JsonableElement struct_j_table = (BELLERIA.JSON.JsonableElement)struct_j_table_collection.AddRow(table.DBCode);
			struct_j_table.Tag = table;
			struct_j_table.AddProperty("Sequence", DbType.Int32, typeof(Int32), table.Sequence);
			// A table counts as auto NIT only with IsAutoNIT Yes and a non-empty NITTableFor. It
			// then records the source table's code and section code, and NITReport stays null.
			if (table.IsAutoNIT == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes && !table.FIELD_NITTableFor.IsEmpty)
			{
				LORRANIA_REPORT_TABLE NIT_table_orig = (LORRANIA_REPORT_TABLE)table.NITTableFor;
				struct_j_table.AddProperty("Name", DbType.String, typeof(string), table.Name);
				struct_j_table.AddProperty("NIT", DbType.Boolean, typeof(Boolean), true);
				struct_j_table.AddProperty("NITTable", DbType.String, typeof(string), NIT_table_orig.DBCode);
				struct_j_table.AddProperty("NITPiece", DbType.String, typeof(string), (NIT_table_orig.ParentRow as RALDEVIK_PIECE).Code);
				struct_j_table.AddProperty("NITReport", DbType.String, typeof(string), null);
				struct_j_table.AddProperty("NITLocal", DbType.Boolean, typeof(Boolean), true);
				struct_root_element.AddProperty("NIT", DbType.Boolean, typeof(Boolean), true);
				struct_j_razdel.AddProperty("NIT", DbType.Boolean, typeof(Boolean), true);
			}
			else
			{
				struct_j_table.AddProperty("Name", DbType.String, typeof(string), table.Name);
				struct_j_table.AddProperty("NIT", DbType.Boolean, typeof(Boolean), false);
			}
			struct_j_table.AddProperty("Code", DbType.String, typeof(string), table.DBCode);
			struct_j_table.AddProperty("Note", DbType.String, typeof(string), table.Note);
			struct_j_table.AddProperty("Column", DbType.Int32, typeof(Int32), table.HeaderExcel);
			struct_j_table.AddProperty("Row", DbType.Int32, typeof(Int32), table.RowExcel);
			struct_j_table.AddProperty("Version", DbType.String, typeof(Int32), 3);
			struct_j_table.AddProperty("HasThRepeatRows", DbType.Boolean, typeof(Boolean), false);
			struct_j_table.AddProperty("HasRepeatRows", DbType.Boolean, typeof(Boolean), false);
			struct_j_table.AddProperty("HasDRAROLIOPresetData", DbType.Boolean, typeof(Boolean), false);

			JsonableElement table_settings = null;
			// Blank settings skip the size step entirely. When HeaderHeights is present and
			// non-blank, HeaderWidths, RowWidths and RowHeights are read too, without a presence
			// check.
			if (!string.IsNullOrWhiteSpace(table.JSystemSettings))
			{
				table_settings = (JsonableElement)JSONHelper.ParseJSON(table.JSystemSettings, "Code");
				if (table_settings.PropertiesDictionary.ContainsKey("HeaderHeights"))
				{
					if (table_settings.PropertiesDictionary["HeaderHeights"].Value != null && !string.IsNullOrWhiteSpace(table_settings.PropertiesDictionary["HeaderHeights"].Value.ToString()))
					{
						string Hrz2Fill = table_settings.PropertiesDictionary["HeaderWidths"].Value.ToString();
						string Hrh2Fill = table_settings.PropertiesDictionary["HeaderHeights"].Value.ToString();
						string Rrw2Fill = table_settings.PropertiesDictionary["RowWidths"].Value.ToString();
						string Rrh2Fill = table_settings.PropertiesDictionary["RowHeights"].Value.ToString();
						StaticHelpers.Add_or_Fill_jsonelement_sizes(struct_j_table, Hrz2Fill, Hrh2Fill, Rrw2Fill, Rrh2Fill);
					}
				}
			}

			// Both collections are added up front, so every structure table has row and header
			// collections even when they stay empty.
			BELLERIA.JSON.JsonableCollection struct_j_rows_collection = (BELLERIA.JSON.JsonableCollection)struct_j_table.AddCollection("LORRANIA_REPORT_TABLE_ROW_STRUCT");
			BELLERIA.JSON.JsonableCollection struct_j_headers_collection = (BELLERIA.JSON.JsonableCollection)struct_j_table.AddCollection("LORRANIA_REPORT_TABLE_HEADER_STRUCT");

			table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
			// Rows are written in Sequence order and inactive rows are skipped. The data rows
			// further down use the same order and filter, so structure and data rows line up.
			foreach (LORRANIA_REPORT_TABLE_ROW row in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
			{
				if (row.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No)
					continue;

				BELLERIA.JSON.JsonableElement struct_j_row = (BELLERIA.JSON.JsonableElement)struct_j_rows_collection.AddRow("LORRANIA_REPORT_TABLE_ROW_STRUCT");
				struct_j_row.Tag = row;
				struct_j_row.AddProperty("UID", DbType.Guid, typeof(Guid), row.ID);
				struct_j_row.AddProperty("Sequence", DbType.Int32, typeof(Int32), row.Sequence);
				struct_j_row.AddProperty("Name", DbType.String, typeof(string), row.Name);
				// A failure to add the code is reported as a duplicate row code, and the build
				// stops with an exception.
				try
				{
					struct_j_row.AddProperty("Code", DbType.String, typeof(string), row.DBCode);
				}
				catch (Exception)
				{
					CurrentInformer?.Do_OnExtraInfo(Resources.IXRIFEN.Strings.Resource.ERROR_CAPTION
						+ " " + table.Name
						+ " строка " + row.DBCode + "(" + row.Name + ")" + ", повтор кода");
					throw new Exception(table.Name
						+ " строка " + row.DBCode + "(" + row.Name + ")" + ", повтор кода");
				}
				struct_j_row.AddProperty("Note", DbType.String, typeof(string), row.Note);
				struct_j_row.AddProperty("Row", DbType.Int32, typeof(Int32), row.ExcelIndex);
				struct_j_row.AddProperty("RowType", DbType.Int32, typeof(Int32), row.RowType);
				struct_j_row.AddProperty("HasDRAROLIOPresetData", DbType.Boolean, typeof(Boolean), false);
				// Any repeating row type flags the table, its section and the whole report, so
				// later passes can skip tables without repeating rows.
				if (row.RowType == enumIXRIFEN_ROWTYPE.Repeated || row.RowType == enumIXRIFEN_ROWTYPE.RepeatedWithSumm || row.RowType == enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm)
				{
					struct_j_table.PropertiesDictionary["HasThRepeatRows"].Value = true;
					struct_j_razdel.PropertiesDictionary["HasThRepeatRows"].Value = true;
					struct_root_element.PropertiesDictionary["HasThRepeatRows"].Value = true;
				}

				JsonableCollection extra_cells1 = null;
				foreach (BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS extra_cell in table.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
				{
					// Extra cells belong to the table and are matched to rows by ID. Only cells
					// carrying some own setting are written out.
					if (extra_cell.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes && extra_cell.RowRef.ID == row.ID)
					{
						if (IsExtraCellHasData(extra_cell, null))
						{
							if (extra_cells1 == null)
							{
								// The extra-cell collection is created on the first qualifying
								// cell, so rows without any have no such collection; fillDistrRow
								// tests for it before searching.
								extra_cells1 = (BELLERIA.JSON.JsonableCollection)struct_j_row.AddCollection("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT");
							}
							BELLERIA.JSON.JsonableElement extra_cell1 = (BELLERIA.JSON.JsonableElement)extra_cells1.AddRow("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT");
							extra_cell1.Tag = extra_cell;
							extra_cell1.AddProperty("HeaderCode", DbType.String, typeof(string), (extra_cell.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode);
							extra_cell1.AddProperty("DataType", DbType.Int32, typeof(Int32), extra_cell.DataType);
							extra_cell1.AddProperty("DataExcelMask", DbType.Int32, typeof(Int32), extra_cell.ExcelMask);
							extra_cell1.AddProperty("DRAROLIOPresetData", DbType.Int32, typeof(Int32), extra_cell.PresetDRAROLIOData);
							extra_cell1.AddProperty("ExcelNewColumn", DbType.Int32, typeof(Int32), extra_cell.NewColumnIndex);
							extra_cell1.AddProperty("ExcelNewRow", DbType.Int32, typeof(Int32), extra_cell.NewRowIndex);
							extra_cell1.AddProperty("DataExcelMask", DbType.Int32, typeof(Int32), extra_cell.ExcelMask);
							if (!string.IsNullOrWhiteSpace(extra_cell.PresetValue))
							{
								// A non-blank PresetValue makes the cell a Text cell holding that
								// value; otherwise it is a Meta cell with a null PresetValue.
								extra_cell1.AddProperty("ECType", DbType.Int32, typeof(Int32), (int)enumECType.Text);
								extra_cell1.AddProperty("PresetValue", DbType.String, typeof(string), extra_cell.PresetValue);
							}
							else
							{
								extra_cell1.AddProperty("ECType", DbType.Int32, typeof(Int32), (int)enumECType.Meta);
								extra_cell1.AddProperty("PresetValue", DbType.String, typeof(string), null);
							}
							// A form preset flags every level down to the row, so
							// SetPresetDRAROLIODataJSON can descend only into flagged parts.
							if (extra_cell.PresetDRAROLIOData != BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED)
							{
								struct_j_table.PropertiesDictionary["HasDRAROLIOPresetData"].Value = true;
								struct_j_razdel.PropertiesDictionary["HasDRAROLIOPresetData"].Value = true;
								struct_root_element.PropertiesDictionary["HasDRAROLIOPresetData"].Value = true;
								struct_j_row.PropertiesDictionary["HasDRAROLIOPresetData"].Value = true;
							}
							extra_cell1.AddProperty("DRAROLIOPresetData", DbType.Int32, typeof(Int32), (Int32)extra_cell.PresetDRAROLIOData);
						}
					}
				}

				JsonableCollection extra_cells = null;
				// Active cell comments for the row are written without further checks, each with
				// its header code and note, into a note collection created on first use.
				foreach (BELLERIA.BLL.Objects.PRIVONEX.RALDEVIK_CELL_COMMENT extra_cell in table.RALDEVIK_CELL_COMMENTCollection.UnfilteredRows)
				{
					if (extra_cell.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.Yes && extra_cell.RowRef.ID == row.ID)
					{
						if (extra_cells == null)
						{
							extra_cells = (BELLERIA.JSON.JsonableCollection)struct_j_row.AddCollection("LORRANIA_REPORT_ROW_NOTECELL_STRUCT");
						}
						BELLERIA.JSON.JsonableElement extra_cell1 = (BELLERIA.JSON.JsonableElement)extra_cells.AddRow("LORRANIA_REPORT_ROW_NOTECELL_STRUCT");
						extra_cell1.AddProperty("HeaderCode", DbType.String, typeof(string), (extra_cell.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode);
						extra_cell1.AddProperty("Note", DbType.String, typeof(string), extra_cell.Note);
					}
				}
			}

			table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
			foreach (LORRANIA_REPORT_TABLE_HEADER header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
			{
				if (header.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No)
					continue;

				BELLERIA.JSON.JsonableElement struct_j_header = (BELLERIA.JSON.JsonableElement)struct_j_headers_collection.AddRow("LORRANIA_REPORT_TABLE_HEADER_STRUCT");
				struct_j_header.Tag = header;
				struct_j_header.AddProperty("UID", DbType.Guid, typeof(Guid), header.ID);
				struct_j_header.AddProperty("Sequence", DbType.Int32, typeof(Int32), header.Sequence);
				struct_j_header.AddProperty("Name", DbType.String, typeof(string), header.Name);
				try
				{
					// The same rule applies to duplicate header codes.
					struct_j_header.AddProperty("Code", DbType.String, typeof(string), header.DBCode);
				}
				catch (Exception)
				{

					CurrentInformer?.Do_OnExtraInfo(Resources.IXRIFEN.Strings.Resource.ERROR_CAPTION
						+ " " + table.Name
						+ " графа " + header.DBCode + "(" + header.Name + ")" + ", повтор кода");
					throw new Exception(table.Name
						+ " графа " + header.DBCode + "(" + header.Name + ")" + ", повтор кода");
				}
				struct_j_header.AddProperty("Note", DbType.String, typeof(string), header.Note);
				struct_j_header.AddProperty("Column", DbType.Int32, typeof(Int32), header.ExcelIndex);
				struct_j_header.AddProperty("DataType", DbType.Int32, typeof(Int32), header.DataType);
				struct_j_header.AddProperty("DataExcelMask", DbType.Int32, typeof(string), header.ExcelMask);
				struct_j_header.AddProperty("HeaderType", DbType.Int32, typeof(Int32), header.HeaderType);
				// Zero or negative THData is stored as -1, so readers can test for -1 alone.
				if ((Int32)header.THData > 0)
				{
					struct_j_header.AddProperty("TherapyPresetData", DbType.Int32, typeof(Int32), (Int32)header.THData);
				}
				else
				{
					struct_j_header.AddProperty("TherapyPresetData", DbType.Int32, typeof(Int32), -1);
				}
			}

			// The data table is added under DBCode like the structure table, so the two can be
			// paired by code.
			BELLERIA.JSON.JsonableElement j_table = (BELLERIA.JSON.JsonableElement)j_table_collection.AddRow(table.DBCode);
			j_table.AddProperty("Sequence", DbType.Int32, typeof(Int32), table.Sequence);
			j_table.AddProperty("Name", DbType.String, typeof(string), table.Name);
			j_table.AddProperty("Code", DbType.String, typeof(string), table.DBCode);
			j_table.AddProperty("Note", DbType.String, typeof(string), table.Note);
			JsonableCollection j_table_rows_collection = (BELLERIA.JSON.JsonableCollection)j_table.AddCollection("LORRANIA_REPORT_TABLE_ROW");
			table.LORRANIA_REPORT_TABLE_ROWCollection.Sort = "Sequence";
			foreach (LORRANIA_REPORT_TABLE_ROW row in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
			{
				if (row.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No)
					continue;

				// Each data row carries only its Code plus the header values, so a table with
				// three active headers gives data rows with four properties.
				BELLERIA.JSON.JsonableElement j_table_r_collection = (BELLERIA.JSON.JsonableElement)j_table_rows_collection.AddRow("LORRANIA_REPORT_TABLE_ROW");
				j_table_r_collection.AddProperty("Code", DbType.String, typeof(string), row.DBCode);
				table.LORRANIA_REPORT_TABLE_HEADERCollection.Sort = "Sequence";
				// Each data row gets one empty decimal value per active header, named by the
				// header code.
				foreach (LORRANIA_REPORT_TABLE_HEADER header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
				{
					if (header.IsActive == BELLERIA.BLL.Objects.PRIVONEX.enumBoolean.No)
						continue;
					else
						j_table_r_collection.AddProperty(header.DBCode, DbType.Decimal, typeof(decimal), null);
				}
			}

			int column_count = 0;
			int row_count = 0;
			int header_rows = 0;
			int row_columns = 0;
			// With tree definitions, sizes come from the trees. For the header tree, columns are
			// the sum of top-level MergedColumnsCount and RowsColumns is the sum of
			// MergedRowsCount down the first branch. For the row tree, rows are the sum of
			// top-level MergedRowsCount and HeaderRows is the sum of MergedColumnsCount down the
			// first branch. Top-level header merges of 2 and 3 give 5 columns. A count whose tree
			// is absent stays 0.
			if (table.RALDEVIK_TREEHEADERCollection.UnfilteredCount > 0 || table.RALDEVIK_TREEROWSCollection.UnfilteredCount > 0)
			{
				if (table.RALDEVIK_TREEHEADERCollection.UnfilteredCount > 0)
				{
					BELLERIA.JSON.JsonableCollection struct_tree_j_headers_collection = (BELLERIA.JSON.JsonableCollection)struct_j_table.AddCollection("LORRANIA_REPORT_TABLE_HEADER_TREE");
					getTreeFromHCollection(struct_tree_j_headers_collection, table.RALDEVIK_TREEHEADERCollection);
					int column_count1 = getCollectionIntPropSumm(struct_tree_j_headers_collection, "LORRANIA_REPORT_TABLE_HEADER_TREE", "MergedColumnsCount");
					// An empty or zero merge sum counts as one column, so the table never has zero
					// size.
					if (column_count1 == 0) column_count1 = 1;
					column_count = column_count1;

					int row_count1 = getCollectionPropFirstSumm(struct_tree_j_headers_collection, "LORRANIA_REPORT_TABLE_HEADER_TREE", "MergedRowsCount");
					if (row_count1 == 0) row_count1 = 1;
					row_columns = row_count1;
				}

				if (table.RALDEVIK_TREEROWSCollection.UnfilteredCount > 0)
				{
					BELLERIA.JSON.JsonableCollection struct_tree_j_rows_collection = (BELLERIA.JSON.JsonableCollection)struct_j_table.AddCollection("LORRANIA_REPORT_TABLE_ROW_TREE");
					getTreeFromRCollection(struct_tree_j_rows_collection, table.RALDEVIK_TREEROWSCollection);
					int row_count1 = getCollectionIntPropSumm(struct_tree_j_rows_collection, "LORRANIA_REPORT_TABLE_ROW_TREE", "MergedRowsCount");
					if (row_count1 == 0) row_count1 = 1;
					row_count = row_count1;

					int column_count1 = getCollectionPropFirstSumm(struct_tree_j_rows_collection, "LORRANIA_REPORT_TABLE_ROW_TREE", "MergedColumnsCount");
					if (column_count1 == 0) column_count1 = 1;
					header_rows = column_count1;
				}
			}
			else
			{
				// Without tree definitions the counts include one extra row and column for the
				// headers. For example, 10 rows and 4 headers give 11 rows and 5 columns.
				row_count = table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount + 1;
				// These counts come from the collections' UnfilteredCount, not from the active
				// rows and headers written above.
				column_count = table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount + 1;
				row_columns = 1;
				header_rows = 1;
			}

			struct_j_table.AddProperty("ColumnsCount", DbType.Int32, typeof(Int32), column_count);
			struct_j_table.AddProperty("RowsCount", DbType.Int32, typeof(Int32), row_count);
			struct_j_table.AddProperty("HeaderRows", DbType.Int32, typeof(Int32), header_rows);
			struct_j_table.AddProperty("RowsColumns", DbType.Int32, typeof(Int32), row_columns);
		}

		/// <summary>
		/// Tells whether an extra cell is worth writing: it needs a preset value, a form preset, an
		/// Excel mask, a new row or column index, or an explicitly set data type that differs from
		/// its header's. The checks run in that order and stop at the first hit, so the header is
		/// read only when all earlier checks fail.
		/// </summary>
		private Boolean IsExtraCellHasData(BELLERIA.BLL.Objects.PRIVONEX.IXRIFEN_RPORT_EXTRA_CELLS extra_cell, LORRANIA_REPORT_TABLE_HEADER header)
		{
			if (!string.IsNullOrWhiteSpace(extra_cell.PresetValue))
				return true;
			if (extra_cell.PresetDRAROLIOData != BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED)
				return true;
			if (!string.IsNullOrWhiteSpace(extra_cell.ExcelMask))
				return true;
			// A cell that moves to a new Excel row or column has data even without any other
			// setting.
			if (extra_cell.NewColumnIndex > 0 || extra_cell.NewRowIndex > 0)
				return true;
			// CreateReportTableJSON passes null, so the header always comes from the cell's own
			// HeaderRef.
			if (header == null)
				header = (LORRANIA_REPORT_TABLE_HEADER)extra_cell.HeaderRef;
			// A data type differing from the header's counts only when one is explicitly set.
			if (extra_cell.DataType != header.DataType && extra_cell.DataType != BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.General)
				return true;
			return false;
		}

		#region Multiple rows logic

		/// <summary>
		/// Expands one repeating row of one table into rows for each active district of the form,
		/// both in the structure collection passed by ref and in the table's data rows. It also
		/// adds summary and replicated rules, and records the base row's cells and the new row
		/// codes in the cell item list. For Repeated, with base R and districts in departments X,
		/// X, Y, the rows are R, R_2_SUM, R_2, R_3, R_4_SUM and R_4, and 7 is returned.
		/// </summary>
		public static int appendMultiRowsInStructFromTherapy(BELLERIA.JSON.JsonableElement data_root_element, ref BELLERIA.JSON.JsonableCollection new_row_struct_collection_, BELLERIA.JSON.JsonableElement table_struct, BELLERIA.JSON.JsonableElement table_data, BELLERIA.JSON.JsonableElement table_rules, BELLERIA.JSON.JsonableElement controles_root, BELLERIA.JSON.JsonableElement j_struct_row, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio, ref BELLERIA.JSON.JsonableElement rule_root, BELLERIA.JSON.JsonableElement piece_struct, bool SortByKey, IXRIFENCellItemList IXRIFENCellItemList)
		{
			// Without a data form there are no districts to expand, so the structure is left
			// unchanged.
			if (drarolio == null)
			{
				return 0;
			}
			int i = 1;
			// The sort is set on the form's own district collection.
			BELLERIA.BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICTCollection th_districts = drarolio.IXRIFEN_THERAP_DISTRICTCollection;
			// The district order decides grouping. With MultiHeader rows, consecutive districts
			// with the same department name form one group, so sorting by ThDRAROLIO keeps each
			// department's districts together. Single rows are sorted by Code instead.
			if (SortByKey)
			{
				th_districts.Sort = "Code";
			}
			else
			{
				th_districts.Sort = "ThDRAROLIO";
			}
			// The department name starts empty, so under Repeated the first district whose trimmed
			// department name is non-empty opens the first group.
			string departmet_name = "";
			Boolean single = false;
			Boolean group_row_prefix = false;
			string base_code = j_struct_row.PropertiesDictionary["Code"].Value.ToString();
			string table_code = table_struct.PropertiesDictionary["Code"].Value.ToString();
			string piece_code = piece_struct.GetPropertyValue("Code").ToString();
			// report_code is the data root's Code, which CreateReportJSONs sets to the template's
			// ObjectTypeName, the same value the structure root's Code holds when
			// ControlesMultiply receives it.
			string report_code = data_root_element.PropertiesDictionary["Code"].Value.ToString();
			string shortRowCode = StaticHelpers.GetPartialRowCode(0, data_root_element.PropertiesDictionary["Code"].Value.ToString(), piece_code, table_code, base_code);
			// The first character of the partial code is dropped.
			shortRowCode = shortRowCode.Substring(1);
			// Generated rules are numbered from the count of rules already in the table; with 5
			// existing rules the first generated rule gets Sequence 5.
			int j_rules_count = 0;
			if (table_rules != null)
			{
				j_rules_count = table_rules.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items.Count();
			}

			List<JsonableElement> replicate_rules = null;
			List<BELLERIA.JSON.JsonableElement> counted_struct_rows = new List<JsonableElement>();
			List<string> counted_data_rows_codes = new List<string>();
			// Summed headers are chosen before any rules are prepared or generated, so only rules
			// already in the table keep a header out of the sums.
			List<string> counted_struct_rows_summarizable_headers = GetSummarylHeadersCode(table_struct, table_rules);
			List<string> counted_data_rows_codes_4_rules = new List<string>();
			counted_data_rows_codes_4_rules.AddRange(counted_struct_rows_summarizable_headers);
			List<BELLERIA.JSON.JsonableElement> all_inside_counted_rows = new List<JsonableElement>();
			List<BELLERIA.JSON.JsonableElement> all_inside_counted_data_rows = new List<JsonableElement>();
			Boolean IdFullSumm = false;
			BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE row_type = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE)(Int32)j_struct_row.PropertiesDictionary["RowType"].Value;
			JsonableElement example = null;
			// The new data row collection is created with the table data element as its parent,
			// and is swapped in for the old one after all rows are added.
			JsonableCollection new_rows = new JsonableCollection("LORRANIA_REPORT_TABLE_ROW", table_data, "Code");
			// The new data row list starts with the rows that precede the base row. The loop at
			// the end appends the rows that follow it. The base row itself is not re-added
			// directly; it comes back only through the copies made from example.
			foreach (BELLERIA.JSON.JsonableElement row2 in table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
			{
				// example is the data row with the base code. Every generated data row is a copy
				// of it, so values already in that row carry over unless fillDistrRow overwrites
				// them.
				if (row2.Code == base_code)
				{
					example = row2;
					break;
				}
				new_rows.AddRow(row2);
			}

			// Repeated gives a total row, group rows and district rows. RepeatedWithSumm gives a
			// total row and district rows. RepeatedWithFreeSumm gives district rows only and no
			// summary rules.
			switch (row_type)
			{
				case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated:
					single = true;
					group_row_prefix = true;
					break;
				case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithSumm:
					single = true;
					group_row_prefix = false;
					break;
				case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm:
					single = false;
					group_row_prefix = false;
					break;
			}
			if (table_rules != null)
			{
				// For RepeatedWithFreeSumm, where single is false, the base row's original rules
				// are removed from the table. For the other two types they stay, since the base
				// row survives as the total row.
				replicate_rules = PrepareRules4Multiple(table_rules, base_code, single);
			}

			if (group_row_prefix || single)
			{
				if (table_rules == null)
				{
					// Repeated and RepeatedWithSumm always get a rules table, created if needed,
					// because their summary rules are written into it; this may also create the
					// whole rules root.
					table_rules = GetOrCreateTableRules(ref rule_root, piece_code, table_code, table_struct, piece_struct);
				}
			}

			int num = 1;
			JsonableElement full_row_struct_n = null;
			JsonableElement short_row_struct_n = null;
			JsonableElement full_row_data_n = null;
			JsonableElement short_row_data_n = null;
			JsonableElement full_row_struct_o = null;
			JsonableElement full_row_data_o = null;

			if (single)
			{
				// The full summary row is a copy of the original row that keeps the base code and
				// is filled with the form's own name. It is placed ahead of all district rows.
				full_row_struct_o = j_struct_row.Copy(true);
				full_row_data_o = example.Copy();

				// The structure row is passed as the first argument, so extra-cell presets are
				// looked up on the structure row. With first and group both true, Name gets the
				// form's name and the district columns stay as copied.
				fillDistrRow(j_struct_row, full_row_data_o, table_struct, null, string.Empty, true, true, drarolio);
				full_row_data_o.AddProperty("IsRepeatRowFullSummary", DbType.Boolean, typeof(Boolean), true);
				new_row_struct_collection_.AddRow(full_row_struct_o);
				new_rows.AddRow(full_row_data_o);
				i++;
			}

			List<string> counted_rule_rows = new List<string>();
			List<string> counted_rule_rows_perdepartment = new List<string>();
			string summary_row_code = base_code;

			foreach (BELLERIA.BLL.Objects.QUAVEVIA.IXRIFEN_THERAP_DISTRICT dist in th_districts.UnfilteredRows)
			{
				if (dist.IsActive == BELLERIA.BLL.Objects.QUAVEVIA.enumBoolean.No)
					continue;

				num++;
				// The district's ThDRAROLIO must be a department row. Its trimmed name is compared
				// with the previous district's to detect a new group.
				string cur_department_name = (dist.ThDRAROLIO as QUAVEVIA_DEPARTMENTS).Name.Trim();
				string shortRowCode1 = base_code;
				// Generated row codes are the base code plus "_" plus num. num is incremented
				// before use and starts at 1, so the first active district gets "_2", the next
				// "_3", and so on. Inactive districts consume no number.
				shortRowCode1 += '_' + num.ToString();
				// Copies are taken per district, so each generated row starts from the base row's
				// structure and data.
				short_row_struct_n = j_struct_row.Copy(true);
				short_row_data_n = example.Copy();
				i++;
				Boolean department_summary_row = false;
				// A full-summary run with single rows marks each district as a summary row instead
				// of opening department groups.
				if (IdFullSumm && single)
				{
					department_summary_row = true;
				}
				else if (cur_department_name != departmet_name && group_row_prefix)
				{
					// Before a new group starts, the previous group's summary rules are written
					// against its _SUM row, and that _SUM code is recorded for the final total.
					if (group_row_prefix && table_rules != null && departmet_name.Length > 0 && counted_rule_rows_perdepartment.Count > 0)
					{
						j_rules_count = AddSummaryRules(false, table_rules, counted_struct_rows_summarizable_headers, counted_rule_rows_perdepartment, summary_row_code, j_rules_count);
						counted_rule_rows_perdepartment.Clear();
						counted_rule_rows.Add(summary_row_code);
					}

					departmet_name = cur_department_name;
					department_summary_row = true;
					full_row_struct_n = j_struct_row.Copy(true);
					full_row_data_n = example.Copy();
					// The group summary row takes the code of the first district in its group with
					// "_SUM" appended, e.g. "R_2_SUM". Its summary rules are later written against
					// this code.
					full_row_struct_n.PropertiesDictionary["Code"].Value = shortRowCode1 + "_SUM";
					full_row_data_n.Code = shortRowCode1 + "_SUM";
					summary_row_code = shortRowCode1 + "_SUM";
					fillDistrRow(j_struct_row, full_row_data_n, table_struct, dist, cur_department_name, IdFullSumm, department_summary_row, drarolio);
					if (department_summary_row)
					{
						full_row_data_n.AddProperty("IsRepeatRowSummary", DbType.Boolean, typeof(Boolean), true);
					}
					new_row_struct_collection_.AddRow(full_row_struct_n);
					new_rows.AddRow(full_row_data_n);
					i++;
					counted_struct_rows.Add(full_row_struct_n);
					counted_data_rows_codes.Add(shortRowCode1 + "_SUM");
				}

				// The district row takes the plain code, such as R_2, after any group row was
				// given R_2_SUM from the same number.
				short_row_struct_n.PropertiesDictionary["Code"].Value = shortRowCode1;
				short_row_data_n.Code = shortRowCode1;
				if (single && !group_row_prefix)
				{
					// Under RepeatedWithSumm each district row itself is recorded for the total,
					// since there are no group rows.
					counted_rule_rows.Add(shortRowCode1);
				}
				fillDistrRow(j_struct_row, short_row_data_n, table_struct, dist, cur_department_name, IdFullSumm, false, drarolio);
				// TherapyRowID ties the data row to the district's ID.
				short_row_data_n.AddProperty("TherapyRowID", DbType.Guid, typeof(Guid), dist.ID);
				// `&` binds tighter than `|`, so this reads as (department_summary_row && single)
				// | group_row_prefix.
				if (department_summary_row && single | group_row_prefix)
				{
					short_row_data_n.AddProperty("IsRepeatRowSummary", DbType.Boolean, typeof(Boolean), false);
				}

				new_row_struct_collection_.AddRow(short_row_struct_n);
				new_rows.AddRow(short_row_data_n);
				counted_struct_rows.Add(short_row_struct_n);
				// counted_data_rows_codes gathers both group and district codes and drives the
				// rule replication below.
				counted_data_rows_codes.Add(shortRowCode1);
				counted_rule_rows_perdepartment.Add(shortRowCode1);
			}

			// The last group has no following department change, so its summary rules are written
			// here after the loop.
			if (group_row_prefix && table_rules != null && departmet_name.Length > 0 && counted_rule_rows_perdepartment.Count > 0)
			{
				j_rules_count = AddSummaryRules(false, table_rules, counted_struct_rows_summarizable_headers, counted_rule_rows_perdepartment, summary_row_code, j_rules_count);
				counted_rule_rows_perdepartment.Clear();
				counted_rule_rows.Add(summary_row_code);
			}

			Boolean found = false; //все эти замены добавленных строк..
			// Rows after the base row keep their order and are placed after all generated district
			// rows.
			foreach (BELLERIA.JSON.JsonableElement r in table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
			{
				if (r.Code == base_code)
				{
					found = true;
					continue;
				}
				else if (found)
				{
					new_rows.AddRow(r);
				}
			}
			// Swapping the collection replaces the table's data rows in one step, after the new
			// list is complete.
			table_data.RemoveCollection("LORRANIA_REPORT_TABLE_ROW");
			table_data.AddCollection(new_rows);

			// Single and HeaderData rows total the recorded rows into the base row as a full
			// summary. The MultiHeader branch instead sums the _SUM rows into the base code, using
			// the collected row codes in place of header codes.
			if (single && table_rules != null && counted_rule_rows.Count > 0)
			{
				j_rules_count = AddSummaryRules(true, table_rules, counted_struct_rows_summarizable_headers, counted_rule_rows, base_code, j_rules_count);
			}
			else if (group_row_prefix && table_rules != null)
			{
				j_rules_count = AddSummaryRules(false, table_rules, counted_data_rows_codes, counted_rule_rows, base_code, j_rules_count);
			}

			// Replicated rules go to every group and district row. For single rows they also go to
			// the base code, which the total row kept.
			if (replicate_rules != null && replicate_rules.Count > 0)
			{
				if (single)
				{
					ReplicateRules(table_rules, replicate_rules, base_code);
				}
				foreach (string scd in counted_data_rows_codes)
				{
					ReplicateRules(table_rules, replicate_rules, scd);
				}
			}

			// The list holds every row in the new structure collection so far, including rows
			// placed before the repeating row, not only the generated ones.
			List<string> row_codes = new List<string>();
			foreach (BELLERIA.JSON.JsonableElement e in new_row_struct_collection_.Items)
			{
				row_codes.Add(e.PropertiesDictionary["Code"].Value.ToString());
			}
			Dictionary<string, List<string>> dd = new Dictionary<string, List<string>>();
			dd.Add(base_code, row_codes);
			// RowCodesMap is keyed by table code with Dictionary.Add, which throws on a repeated
			// key. Each table can therefore hold only one repeating row per IXRIFENCellItemList. The
			// inner map holds the base row code and every row code now in the new struct
			// collection.
			IXRIFENCellItemList.RowCodesMap.Add(table_code, dd);
			// For each header, a map is made from the base row's cell to the same header's cell in
			// every listed row. ControlesMultiplyProcessOneFormula later reads those destinations
			// through Map2ManyRows.
			foreach (BELLERIA.JSON.JsonableElement row in table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
			{
				IXRIFENCellItem ixriFenCheadItem = new IXRIFENCellItem();
				ixriFenCheadItem.ReportCode = report_code;
				ixriFenCheadItem.PieceCode = piece_code;
				ixriFenCheadItem.TableCode = table_code;
				ixriFenCheadItem.RowCode = base_code;
				ixriFenCheadItem.HeaderCode = row.PropertiesDictionary["Code"].Value.ToString();
				IXRIFENCellItemMap map = null;
				foreach (BELLERIA.JSON.JsonableElement row2 in new_row_struct_collection_.Items)
				{
					string num_row = row2.PropertiesDictionary["Code"].Value.ToString();
					if (map == null)
					{
						map = IXRIFENCellItemList.UniqueAdd(ixriFenCheadItem, num_row);
					}
					map.AddMapItem(0, report_code, piece_code, table_code, num_row, ixriFenCheadItem.HeaderCode);
				}
			}

			// i starts at 1 and is incremented for the total row, each group summary row and each
			// district row. A result of 0 means no drarolio was given.
			return i;
		}

		/// <summary>
		/// Finds rules whose Row is the given row and whose formula names it, and returns rewritten
		/// copies for replication, or null if none qualify. For example, base R with rule {R;H1}*2
		/// becomes %ROW%;H1}*2, and ReplicateRules for R_2 then writes {R_2;H1}*2. Copies are
		/// marked IsCopy true and originals IsCopy false.
		/// </summary>
		public static List<BELLERIA.JSON.JsonableElement> PrepareRules4Multiple(BELLERIA.JSON.JsonableElement table_rules, string row_code, bool delete_after_change)
		{
			List<BELLERIA.JSON.JsonableElement> result = null;
			List<JsonableElement> delete_after_prepare = new List<JsonableElement>();
			foreach (BELLERIA.JSON.JsonableElement rule in table_rules.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
			{
				if (rule.PropertiesDictionary.ContainsKey("IsCopy"))
				{
					if ((Boolean)rule.PropertiesDictionary["IsCopy"].Value)
					{
						// Rules already marked as copies come from earlier replication or summary
						// generation. They are skipped so they are not prepared again.
						continue;
					}
				}

				string rrule = rule.PropertiesDictionary["Rule"].Value.ToString();
				string rrow = rule.PropertiesDictionary["Row"].Value.ToString();
				// Both the formula text and the Row property must name the row, so a rule on
				// another row that only mentions this row is left alone.
				if (rrule.Contains(row_code + ";") && rrow == row_code)
				{
					// "{" + row_code is replaced by the %ROW% placeholder. If no "{" is left
					// afterwards, the formula refers only to cells of this row, so it can be
					// copied to every generated district row. Formulas that also refer to other
					// rows are not replicated.
					string Nvalue = rrule.Replace("{" + row_code, "%ROW%");//Внимательно второйпараметр
					if (!Nvalue.Contains("{"))
					{
						BELLERIA.JSON.JsonableElement drule = rule.Copy();
						rule.AddProperty("IsCopy", DbType.Boolean, typeof(Boolean), false);
						drule.PropertiesDictionary["Rule"].Value = Nvalue;
						drule.AddProperty("IsCopy", DbType.Boolean, typeof(Boolean), true);
						if (result == null)
						{
							result = new List<JsonableElement>();
						}
						result.Add(drule);
						// For MultiHeader/HeaderData rows (delete_after_change true) the original
						// rule stays on the base row, which remains a total row. For Single rows
						// the original is removed, because the base row itself is replaced.
						if (!delete_after_change)
							delete_after_prepare.Add(rule);
					}
				}
			}
			if (delete_after_prepare.Count > 0)
			{
				JsonableCollection Colection = (BELLERIA.JSON.JsonableCollection)table_rules.CollectionsDictionary["LORRANIA_REPORT_RULE"]; ;
				foreach (BELLERIA.JSON.JsonableElement rule in delete_after_prepare)
				{
					Colection.RemoveItem(rule);
				}
			}

			return result;
		}

		/// <summary>
		/// Adds one copy of each prepared rule for the given row, with Row set to that row. The
		/// prepared list itself is not changed, so it can be replicated to several rows.
		/// </summary>
		public static void ReplicateRules(BELLERIA.JSON.JsonableElement table_rules, List<BELLERIA.JSON.JsonableElement> prepared_rules_with_this_row, string row_code)
		{
			JsonableCollection crules = table_rules.CollectionsDictionary["LORRANIA_REPORT_RULE"] as JsonableCollection;
			foreach (BELLERIA.JSON.JsonableElement rule in prepared_rules_with_this_row)
			{
				BELLERIA.JSON.JsonableElement newrule = rule.Copy();
				newrule.PropertiesDictionary["Row"].Value = row_code;
				string nrr = newrule.GetPropertyValue("Rule").ToString();
				// This reverses PrepareRules4Multiple: %ROW% becomes "{" + the new row code, so
				// each copy points at its own row. The Row property is also moved to that row.
				newrule.PropertiesDictionary["Rule"].Value = nrr.Replace("%ROW%", "{" + row_code);//Внимательно второйпараметр
				crules.AddRow(newrule);
			}
		}

		/// <summary>
		/// A lookup only: nothing is created, and null is returned when the section or table is
		/// absent.
		/// </summary>
		public static BELLERIA.JSON.JsonableElement GetTableRules(BELLERIA.JSON.JsonableElement rule_root, string piece_code, string table_code)
		{
			return GetOrCreateTableRules(ref rule_root, piece_code, table_code, null, null, false);
		}

		/// <summary>
		/// Creating overload: builds any missing root, section or table from the given structure
		/// elements.
		/// </summary>
		public static BELLERIA.JSON.JsonableElement GetOrCreateTableRules(ref BELLERIA.JSON.JsonableElement rule_root, string piece_code, string table_code, BELLERIA.JSON.JsonableElement table_struct, BELLERIA.JSON.JsonableElement piece_struct)
		{
			return GetOrCreateTableRules(ref rule_root, piece_code, table_code, table_struct, piece_struct, true);
		}

		/// <summary>
		/// When the rules root is null, a new root is built and piece_code and table_code are not
		/// read: the codes come from piece_struct and table_struct, which must therefore be given
		/// whenever create is true.
		/// </summary>
		public static BELLERIA.JSON.JsonableElement GetOrCreateTableRules(ref BELLERIA.JSON.JsonableElement rule_root, string piece_code, string table_code, BELLERIA.JSON.JsonableElement table_struct, BELLERIA.JSON.JsonableElement piece_struct, bool create)
		{
			BELLERIA.JSON.JsonableElement table_rules = null;
			// Without an existing rule root, a new one is created holding just this section and
			// table. The ref parameter hands the new root back to the caller.
			if (rule_root == null)
			{
				if (!create)
					return null;

				rule_root = (BELLERIA.JSON.JsonableElement)BELLERIA.JSON.JSONHelper.CreateRootElement(BELLERIA.JSON.JsonableElementType.row, "BRARELOR", "Code");
				rule_root.AddProperty("Version", DbType.String, typeof(Int32), 1);
				JsonableCollection rule_r_col = (JsonableCollection)rule_root.AddCollection("RALDEVIK_PIECE");
				JsonableElement twho_mess_i_rule_r_row = (BELLERIA.JSON.JsonableElement)rule_r_col.AddRow("RALDEVIK_PIECE");
				twho_mess_i_rule_r_row.AddProperty("Sequence", DbType.Int32, typeof(Int32), (Int32)piece_struct.GetPropertyValue("Sequence"));
				twho_mess_i_rule_r_row.AddProperty("Name", DbType.String, typeof(string), piece_struct.GetPropertyValue("Name").ToString());
				twho_mess_i_rule_r_row.AddProperty("Code", DbType.String, typeof(string), piece_struct.GetPropertyValue("Code").ToString());
				JsonableCollection twho_mess_i_rule_c = (JsonableCollection)twho_mess_i_rule_r_row.AddCollection("LORRANIA_REPORT_TABLE");
				table_rules = (JsonableElement)twho_mess_i_rule_c.AddRow("LORRANIA_REPORT_TABLE");
				table_rules.AddProperty("Sequence", DbType.Int32, typeof(Int32), (Int32)table_struct.GetPropertyValue("Sequence"));
				table_rules.AddProperty("Name", DbType.String, typeof(string), table_struct.GetPropertyValue("Name").ToString());
				table_rules.AddProperty("Code", DbType.String, typeof(string), table_struct.GetPropertyValue("Code").ToString());
				table_rules.AddCollection("LORRANIA_REPORT_RULE");
			}
			else
			{
				JsonableElement twho_mess_i_rule_r_row = null;
				JsonableCollection twho_mess_i_rule_c = null;
				// The lookup stops at the first section with the code, so with duplicate section
				// codes only the first one is searched.
				JsonableCollection twho_mess_i_rule_r_col = (BELLERIA.JSON.JsonableCollection)rule_root.CollectionsDictionary["RALDEVIK_PIECE"];
				foreach (BELLERIA.JSON.JsonableElement a_twho_mess_i_rule_r_row in twho_mess_i_rule_r_col.Items)
				{
					if (a_twho_mess_i_rule_r_row.GetPropertyValue("Code").ToString() == piece_code)
					{
						twho_mess_i_rule_r_row = a_twho_mess_i_rule_r_row;
						twho_mess_i_rule_c = (BELLERIA.JSON.JsonableCollection)a_twho_mess_i_rule_r_row.CollectionsDictionary["LORRANIA_REPORT_TABLE"];
						foreach (BELLERIA.JSON.JsonableElement eel in twho_mess_i_rule_c.Items)
						{
							if (eel.GetPropertyValue("Code").ToString() == table_code)
							{
								table_rules = eel;
								break;
							}
						}
						break;
					}
				}

				// A missing section is added before the table lookup, so a new table always has a
				// parent collection.
				if (twho_mess_i_rule_r_row == null)
				{
					if (!create)
						return null;

					twho_mess_i_rule_r_row = (BELLERIA.JSON.JsonableElement)twho_mess_i_rule_r_col.AddRow("RALDEVIK_PIECE");
					twho_mess_i_rule_r_row.AddProperty("Sequence", DbType.Int32, typeof(Int32), (Int32)piece_struct.GetPropertyValue("Sequence"));
					twho_mess_i_rule_r_row.AddProperty("Name", DbType.String, typeof(string), piece_struct.GetPropertyValue("Name").ToString());
					twho_mess_i_rule_r_row.AddProperty("Code", DbType.String, typeof(string), piece_struct.GetPropertyValue("Code").ToString());
					twho_mess_i_rule_c = (BELLERIA.JSON.JsonableCollection)twho_mess_i_rule_r_row.AddCollection("LORRANIA_REPORT_TABLE");
				}

				if (table_rules == null)
				{
					if (!create)
						return null;

					table_rules = (BELLERIA.JSON.JsonableElement)twho_mess_i_rule_c.AddRow("LORRANIA_REPORT_TABLE");
					table_rules.AddProperty("Sequence", DbType.Int32, typeof(Int32), (Int32)table_struct.GetPropertyValue("Sequence"));
					table_rules.AddProperty("Name", DbType.String, typeof(string), table_struct.GetPropertyValue("Name").ToString());
					table_rules.AddProperty("Code", DbType.String, typeof(string), table_struct.GetPropertyValue("Code").ToString());
					table_rules.AddCollection("LORRANIA_REPORT_RULE");
				}
			}
			return table_rules;
		}

		/// <summary>
		/// Uses the name short summary for every generated rule.
		/// </summary>
		public static int AddSummaryRules(bool IsFullSummary, BELLERIA.JSON.JsonableElement table_rules, List<string> headers_summarizeble, List<string> row_district_codes, string summary_row_code, int sequence_base)
		{
			int sequence = AddSummaryRules(IsFullSummary, table_rules, headers_summarizeble, row_district_codes, summary_row_code, sequence_base, "short summary");
			return sequence;
		}

		/// <summary>
		/// Writes one rule per summed header, all on the summary row. The result is sequence_base
		/// plus the header count: base 5 with 3 headers writes Sequence 5, 6 and 7 and returns 8.
		/// </summary>
		public static int AddSummaryRules(bool IsFullSummary, BELLERIA.JSON.JsonableElement table_rules, List<string> headers_summarizeble, List<string> row_district_codes, string summary_row_code, int sequence_base, string common_name)
		{
			JsonableCollection crules = ((JsonableCollection)table_rules.CollectionsDictionary["LORRANIA_REPORT_RULE"]);
			List<string> rule_list = new List<string>();
			string the_rule = string.Empty;
			foreach (string header in headers_summarizeble)
			{
				the_rule = "";
				// This builds a plain sum over the district rows for one header. For rows R_2 and
				// R_3 and header H1 the result is "{R_2;H1}+{R_3;H1}". An empty district list
				// produces an empty formula.
				foreach (string dist in row_district_codes)
				{
					if (the_rule.Length > 0)
						the_rule += '+' + "{" + dist + ';' + header + "}";
					else
						the_rule += "{" + dist + ';' + header + "}";
				}

				BELLERIA.JSON.JsonableElement rule_n = (BELLERIA.JSON.JsonableElement)crules.AddRow("LORRANIA_REPORT_RULE");
				// Generated rules get consecutive Sequence values from sequence_base. The returned
				// value is the next free number, which callers pass on to the next call.
				rule_n.AddProperty("Sequence", DbType.Int32, typeof(Int32), sequence_base);
				rule_n.AddProperty("Name", DbType.String, typeof(string), common_name);
				rule_n.AddProperty("Type", DbType.String, typeof(string), "Rule");
				rule_n.AddProperty("Header", DbType.String, typeof(string), header);
				rule_n.AddProperty("Row", DbType.String, typeof(string), summary_row_code);
				rule_n.AddProperty("Rule", DbType.String, typeof(string), the_rule);
				rule_n.AddProperty("HighValue", DbType.String, typeof(decimal), 0);
				rule_n.AddProperty("LowValue", DbType.String, typeof(decimal), 0);
				// Generated summary rules are marked as copies so PrepareRules4Multiple does not
				// treat them as originals.
				rule_n.AddProperty("IsCopy", DbType.Boolean, typeof(bool), true);
				rule_n.AddProperty("IsRepeatRowFullSummary", DbType.Boolean, typeof(Boolean), IsFullSummary);
				// Each generated rule is flagged as either a full or a group summary, never both.
				rule_n.AddProperty("IsRepeatRowSummary", DbType.Boolean, typeof(Boolean), !IsFullSummary);
				sequence_base++;
			}
			return sequence_base;
		}

		public static List<string> GetSummarylHeadersCode(BELLERIA.JSON.JsonableElement table_struct, BELLERIA.JSON.JsonableElement table_rules)
		{
			return GetSummarylHeadersCode(table_struct, table_rules, false);
		}

		/// <summary>
		/// With IgnorePersistsRule true the existing-rule test is skipped, and every General or
		/// Decimal header is summed.
		/// </summary>
		public static List<string> GetSummarylHeadersCode(BELLERIA.JSON.JsonableElement table_struct, BELLERIA.JSON.JsonableElement table_rules, Boolean IgnorePersistsRule)
		{
			List<string> result = new List<string>();
			foreach (BELLERIA.JSON.JsonableElement head in table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
			{
				BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE datatype = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE)(Int32)head.GetPropertyValue("DataType");
				// The casts need DataType and TherapyPresetData on every header.
				// CreateReportTableJSON always writes TherapyPresetData, using -1 when unset.
				Int32 therapydata = (Int32)head.GetPropertyValue("TherapyPresetData");
				string head_code = head.GetPropertyValue("Code").ToString();
				// A header is summed only if it is General or Summ and has no rule of its own; a
				// DCount preset header is always summed. Headers that already have a rule keep it
				// instead of receiving a generated sum.
				if (datatype == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.General || datatype == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.Decimal)
				{
					if (IgnorePersistsRule) //Добавка чтоб в многострочные заголовок суммированные по калиграфии не попал
					{
						result.Add(head.GetPropertyValue("Code").ToString());
					}
					else if (!IsHeaderHasRule(table_rules, head_code))
					{
						result.Add(head.GetPropertyValue("Code").ToString());
					}
				}
				else if (therapydata == (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.DCount)
				{
					result.Add(head.GetPropertyValue("Code").ToString());
				}
			}
			return result;
		}

		/// <summary>
		/// A rule on any row of the header counts, since the row is not compared. Without a rules
		/// table, no header has a rule.
		/// </summary>
		private static bool IsHeaderHasRule(BELLERIA.JSON.JsonableElement table_rules, string header_code)
		{
			if (table_rules != null)
			{
				JsonableElement rule = (JsonableElement)JSONHelper.FindElementEx(table_rules, "LORRANIA_REPORT_RULE",
						new string[] { "Header" },
						new string[] { header_code }
						);
				if (rule != null)
				{
					return true;
				}
			}
			return false;
		}

		private List<BELLERIA.JSON.JsonableElement> getSummarylHeaders(BELLERIA.JSON.JsonableElement table_struct)
		{
			List<BELLERIA.JSON.JsonableElement> result = new List<BELLERIA.JSON.JsonableElement>();
			foreach (BELLERIA.JSON.JsonableElement head in table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
			{

				BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE datatype = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE)(Int32)head.GetPropertyValue("DataType");
				Int32 therapydata = (Int32)head.GetPropertyValue("TherapyPresetData");
				if (datatype == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.General || datatype == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_RDATATYPE.Decimal)
				{
					result.Add(head);
				}
				else if (therapydata == (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.DCount)
				{
					result.Add(head);
				}
			}
			return result;
		}

		/// <summary>
		/// Fills one generated data row from the district and the form. Header presets from the
		/// structure give Name, district type, FIO and count. Then extra-cell presets on the
		/// example row, which callers pass as the structure row, are read from the form.
		/// </summary>
		private static void fillDistrRow(BELLERIA.JSON.JsonableElement example_data_row, BELLERIA.JSON.JsonableElement new_data_row, BELLERIA.JSON.JsonableElement table_struct, IXRIFEN_THERAP_DISTRICT distr, string department_name, Boolean first, Boolean is_group_row, BELLERIA.BLL.Objects.QUAVEVIA.Document drarolio)
		{
			foreach (BELLERIA.JSON.JsonableElement j_header in table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
			{
				string header_code = j_header.GetPropertyValue("Code")?.ToString();
				int? the_data_enum = (Int32?)j_header.GetPropertyValue("TherapyPresetData");
				// Null, 0 and -1 all mean no header preset and skip this part.
				if (the_data_enum != null && the_data_enum > 0)
				{
					object val = null;
					switch (the_data_enum)
					{
						case (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.Name:
							// The Name column shows the group caption on group summary rows, the
							// form name on the first (full summary) row, and otherwise the
							// department name.
							if (is_group_row && !first)
							{
								val = string.Format(Resources.IXRIFEN.Strings.Resource.IXRIFEN_SUBREPORT_SHORT_SUMM, department_name);
							}
							else if (first)
								val = drarolio.QUAVEVIACollection[0, true].Name;
							else
								val = department_name;
							break;
						case (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.THDType:
							// Type, FIO and count values are per district and are left empty on
							// group rows.
							if (!is_group_row)
								val = distr.THType_Summary.Trim();
							break;
						case (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.FIO:
							if (!is_group_row)
								val = distr.FIO;
							break;
						case (Int32)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.DCount:
							if (!is_group_row)
								val = distr.PCount;
							break;
					}

					// A null value leaves the copied value in place, so on group rows the district
					// columns keep what the base data row held.
					if (val != null)
					{
						new_data_row.PropertiesDictionary[j_header.PropertiesDictionary["Code"].Value.ToString()].Value = val;
					}
				}

				// This runs after the header preset, so a non-blank extra-cell value for the same
				// header replaces it.
				if (example_data_row.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"))
				{
					BELLERIA.JSON.JsonableElement struct_extra_cell = (BELLERIA.JSON.JsonableElement)JSONHelper.FindElementOneLevel(example_data_row.CollectionsDictionary["LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"], "LORRANIA_REPORT_ROW_EXTRACELL_STRUCT", "HeaderCode", header_code);
					if (struct_extra_cell != null)
					{
						int? mcfdatavalue = (Int32?)struct_extra_cell.GetPropertyValue("DRAROLIOPresetData");
						if ((mcfdatavalue != null) && (mcfdatavalue != (int)BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED))
						{
							object val = StaticHelpers.DRAROLIOPresetCode2Value(mcfdatavalue.Value, drarolio);
							// A blank preset value from the form does not overwrite what the row
							// already holds.
							if (val != null && !string.IsNullOrWhiteSpace(val.ToString()))
							{
								new_data_row.PropertiesDictionary[j_header.PropertiesDictionary["Code"].Value.ToString()].Value = val;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// This adds the property along the chain of first children only, giving the depth of
		/// merged levels. It needs at least one item at each level.
		/// </summary>
		private int getCollectionPropFirstSumm(BELLERIA.JSON.JsonableCollection struct_tree_j_headers_collection, string coll_name, string prop_name)
		{
			int a = 0;
			BELLERIA.JSON.JsonableElement ccc = (BELLERIA.JSON.JsonableElement)struct_tree_j_headers_collection.Items.First();
			// For example, first items with MergedRowsCount 1, 2 and 1 down three levels give 4.
			a += (int)ccc.PropertiesDictionary[prop_name].Value;
			if (ccc.CollectionsDictionary.ContainsKey(coll_name))
			{
				a += getCollectionPropFirstSumm((BELLERIA.JSON.JsonableCollection)ccc.CollectionsDictionary[coll_name], coll_name, prop_name);
			}
			return a;
		}


		/// <summary>
		/// This sums the property over the top level only; items without the property add nothing.
		/// </summary>
		private int getCollectionIntPropSumm(BELLERIA.JSON.JsonableCollection struct_tree_j_headers_collection, string coll_name, string prop_name)
		{
			int a = 0;
			List<BELLERIA.JSON.JsonableElement> a1_ret = new List<JsonableElement>();
			foreach (BELLERIA.JSON.JsonableElement ccc in struct_tree_j_headers_collection.Items)
			{
				if (ccc.PropertiesDictionary.ContainsKey(prop_name))
					a += (int)ccc.PropertiesDictionary[prop_name].Value;
			}
			return a;
		}

		private List<JsonableElement> getLastTreeElements(JsonableElement j_elem, string coll_name)
		{
			List<JsonableElement> ret = new List<JsonableElement>();
			if (j_elem.CollectionsDictionary.ContainsKey(coll_name))
			{
				foreach (JsonableElement subel in j_elem.CollectionsDictionary[coll_name].Items)
				{
					ret.AddRange(getLastTreeElements(subel, coll_name));
				}
			}
			else
				ret.Add(j_elem);
			return ret;
		}

		/// <summary>
		/// Copies the row tree recursively in Sequence order. Each node gets its merge counts, its
		/// row's code or an empty code, and Last true only when it has no child nodes.
		/// </summary>
		private void getTreeFromRCollection(JsonableCollection struct_j_rows_collection, RALDEVIK_TREEROWSCollection collection)
		{
			collection.Sort = "Sequence";
			foreach (RALDEVIK_TREEROWS root in collection.UnfilteredRows)
			{
				BELLERIA.JSON.JsonableElement tree_row = (BELLERIA.JSON.JsonableElement)struct_j_rows_collection.AddRow("LORRANIA_REPORT_TABLE_ROW_TREE");
				tree_row.Tag = root;
				tree_row.AddProperty("UID", DbType.Guid, typeof(Guid), root.ID);
				tree_row.AddProperty("Sequence", DbType.Int32, typeof(Int32), root.Sequence);
				tree_row.AddProperty("LowLevelCount", DbType.Int32, typeof(Int32), root.LowLevelCount);
				tree_row.AddProperty("MaxLevels", DbType.Int32, typeof(Int32), root.MaxLevels);
				tree_row.AddProperty("Caption", DbType.String, typeof(string), root.Caption);
				tree_row.AddProperty("MergedRowsCount", DbType.Int32, typeof(Int32), root.VMerge);
				tree_row.AddProperty("MergedColumnsCount", DbType.Int32, typeof(Int32), root.RMerge);
				if (root.FIELD_RowRef.IsEmpty)
				{
					tree_row.AddProperty("Code", DbType.String, typeof(string), "");
				}
				else
				{
					tree_row.AddProperty("Code", DbType.String, typeof(string), ((LORRANIA_REPORT_TABLE_ROW)root.RowRef).DBCode);
				}
				if (root.RALDEVIK_TREEROWSCollection.UnfilteredCount > 0)
				{
					tree_row.AddProperty("Last", DbType.String, typeof(Boolean), false);
					BELLERIA.JSON.JsonableCollection branches_j_rows_collection = (BELLERIA.JSON.JsonableCollection)tree_row.AddCollection("LORRANIA_REPORT_TABLE_ROW_TREE");
					getTreeFromRCollection(branches_j_rows_collection, root.RALDEVIK_TREEROWSCollection);
				}
				else
				{
					tree_row.AddProperty("Last", DbType.String, typeof(Boolean), true);
				}
			}
		}

		/// <summary>
		/// Mirrors the row tree copy for headers, and adds HeaderType from the linked header, or
		/// Normal when there is none.
		/// </summary>
		private void getTreeFromHCollection(JsonableCollection struct_j_rows_collection, RALDEVIK_TREEHEADERCollection collection)
		{
			collection.Sort = "Sequence";
			foreach (RALDEVIK_TREEHEADER root in collection.UnfilteredRows)
			{
				BELLERIA.JSON.JsonableElement tree_header = (BELLERIA.JSON.JsonableElement)struct_j_rows_collection.AddRow("LORRANIA_REPORT_TABLE_HEADER_TREE");
				tree_header.Tag = root;
				tree_header.AddProperty("UID", DbType.Guid, typeof(Guid), root.ID);
				tree_header.AddProperty("Sequence", DbType.Int32, typeof(Int32), root.Sequence);
				tree_header.AddProperty("LowLevelCount", DbType.Int32, typeof(Int32), root.LowLevelCount);
				tree_header.AddProperty("MaxLevels", DbType.Int32, typeof(Int32), root.MaxLevels);
				tree_header.AddProperty("Caption", DbType.String, typeof(string), root.Caption);
				tree_header.AddProperty("MergedRowsCount", DbType.Int32, typeof(Int32), root.VMerge);
				tree_header.AddProperty("MergedColumnsCount", DbType.Int32, typeof(Int32), root.RMerge);
				if (root.FIELD_HeaderRef.IsEmpty)
				{
					tree_header.AddProperty("Code", DbType.String, typeof(string), "");
				}
				else
				{
					tree_header.AddProperty("Code", DbType.String, typeof(string), ((LORRANIA_REPORT_TABLE_HEADER)root.HeaderRef).DBCode);
				}
				if (root.RALDEVIK_TREEHEADERCollection.UnfilteredCount > 0)
				{
					tree_header.AddProperty("Last", DbType.String, typeof(Boolean), false);
					BELLERIA.JSON.JsonableCollection branches_j_rows_collection = (BELLERIA.JSON.JsonableCollection)tree_header.AddCollection("LORRANIA_REPORT_TABLE_HEADER_TREE");
					getTreeFromHCollection(branches_j_rows_collection, root.RALDEVIK_TREEHEADERCollection);
				}
				else
				{
					tree_header.AddProperty("Last", DbType.String, typeof(Boolean), true);
				}
				if (root.HeaderRef != null)
					tree_header.AddProperty("HeaderType", DbType.Int32, typeof(Int32), (root.HeaderRef as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER).HeaderType);
				else
				{
					tree_header.AddProperty("HeaderType", DbType.Int32, typeof(Int32), BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal);
				}
			}
		}

		#endregion Multiple rows logic

		public BELLERIA.BLL.Document.IDocument CreateCollectingReportIXRIFENSimple(BELLERIA.BLL.Objects.PRIVONEX.Document tempalte, BELLERIA.BLL.Objects.BRARELOR.Document rules, int year, int quarter, int month, List<BELLERIA.BLL.Document.IDocumentInfo> drarolio_list)
		{
			BELLERIA.BLL.Document.IDocument result = null;
			return result;
		}
	}
}
