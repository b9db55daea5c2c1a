using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

using BELLERIA.Constants;
using BELLERIA.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects;


namespace BELLERIA.BLL.Objects.RALDEVIK
{
    /// <summary>
    /// [RU] Класс строки RALDEVIK_INFO
    /// [EN] RALDEVIK_INFO row class
    /// </summary>
    public class RALDEVIK_INFO: Row, IRow, IRowEvents
    
    {
        protected IRow rowtemplate;

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля CreatedDT. 
        /// [EN] F_N_ is key name for field CreatedDT. 
        /// </summary>
        public const string F_N_CreatedDT                       = "CreatedDT";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля CreatedBy. 
        /// [EN] F_N_ is key name for field CreatedBy. 
        /// </summary>
        public const string F_N_CreatedBy                       = "CreatedBy";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля QUAVEVIA_Ref. 
        /// [EN] F_N_ is key name for field QUAVEVIA_Ref. 
        /// </summary>
        public const string F_N_QUAVEVIA_Ref                     = "QUAVEVIA_Ref";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля PrivoNexRef. 
        /// [EN] F_N_ is key name for field PrivoNexRef. 
        /// </summary>
        public const string F_N_PrivoNexRef                = "PrivoNexRef";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля FinishedDT. 
        /// [EN] F_N_ is key name for field FinishedDT. 
        /// </summary>
        public const string F_N_FinishedDT                      = "FinishedDT";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля Year. 
        /// [EN] F_N_ is key name for field Year. 
        /// </summary>
        public const string F_N_Year                            = "Year";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля Quarter. 
        /// [EN] F_N_ is key name for field Quarter. 
        /// </summary>
        public const string F_N_Quarter                         = "Quarter";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля Month. 
        /// [EN] F_N_ is key name for field Month. 
        /// </summary>
        public const string F_N_Month                           = "Month";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля DateOn. 
        /// [EN] F_N_ is key name for field DateOn. 
        /// </summary>
        public const string F_N_DateOn                          = "DateOn";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsYearSummary. 
        /// [EN] F_N_ is key name for field IsYearSummary. 
        /// </summary>
        public const string F_N_IsYearSummary                   = "IsYearSummary";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsDelegated. 
        /// [EN] F_N_ is key name for field IsDelegated. 
        /// </summary>
        public const string F_N_IsDelegated                     = "IsDelegated";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля DelegateApproverDRAROLIO. 
        /// [EN] F_N_ is key name for field DelegateApproverDRAROLIO. 
        /// </summary>
        public const string F_N_DelegateApproverDRAROLIO             = "DelegateApproverDRAROLIO";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsSummary. 
        /// [EN] F_N_ is key name for field IsSummary. 
        /// </summary>
        public const string F_N_IsSummary                       = "IsSummary";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля ReportTypeRef. 
        /// [EN] F_N_ is key name for field ReportTypeRef. 
        /// </summary>
        public const string F_N_ReportTypeRef                   = "ReportTypeRef";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsCalculated. 
        /// [EN] F_N_ is key name for field IsCalculated. 
        /// </summary>
        public const string F_N_IsCalculated                    = "IsCalculated";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля ApproverRef. 
        /// [EN] F_N_ is key name for field ApproverRef. 
        /// </summary>
        public const string F_N_ApproverRef                     = "ApproverRef";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsSigned. 
        /// [EN] F_N_ is key name for field IsSigned. 
        /// </summary>
        public const string F_N_IsSigned                        = "IsSigned";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля ReportType. 
        /// [EN] F_N_ is key name for field ReportType. 
        /// </summary>
        public const string F_N_ReportType                      = "ReportType";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля TagComment. 
        /// [EN] F_N_ is key name for field TagComment. 
        /// </summary>
        public const string F_N_TagComment                      = "TagComment";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля ActiveRules. 
        /// [EN] F_N_ is key name for field ActiveRules. 
        /// </summary>
        public const string F_N_ActiveRules                     = "ActiveRules";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля Code. 
        /// [EN] F_N_ is key name for field Code. 
        /// </summary>
        public const string F_N_Code                            = "Code";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsAllowSubReports. 
        /// [EN] F_N_ is key name for field IsAllowSubReports. 
        /// </summary>
        public const string F_N_IsAllowSubReports               = "IsAllowSubReports";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля IsSubSummary. 
        /// [EN] F_N_ is key name for field IsSubSummary. 
        /// </summary>
        public const string F_N_IsSubSummary                    = "IsSubSummary";

        /// <summary>
        /// [RU] F_N_ - имя ключа для поля WeekNumber. 
        /// [EN] F_N_ is key name for field WeekNumber. 
        /// </summary>
        public const string F_N_WeekNumber                      = "WeekNumber";

        /// <summary>
        /// [RU] FIELD_CreatedDT - имя класса поля "Дата и время создания". 
        /// Коротко: Date and time of creation.
        ///
        /// Описание на [RU]: Дата и время создания.
        /// Описание на [EN]: Date and time of creation.
        ///
        /// 
        /// [EN] FIELD_CreatedDT - is field class name "Дата и время создания". 
        /// Short: Date and time of creation.
        ///
        /// Description in [EN]: Date and time of creation.
        /// Description in [RU]: Дата и время создания.
        /// </summary>
        public FieldDateTime FIELD_CreatedDT
        {
            get { return CreatedDT_; }
        }

        /// <summary>
        /// [RU] CreatedDT_Summary - возвращает строку, в которой храняится отображаемое значение поля "Дата и время создания". 
        /// Коротко: Date and time of creation.
        ///
        /// Описание на [RU]: Дата и время создания.
        /// Описание на [EN]: Date and time of creation.
        ///
        /// 
        /// [EN] CreatedDT_Summary - returns string value of field "Дата и время создания". 
        /// Short: Date and time of creation.
        ///
        /// Description in [EN]: Date and time of creation.
        /// Description in [RU]: Дата и время создания.
        /// </summary>
        public string CreatedDT_Summary
        {
            get { return (CreatedDT_.ViewValue == null) ? string.Empty : CreatedDT_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]CreatedDT - возвращает или задает значение поля.
        /// 
        /// [EN]CreatedDT - gets or sets value of field.
        /// </summary>
        public DateTime CreatedDT
        {
            get { return CreatedDT_.Value; }
            set { CreatedDT_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_CreatedBy - имя класса поля "Создал". 
        /// Коротко: Created by.
        ///
        /// Описание на [RU]: Создал.
        /// Описание на [EN]: Created by.
        ///
        /// 
        /// [EN] FIELD_CreatedBy - is field class name "Создал". 
        /// Short: Created by.
        ///
        /// Description in [EN]: Created by.
        /// Description in [RU]: Создал.
        /// </summary>
        public FieldRow FIELD_CreatedBy
        {
            get { return CreatedBy_; }
        }

        /// <summary>
        /// [RU] CreatedBy_Summary - возвращает строку, в которой храняится отображаемое значение поля "Создал". 
        /// Коротко: Created by.
        ///
        /// Описание на [RU]: Создал.
        /// Описание на [EN]: Created by.
        ///
        /// 
        /// [EN] CreatedBy_Summary - returns string value of field "Создал". 
        /// Short: Created by.
        ///
        /// Description in [EN]: Created by.
        /// Description in [RU]: Создал.
        /// </summary>
        public string CreatedBy_Summary
        {
            get { return (CreatedBy_.ViewValue == null) ? string.Empty : CreatedBy_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]CreatedBy - возвращает или задает значение поля.
        /// 
        /// [EN]CreatedBy - gets or sets value of field.
        /// </summary>
        public IRow CreatedBy
        {
            get { return CreatedBy_.Value; }
            set { CreatedBy_.Value = value; }

        }

        /// <summary>
        /// [RU] FIELD_QUAVEVIA_Ref - имя класса поля "Медицинская организация". 
        /// Коротко: Медицинская организация.
        ///
        /// Описание на [RU]: Медицинская организация.
        /// Описание на [EN]: Медицинская организация.
        ///
        /// 
        /// [EN] FIELD_QUAVEVIA_Ref - is field class name "Медицинская организация". 
        /// Short: Медицинская организация.
        ///
        /// Description in [EN]: Медицинская организация.
        /// Description in [RU]: Медицинская организация.
        /// </summary>
        public GalbeTec FIELD_QUAVEVIA_Ref
        {
            get { return QUAVEVIA_Ref_; }
        }

        /// <summary>
        /// [RU] QUAVEVIA_Ref_Summary - возвращает строку, в которой храняится отображаемое значение поля "Медицинская организация". 
        /// Коротко: Медицинская организация.
        ///
        /// Описание на [RU]: Медицинская организация.
        /// Описание на [EN]: Медицинская организация.
        ///
        /// 
        /// [EN] QUAVEVIA_Ref_Summary - returns string value of field "Медицинская организация". 
        /// Short: Медицинская организация.
        ///
        /// Description in [EN]: Медицинская организация.
        /// Description in [RU]: Медицинская организация.
        /// </summary>
        public string QUAVEVIA_Ref_Summary
        {
            get { return (QUAVEVIA_Ref_.ViewValue == null) ? string.Empty : QUAVEVIA_Ref_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]QUAVEVIA_Ref - возвращает или задает значение поля.
        /// 
        /// [EN]QUAVEVIA_Ref - gets or sets value of field.
        /// </summary>
        public IDocument QUAVEVIA_Ref
        {
            get { return QUAVEVIA_Ref_.Value; }
            set { QUAVEVIA_Ref_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_PrivoNexRef - имя класса поля "Отчет (шаблон)". 
        /// Коротко: Отчет (шаблон).
        ///
        /// Описание на [RU]: Отчет (шаблон).
        /// Описание на [EN]: Отчет (шаблон).
        ///
        /// 
        /// [EN] FIELD_PrivoNexRef - is field class name "Отчет (шаблон)". 
        /// Short: Отчет (шаблон).
        ///
        /// Description in [EN]: Отчет (шаблон).
        /// Description in [RU]: Отчет (шаблон).
        /// </summary>
        public GalbeTec FIELD_PrivoNexRef
        {
            get { return PrivoNexRef_; }
        }

        /// <summary>
        /// [RU] PrivoNexRef_Summary - возвращает строку, в которой храняится отображаемое значение поля "Отчет (шаблон)". 
        /// Коротко: Отчет (шаблон).
        ///
        /// Описание на [RU]: Отчет (шаблон).
        /// Описание на [EN]: Отчет (шаблон).
        ///
        /// 
        /// [EN] PrivoNexRef_Summary - returns string value of field "Отчет (шаблон)". 
        /// Short: Отчет (шаблон).
        ///
        /// Description in [EN]: Отчет (шаблон).
        /// Description in [RU]: Отчет (шаблон).
        /// </summary>
        public string PrivoNexRef_Summary
        {
            get { return (PrivoNexRef_.ViewValue == null) ? string.Empty : PrivoNexRef_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]PrivoNexRef - возвращает или задает значение поля.
        /// 
        /// [EN]PrivoNexRef - gets or sets value of field.
        /// </summary>
        public IDocument PrivoNexRef
        {
            get { return PrivoNexRef_.Value; }
            set { PrivoNexRef_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_FinishedDT - имя класса поля "Дата и время завершения". 
        /// Коротко: Date and time of finish.
        ///
        /// Описание на [RU]: Дата и время завершения.
        /// Описание на [EN]: Date and time of finish.
        ///
        /// 
        /// [EN] FIELD_FinishedDT - is field class name "Дата и время завершения". 
        /// Short: Date and time of finish.
        ///
        /// Description in [EN]: Date and time of finish.
        /// Description in [RU]: Дата и время завершения.
        /// </summary>
        public FieldDateTime FIELD_FinishedDT
        {
            get { return FinishedDT_; }
        }

        /// <summary>
        /// [RU] FinishedDT_Summary - возвращает строку, в которой храняится отображаемое значение поля "Дата и время завершения". 
        /// Коротко: Date and time of finish.
        ///
        /// Описание на [RU]: Дата и время завершения.
        /// Описание на [EN]: Date and time of finish.
        ///
        /// 
        /// [EN] FinishedDT_Summary - returns string value of field "Дата и время завершения". 
        /// Short: Date and time of finish.
        ///
        /// Description in [EN]: Date and time of finish.
        /// Description in [RU]: Дата и время завершения.
        /// </summary>
        public string FinishedDT_Summary
        {
            get { return (FinishedDT_.ViewValue == null) ? string.Empty : FinishedDT_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]FinishedDT - возвращает или задает значение поля.
        /// 
        /// [EN]FinishedDT - gets or sets value of field.
        /// </summary>
        public DateTime FinishedDT
        {
            get { return FinishedDT_.Value; }
            set { FinishedDT_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_Year - имя класса поля "Год". 
        /// Коротко: Год.
        ///
        /// Описание на [RU]: Год.
        /// Описание на [EN]: Год.
        ///
        /// 
        /// [EN] FIELD_Year - is field class name "Год". 
        /// Short: Год.
        ///
        /// Description in [EN]: Год.
        /// Description in [RU]: Год.
        /// </summary>
        public FieldInterval FIELD_Year
        {
            get { return Year_; }
        }

        /// <summary>
        /// [RU] Year_Summary - возвращает строку, в которой храняится отображаемое значение поля "Год". 
        /// Коротко: Год.
        ///
        /// Описание на [RU]: Год.
        /// Описание на [EN]: Год.
        ///
        /// 
        /// [EN] Year_Summary - returns string value of field "Год". 
        /// Short: Год.
        ///
        /// Description in [EN]: Год.
        /// Description in [RU]: Год.
        /// </summary>
        public string Year_Summary
        {
            get { return (Year_.ViewValue == null) ? string.Empty : Year_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]Year - возвращает или задает значение поля.
        /// 
        /// [EN]Year - gets or sets value of field.
        /// </summary>
        public int Year
        {
            // Year_ is declared as FieldInterval but is read and written through a FieldInt cast.
            // Its type must stay compatible with FieldInt.
            get { return ((FieldInt)Year_).Value; }
            set
            {
                // Values outside -9999..9999 are dropped without any error and the previous year
                // stays in place. For example, setting 10000 leaves the old value.
                if (-9999 <= value && value <= 9999)
                    ((FieldInt)Year_).Value = value;
            }
        }

        /// <summary>
        /// [RU] FIELD_Quarter - имя класса поля "Квартал". 
        /// Коротко: Квартал.
        ///
        /// Описание на [RU]: Квартал.
        /// Описание на [EN]: Квартал.
        ///
        /// 
        /// [EN] FIELD_Quarter - is field class name "Квартал". 
        /// Short: Квартал.
        ///
        /// Description in [EN]: Квартал.
        /// Description in [RU]: Квартал.
        /// </summary>
        public FieldEnum FIELD_Quarter
        {
            get { return Quarter_; }
        }

        /// <summary>
        /// [RU] Quarter_Summary - возвращает строку, в которой храняится отображаемое значение поля "Квартал". 
        /// Коротко: Квартал.
        ///
        /// Описание на [RU]: Квартал.
        /// Описание на [EN]: Квартал.
        ///
        /// 
        /// [EN] Quarter_Summary - returns string value of field "Квартал". 
        /// Short: Квартал.
        ///
        /// Description in [EN]: Квартал.
        /// Description in [RU]: Квартал.
        /// </summary>
        public string Quarter_Summary
        {
            get { return (Quarter_.ViewValue == null) ? string.Empty : Quarter_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]Quarter - возвращает или задает значение поля.
        /// 
        /// [EN]Quarter - gets or sets value of field.
        /// </summary>
        public enumQuarter Quarter
        {
            get { return (enumQuarter)Quarter_.Value; }
            set { Quarter_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_Month - имя класса поля "Месяц". 
        /// Коротко: Месяц.
        ///
        /// Описание на [RU]: Месяц.
        /// Описание на [EN]: Месяц.
        ///
        /// 
        /// [EN] FIELD_Month - is field class name "Месяц". 
        /// Short: Месяц.
        ///
        /// Description in [EN]: Месяц.
        /// Description in [RU]: Месяц.
        /// </summary>
        public FieldEnum FIELD_Month
        {
            get { return Month_; }
        }

        /// <summary>
        /// [RU] Month_Summary - возвращает строку, в которой храняится отображаемое значение поля "Месяц". 
        /// Коротко: Месяц.
        ///
        /// Описание на [RU]: Месяц.
        /// Описание на [EN]: Месяц.
        ///
        /// 
        /// [EN] Month_Summary - returns string value of field "Месяц". 
        /// Short: Месяц.
        ///
        /// Description in [EN]: Месяц.
        /// Description in [RU]: Месяц.
        /// </summary>
        public string Month_Summary
        {
            get { return (Month_.ViewValue == null) ? string.Empty : Month_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]Month - возвращает или задает значение поля.
        /// 
        /// [EN]Month - gets or sets value of field.
        /// </summary>
        public enumMonths Month
        {
            get { return (enumMonths)Month_.Value; }
            set { Month_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_DateOn - имя класса поля "Дата отчетности". 
        /// Коротко: Дата отчетности.
        ///
        /// Описание на [RU]: Дата отчетности.
        /// Описание на [EN]: Дата отчетности.
        ///
        /// 
        /// [EN] FIELD_DateOn - is field class name "Дата отчетности". 
        /// Short: Дата отчетности.
        ///
        /// Description in [EN]: Дата отчетности.
        /// Description in [RU]: Дата отчетности.
        /// </summary>
        public FieldDate FIELD_DateOn
        {
            get { return DateOn_; }
        }

        /// <summary>
        /// [RU] DateOn_Summary - возвращает строку, в которой храняится отображаемое значение поля "Дата отчетности". 
        /// Коротко: Дата отчетности.
        ///
        /// Описание на [RU]: Дата отчетности.
        /// Описание на [EN]: Дата отчетности.
        ///
        /// 
        /// [EN] DateOn_Summary - returns string value of field "Дата отчетности". 
        /// Short: Дата отчетности.
        ///
        /// Description in [EN]: Дата отчетности.
        /// Description in [RU]: Дата отчетности.
        /// </summary>
        public string DateOn_Summary
        {
            get { return (DateOn_.ViewValue == null) ? string.Empty : DateOn_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]DateOn - возвращает или задает значение поля.
        /// 
        /// [EN]DateOn - gets or sets value of field.
        /// </summary>
        public DateTime DateOn
        {
            get { return ((FieldDateTime)DateOn_).Value; }
            // Only the date part is kept. For example, 2023-05-04 17:30 is stored as 2023-05-04
            // 00:00.
            set { ((FieldDateTime)DateOn_).Value = new DateTime(value.Year, value.Month, value.Day); }
        }

        /// <summary>
        /// [RU] FIELD_IsYearSummary - имя класса поля "Годовой сводный отчет". 
        /// Коротко: Годовой сводный отчет.
        ///
        /// Описание на [RU]: Годовой сводный отчет.
        /// Описание на [EN]: Годовой сводный отчет.
        ///
        /// 
        /// [EN] FIELD_IsYearSummary - is field class name "Годовой сводный отчет". 
        /// Short: Годовой сводный отчет.
        ///
        /// Description in [EN]: Годовой сводный отчет.
        /// Description in [RU]: Годовой сводный отчет.
        /// </summary>
        public FieldEnum FIELD_IsYearSummary
        {
            get { return IsYearSummary_; }
        }

        /// <summary>
        /// [RU] IsYearSummary_Summary - возвращает строку, в которой храняится отображаемое значение поля "Годовой сводный отчет". 
        /// Коротко: Годовой сводный отчет.
        ///
        /// Описание на [RU]: Годовой сводный отчет.
        /// Описание на [EN]: Годовой сводный отчет.
        ///
        /// 
        /// [EN] IsYearSummary_Summary - returns string value of field "Годовой сводный отчет". 
        /// Short: Годовой сводный отчет.
        ///
        /// Description in [EN]: Годовой сводный отчет.
        /// Description in [RU]: Годовой сводный отчет.
        /// </summary>
        public string IsYearSummary_Summary
        {
            get { return (IsYearSummary_.ViewValue == null) ? string.Empty : IsYearSummary_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsYearSummary - возвращает или задает значение поля.
        /// 
        /// [EN]IsYearSummary - gets or sets value of field.
        /// </summary>
        public enumBoolean IsYearSummary
        {
            get { return (enumBoolean)IsYearSummary_.Value; }
            set { IsYearSummary_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_IsDelegated - имя класса поля "Для подведомственного учреждения". 
        /// Коротко: Для подведомственного учреждения.
        ///
        /// Описание на [RU]: Для подведомственного учреждения.
        /// Описание на [EN]: Для подведомственного учреждения.
        ///
        /// 
        /// [EN] FIELD_IsDelegated - is field class name "Для подведомственного учреждения". 
        /// Short: Для подведомственного учреждения.
        ///
        /// Description in [EN]: Для подведомственного учреждения.
        /// Description in [RU]: Для подведомственного учреждения.
        /// </summary>
        public FieldEnum FIELD_IsDelegated
        {
            get { return IsDelegated_; }
        }

        /// <summary>
        /// [RU] IsDelegated_Summary - возвращает строку, в которой храняится отображаемое значение поля "Для подведомственного учреждения". 
        /// Коротко: Для подведомственного учреждения.
        ///
        /// Описание на [RU]: Для подведомственного учреждения.
        /// Описание на [EN]: Для подведомственного учреждения.
        ///
        /// 
        /// [EN] IsDelegated_Summary - returns string value of field "Для подведомственного учреждения". 
        /// Short: Для подведомственного учреждения.
        ///
        /// Description in [EN]: Для подведомственного учреждения.
        /// Description in [RU]: Для подведомственного учреждения.
        /// </summary>
        public string IsDelegated_Summary
        {
            get { return (IsDelegated_.ViewValue == null) ? string.Empty : IsDelegated_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsDelegated - возвращает или задает значение поля.
        /// 
        /// [EN]IsDelegated - gets or sets value of field.
        /// </summary>
        public enumBoolean IsDelegated
        {
            get { return (enumBoolean)IsDelegated_.Value; }
            set { IsDelegated_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_DelegateApproverDRAROLIO - имя класса поля "Утверждающая организация". 
        /// Коротко: Утверждающая организация.
        ///
        /// Описание на [RU]: Утверждающая организация.
        /// Описание на [EN]: Утверждающая организация.
        ///
        /// 
        /// [EN] FIELD_DelegateApproverDRAROLIO - is field class name "Утверждающая организация". 
        /// Short: Утверждающая организация.
        ///
        /// Description in [EN]: Утверждающая организация.
        /// Description in [RU]: Утверждающая организация.
        /// </summary>
        public GalbeTec FIELD_DelegateApproverDRAROLIO
        {
            get { return DelegateApproverDRAROLIO_; }
        }

        /// <summary>
        /// [RU] DelegateApproverDRAROLIO_Summary - возвращает строку, в которой храняится отображаемое значение поля "Утверждающая организация". 
        /// Коротко: Утверждающая организация.
        ///
        /// Описание на [RU]: Утверждающая организация.
        /// Описание на [EN]: Утверждающая организация.
        ///
        /// 
        /// [EN] DelegateApproverDRAROLIO_Summary - returns string value of field "Утверждающая организация". 
        /// Short: Утверждающая организация.
        ///
        /// Description in [EN]: Утверждающая организация.
        /// Description in [RU]: Утверждающая организация.
        /// </summary>
        public string DelegateApproverDRAROLIO_Summary
        {
            get { return (DelegateApproverDRAROLIO_.ViewValue == null) ? string.Empty : DelegateApproverDRAROLIO_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]DelegateApproverDRAROLIO - возвращает или задает значение поля.
        /// 
        /// [EN]DelegateApproverDRAROLIO - gets or sets value of field.
        /// </summary>
        public IDocument DelegateApproverDRAROLIO
        {
            get { return DelegateApproverDRAROLIO_.Value; }
            set { DelegateApproverDRAROLIO_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_IsSummary - имя класса поля "Сводный отчет". 
        /// Коротко: Сводный отчет.
        ///
        /// Описание на [RU]: Сводный отчет.
        /// Описание на [EN]: Сводный отчет.
        ///
        /// 
        /// [EN] FIELD_IsSummary - is field class name "Сводный отчет". 
        /// Short: Сводный отчет.
        ///
        /// Description in [EN]: Сводный отчет.
        /// Description in [RU]: Сводный отчет.
        /// </summary>
        public FieldEnum FIELD_IsSummary
        {
            get { return IsSummary_; }
        }

        /// <summary>
        /// [RU] IsSummary_Summary - возвращает строку, в которой храняится отображаемое значение поля "Сводный отчет". 
        /// Коротко: Сводный отчет.
        ///
        /// Описание на [RU]: Сводный отчет.
        /// Описание на [EN]: Сводный отчет.
        ///
        /// 
        /// [EN] IsSummary_Summary - returns string value of field "Сводный отчет". 
        /// Short: Сводный отчет.
        ///
        /// Description in [EN]: Сводный отчет.
        /// Description in [RU]: Сводный отчет.
        /// </summary>
        public string IsSummary_Summary
        {
            get { return (IsSummary_.ViewValue == null) ? string.Empty : IsSummary_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsSummary - возвращает или задает значение поля.
        /// 
        /// [EN]IsSummary - gets or sets value of field.
        /// </summary>
        public enumBoolean IsSummary
        {
            get { return (enumBoolean)IsSummary_.Value; }
            set { IsSummary_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_ReportTypeRef - имя класса поля "Тип отчета". 
        /// Коротко: Тип отчета.
        ///
        /// Описание на [RU]: Тип отчета.
        /// Описание на [EN]: Тип отчета.
        ///
        /// 
        /// [EN] FIELD_ReportTypeRef - is field class name "Тип отчета". 
        /// Short: Тип отчета.
        ///
        /// Description in [EN]: Тип отчета.
        /// Description in [RU]: Тип отчета.
        /// </summary>
        public FieldRow FIELD_ReportTypeRef
        {
            get { return ReportTypeRef_; }
        }

        /// <summary>
        /// [RU] ReportTypeRef_Summary - возвращает строку, в которой храняится отображаемое значение поля "Тип отчета". 
        /// Коротко: Тип отчета.
        ///
        /// Описание на [RU]: Тип отчета.
        /// Описание на [EN]: Тип отчета.
        ///
        /// 
        /// [EN] ReportTypeRef_Summary - returns string value of field "Тип отчета". 
        /// Short: Тип отчета.
        ///
        /// Description in [EN]: Тип отчета.
        /// Description in [RU]: Тип отчета.
        /// </summary>
        public string ReportTypeRef_Summary
        {
            get { return (ReportTypeRef_.ViewValue == null) ? string.Empty : ReportTypeRef_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]ReportTypeRef - возвращает или задает значение поля.
        /// 
        /// [EN]ReportTypeRef - gets or sets value of field.
        /// </summary>
        public IRow ReportTypeRef
        {
            get { return ReportTypeRef_.Value; }
            set { ReportTypeRef_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_IsCalculated - имя класса поля "Расчетная форма". 
        /// Коротко: Расчетная форма.
        ///
        /// Описание на [RU]: Расчетная форма.
        /// Описание на [EN]: Расчетная форма.
        ///
        /// 
        /// [EN] FIELD_IsCalculated - is field class name "Расчетная форма". 
        /// Short: Расчетная форма.
        ///
        /// Description in [EN]: Расчетная форма.
        /// Description in [RU]: Расчетная форма.
        /// </summary>
        public FieldEnum FIELD_IsCalculated
        {
            get { return IsCalculated_; }
        }

        /// <summary>
        /// [RU] IsCalculated_Summary - возвращает строку, в которой храняится отображаемое значение поля "Расчетная форма". 
        /// Коротко: Расчетная форма.
        ///
        /// Описание на [RU]: Расчетная форма.
        /// Описание на [EN]: Расчетная форма.
        ///
        /// 
        /// [EN] IsCalculated_Summary - returns string value of field "Расчетная форма". 
        /// Short: Расчетная форма.
        ///
        /// Description in [EN]: Расчетная форма.
        /// Description in [RU]: Расчетная форма.
        /// </summary>
        public string IsCalculated_Summary
        {
            get { return (IsCalculated_.ViewValue == null) ? string.Empty : IsCalculated_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsCalculated - возвращает или задает значение поля.
        /// 
        /// [EN]IsCalculated - gets or sets value of field.
        /// </summary>
        public enumBoolean IsCalculated
        {
            get { return (enumBoolean)IsCalculated_.Value; }
            set { IsCalculated_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_ApproverRef - имя класса поля "Текущее утверждение". 
        /// Коротко: Текущее утверждение.
        ///
        /// Описание на [RU]: Текущее утверждение.
        /// Описание на [EN]: Текущее утверждение.
        ///
        /// 
        /// [EN] FIELD_ApproverRef - is field class name "Текущее утверждение". 
        /// Short: Текущее утверждение.
        ///
        /// Description in [EN]: Текущее утверждение.
        /// Description in [RU]: Текущее утверждение.
        /// </summary>
        public FieldRow FIELD_ApproverRef
        {
            get { return ApproverRef_; }
        }

        /// <summary>
        /// [RU] ApproverRef_Summary - возвращает строку, в которой храняится отображаемое значение поля "Текущее утверждение". 
        /// Коротко: Текущее утверждение.
        ///
        /// Описание на [RU]: Текущее утверждение.
        /// Описание на [EN]: Текущее утверждение.
        ///
        /// 
        /// [EN] ApproverRef_Summary - returns string value of field "Текущее утверждение". 
        /// Short: Текущее утверждение.
        ///
        /// Description in [EN]: Текущее утверждение.
        /// Description in [RU]: Текущее утверждение.
        /// </summary>
        public string ApproverRef_Summary
        {
            get { return (ApproverRef_.ViewValue == null) ? string.Empty : ApproverRef_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]ApproverRef - возвращает или задает значение поля.
        /// 
        /// [EN]ApproverRef - gets or sets value of field.
        /// </summary>
        public IRow ApproverRef
        {
            get { return ApproverRef_.Value; }
            set { ApproverRef_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_IsSigned - имя класса поля "Подписан". 
        /// Коротко: Подписан.
        ///
        /// Описание на [RU]: Подписан.
        /// Описание на [EN]: Подписан.
        ///
        /// 
        /// [EN] FIELD_IsSigned - is field class name "Подписан". 
        /// Short: Подписан.
        ///
        /// Description in [EN]: Подписан.
        /// Description in [RU]: Подписан.
        /// </summary>
        public FieldEnum FIELD_IsSigned
        {
            get { return IsSigned_; }
        }

        /// <summary>
        /// [RU] IsSigned_Summary - возвращает строку, в которой храняится отображаемое значение поля "Подписан". 
        /// Коротко: Подписан.
        ///
        /// Описание на [RU]: Подписан.
        /// Описание на [EN]: Подписан.
        ///
        /// 
        /// [EN] IsSigned_Summary - returns string value of field "Подписан". 
        /// Short: Подписан.
        ///
        /// Description in [EN]: Подписан.
        /// Description in [RU]: Подписан.
        /// </summary>
        public string IsSigned_Summary
        {
            get { return (IsSigned_.ViewValue == null) ? string.Empty : IsSigned_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsSigned - возвращает или задает значение поля.
        /// 
        /// [EN]IsSigned - gets or sets value of field.
        /// </summary>
        public enumBoolean IsSigned
        {
            get { return (enumBoolean)IsSigned_.Value; }
            set { IsSigned_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_ReportType - имя класса поля "Тип периода отчетности". 
        /// Коротко: Тип периода отчетности.
        ///
        /// Описание на [RU]: Тип периода отчетности.
        /// Описание на [EN]: Тип периода отчетности.
        ///
        /// 
        /// [EN] FIELD_ReportType - is field class name "Тип периода отчетности". 
        /// Short: Тип периода отчетности.
        ///
        /// Description in [EN]: Тип периода отчетности.
        /// Description in [RU]: Тип периода отчетности.
        /// </summary>
        public FieldEnum FIELD_ReportType
        {
            get { return ReportType_; }
        }

        /// <summary>
        /// [RU] ReportType_Summary - возвращает строку, в которой храняится отображаемое значение поля "Тип периода отчетности". 
        /// Коротко: Тип периода отчетности.
        ///
        /// Описание на [RU]: Тип периода отчетности.
        /// Описание на [EN]: Тип периода отчетности.
        ///
        /// 
        /// [EN] ReportType_Summary - returns string value of field "Тип периода отчетности". 
        /// Short: Тип периода отчетности.
        ///
        /// Description in [EN]: Тип периода отчетности.
        /// Description in [RU]: Тип периода отчетности.
        /// </summary>
        public string ReportType_Summary
        {
            get { return (ReportType_.ViewValue == null) ? string.Empty : ReportType_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]ReportType - возвращает или задает значение поля.
        /// 
        /// [EN]ReportType - gets or sets value of field.
        /// </summary>
        public enumRaldeVikInterval ReportType
        {
            get { return (enumRaldeVikInterval)ReportType_.Value; }
            set { ReportType_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_TagComment - имя класса поля "Примечание". 
        /// Коротко: Примечание.
        ///
        /// Описание на [RU]: Примечание.
        /// Описание на [EN]: Примечание.
        ///
        /// 
        /// [EN] FIELD_TagComment - is field class name "Примечание". 
        /// Short: Примечание.
        ///
        /// Description in [EN]: Примечание.
        /// Description in [RU]: Примечание.
        /// </summary>
        public FieldString FIELD_TagComment
        {
            get { return TagComment_; }
        }

        /// <summary>
        /// [RU] TagComment_Summary - возвращает строку, в которой храняится отображаемое значение поля "Примечание". 
        /// Коротко: Примечание.
        ///
        /// Описание на [RU]: Примечание.
        /// Описание на [EN]: Примечание.
        ///
        /// 
        /// [EN] TagComment_Summary - returns string value of field "Примечание". 
        /// Short: Примечание.
        ///
        /// Description in [EN]: Примечание.
        /// Description in [RU]: Примечание.
        /// </summary>
        public string TagComment_Summary
        {
            get { return (TagComment_.ViewValue == null) ? string.Empty : TagComment_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]TagComment - возвращает или задает значение поля.
        /// 
        /// [EN]TagComment - gets or sets value of field.
        /// </summary>
        public string TagComment
        {
            get { return TagComment_.Value; }
            set
            {
                // Null, empty and whitespace values are stored unchanged and are not trimmed.
                // Longer text is cut to 250 characters to match MaxLength. For example, 300
                // characters become the first 250.
                if (string.IsNullOrWhiteSpace(value))
                {
                    TagComment_.Value = value;
                }
                else
                {
                    TagComment_.Value = (value.Length > 250) ? (value.Substring(0, 250)) : value;
                }

            }
        }

        /// <summary>
        /// [RU] FIELD_ActiveRules - имя класса поля "Активные правила". 
        /// Коротко: Активные правила.
        ///
        /// Описание на [RU]: Активные правила.
        /// Описание на [EN]: Активные правила.
        ///
        /// 
        /// [EN] FIELD_ActiveRules - is field class name "Активные правила". 
        /// Short: Активные правила.
        ///
        /// Description in [EN]: Активные правила.
        /// Description in [RU]: Активные правила.
        /// </summary>
        public GalbeTec FIELD_ActiveRules
        {
            get { return ActiveRules_; }
        }

        /// <summary>
        /// [RU] ActiveRules_Summary - возвращает строку, в которой храняится отображаемое значение поля "Активные правила". 
        /// Коротко: Активные правила.
        ///
        /// Описание на [RU]: Активные правила.
        /// Описание на [EN]: Активные правила.
        ///
        /// 
        /// [EN] ActiveRules_Summary - returns string value of field "Активные правила". 
        /// Short: Активные правила.
        ///
        /// Description in [EN]: Активные правила.
        /// Description in [RU]: Активные правила.
        /// </summary>
        public string ActiveRules_Summary
        {
            get { return (ActiveRules_.ViewValue == null) ? string.Empty : ActiveRules_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]ActiveRules - возвращает или задает значение поля.
        /// 
        /// [EN]ActiveRules - gets or sets value of field.
        /// </summary>
        public IDocument ActiveRules
        {
            get { return ActiveRules_.Value; }
            set { ActiveRules_.Value = value; }
        }

        /// <summary>
        /// [RU] FIELD_Code - имя класса поля "Код отчета". 
        /// Коротко: Код отчета.
        ///
        /// Описание на [RU]: Код отчета.
        /// Описание на [EN]: Код отчета.
        ///
        /// 
        /// [EN] FIELD_Code - is field class name "Код отчета". 
        /// Short: Код отчета.
        ///
        /// Description in [EN]: Код отчета.
        /// Description in [RU]: Код отчета.
        /// </summary>
        public FieldString FIELD_Code
        {
            get { return Code_; }
        }

        /// <summary>
        /// [RU] Code_Summary - возвращает строку, в которой храняится отображаемое значение поля "Код отчета". 
        /// Коротко: Код отчета.
        ///
        /// Описание на [RU]: Код отчета.
        /// Описание на [EN]: Код отчета.
        ///
        /// 
        /// [EN] Code_Summary - returns string value of field "Код отчета". 
        /// Short: Код отчета.
        ///
        /// Description in [EN]: Код отчета.
        /// Description in [RU]: Код отчета.
        /// </summary>
        public string Code_Summary
        {
            get { return (Code_.ViewValue == null) ? string.Empty : Code_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]Code - возвращает или задает значение поля.
        /// 
        /// [EN]Code - gets or sets value of field.
        /// </summary>
        public string Code
        {
            get { return Code_.Value; }
            set
            {
                // The same rule as for TagComment: blank values are stored as given, and other
                // values are cut to the 250 characters allowed by MaxLength.
                if (string.IsNullOrWhiteSpace(value))
                {
                    Code_.Value = value;
                }
                else
                {
                    Code_.Value = (value.Length > 250) ? (value.Substring(0, 250)) : value;
                }

            }
        }

        /// <summary>
        /// [RU] FIELD_IsAllowSubReports - имя класса поля "Может использоваться для подведомственного учреждения". 
        /// Коротко: Может использоваться для подведомственного учреждения.
        ///
        /// Описание на [RU]: Может использоваться для подведомственного учреждения.
        /// Описание на [EN]: Может использоваться для подведомственного учреждения.
        ///
        /// 
        /// [EN] FIELD_IsAllowSubReports - is field class name "Может использоваться для подведомственного учреждения". 
        /// Short: Может использоваться для подведомственного учреждения.
        ///
        /// Description in [EN]: Может использоваться для подведомственного учреждения.
        /// Description in [RU]: Может использоваться для подведомственного учреждения.
        /// </summary>
        public FieldEnum FIELD_IsAllowSubReports
        {
            get { return IsAllowSubReports_; }
        }

        /// <summary>
        /// [RU] IsAllowSubReports_Summary - возвращает строку, в которой храняится отображаемое значение поля "Может использоваться для подведомственного учреждения". 
        /// Коротко: Может использоваться для подведомственного учреждения.
        ///
        /// Описание на [RU]: Может использоваться для подведомственного учреждения.
        /// Описание на [EN]: Может использоваться для подведомственного учреждения.
        ///
        /// 
        /// [EN] IsAllowSubReports_Summary - returns string value of field "Может использоваться для подведомственного учреждения". 
        /// Short: Может использоваться для подведомственного учреждения.
        ///
        /// Description in [EN]: Может использоваться для подведомственного учреждения.
        /// Description in [RU]: Может использоваться для подведомственного учреждения.
        /// </summary>
        public string IsAllowSubReports_Summary
        {
            get { return (IsAllowSubReports_.ViewValue == null) ? string.Empty : IsAllowSubReports_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsAllowSubReports - возвращает или задает значение поля.
        /// 
        /// [EN]IsAllowSubReports - gets or sets value of field.
        /// </summary>
        public enumBoolean IsAllowSubReports
        {
            get { return (enumBoolean)IsAllowSubReports_.Value; }
            set { IsAllowSubReports_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_IsSubSummary - имя класса поля "Является сборным с подведомственных". 
        /// Коротко: Является сборным с подведомственных.
        ///
        /// Описание на [RU]: Является сборным с подведомственных.
        /// Описание на [EN]: Является сборным с подведомственных.
        ///
        /// 
        /// [EN] FIELD_IsSubSummary - is field class name "Является сборным с подведомственных". 
        /// Short: Является сборным с подведомственных.
        ///
        /// Description in [EN]: Является сборным с подведомственных.
        /// Description in [RU]: Является сборным с подведомственных.
        /// </summary>
        public FieldEnum FIELD_IsSubSummary
        {
            get { return IsSubSummary_; }
        }

        /// <summary>
        /// [RU] IsSubSummary_Summary - возвращает строку, в которой храняится отображаемое значение поля "Является сборным с подведомственных". 
        /// Коротко: Является сборным с подведомственных.
        ///
        /// Описание на [RU]: Является сборным с подведомственных.
        /// Описание на [EN]: Является сборным с подведомственных.
        ///
        /// 
        /// [EN] IsSubSummary_Summary - returns string value of field "Является сборным с подведомственных". 
        /// Short: Является сборным с подведомственных.
        ///
        /// Description in [EN]: Является сборным с подведомственных.
        /// Description in [RU]: Является сборным с подведомственных.
        /// </summary>
        public string IsSubSummary_Summary
        {
            get { return (IsSubSummary_.ViewValue == null) ? string.Empty : IsSubSummary_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]IsSubSummary - возвращает или задает значение поля.
        /// 
        /// [EN]IsSubSummary - gets or sets value of field.
        /// </summary>
        public enumBoolean IsSubSummary
        {
            get { return (enumBoolean)IsSubSummary_.Value; }
            set { IsSubSummary_.Value = (int)value; }
        }

        /// <summary>
        /// [RU] FIELD_WeekNumber - имя класса поля "№ недели". 
        /// Коротко: № недели.
        ///
        /// Описание на [RU]: № недели.
        /// Описание на [EN]: № недели.
        ///
        /// 
        /// [EN] FIELD_WeekNumber - is field class name "№ недели". 
        /// Short: № недели.
        ///
        /// Description in [EN]: № недели.
        /// Description in [RU]: № недели.
        /// </summary>
        public FieldInt FIELD_WeekNumber
        {
            get { return WeekNumber_; }
        }

        /// <summary>
        /// [RU] WeekNumber_Summary - возвращает строку, в которой храняится отображаемое значение поля "№ недели". 
        /// Коротко: № недели.
        ///
        /// Описание на [RU]: № недели.
        /// Описание на [EN]: № недели.
        ///
        /// 
        /// [EN] WeekNumber_Summary - returns string value of field "№ недели". 
        /// Short: № недели.
        ///
        /// Description in [EN]: № недели.
        /// Description in [RU]: № недели.
        /// </summary>
        public string WeekNumber_Summary
        {
            get { return (WeekNumber_.ViewValue == null) ? string.Empty : WeekNumber_.ViewValue.ToString(); }
        }

        /// <summary>
        /// [RU]WeekNumber - возвращает или задает значение поля.
        /// 
        /// [EN]WeekNumber - gets or sets value of field.
        /// </summary>
        public int WeekNumber
        {
            get { return WeekNumber_.Value; }
            set { WeekNumber_.Value = value; }
        }

        private FieldDateTime CreatedDT_ = null;
        private FieldRow CreatedBy_ = null;
        private GalbeTec QUAVEVIA_Ref_ = null;
        private GalbeTec PrivoNexRef_ = null;
        private FieldDateTime FinishedDT_ = null;
        private FieldInterval Year_ = null;
        private FieldEnum Quarter_ = null;
        private FieldEnum Month_ = null;
        private FieldDate DateOn_ = null;
        private FieldEnum IsYearSummary_ = null;
        private FieldEnum IsDelegated_ = null;
        private GalbeTec DelegateApproverDRAROLIO_ = null;
        private FieldEnum IsSummary_ = null;
        private FieldRow ReportTypeRef_ = null;
        private FieldEnum IsCalculated_ = null;
        private FieldRow ApproverRef_ = null;
        private FieldEnum IsSigned_ = null;
        private FieldEnum ReportType_ = null;
        private FieldString TagComment_ = null;
        private GalbeTec ActiveRules_ = null;
        private FieldString Code_ = null;
        private FieldEnum IsAllowSubReports_ = null;
        private FieldEnum IsSubSummary_ = null;
        private FieldInt WeekNumber_ = null;
        
        /// <summary>
        /// [RU]Конструктор.
        /// </summary>
        public RALDEVIK_INFO(IRowCollection parent, IRow parentRow, Guid IDnew): base(parent, parentRow)
                
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    // Only this constructor marks the row as new. The other constructors leave
                    // isNew at its base value, for rows built over existing data or for templates.
                    isNew = true;
                    
                    // ID is written after initRow, under onload, so that assigning the new key
                    // counts as loading and not as an edit. If initRow ran after this, the ID set
                    // here would be lost.
                    initRow(parent, parentRow);
                    onload = true;
                    base.FieldByName("ID").FieldValue = IDnew;
                    onload = false;

                    AfterConstructor_ManualCode();
                }
        
        /// <summary>
        /// [RU]Конструктор.
        /// </summary>
        public RALDEVIK_INFO(IRowCollection parent, IRow parentRow): base(parent, parentRow)
                
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    initRow(parent, parentRow);

                    AfterConstructor_ManualCode();
                }

        /// <summary>
        /// [RU]Конструктор.
        /// </summary>
        public RALDEVIK_INFO(IRowCollection parent, IRow parentRow, IRow parentTreeRow): base(parent, parentRow, parentTreeRow)
                
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    initRow(parent, parentRow);

                    AfterConstructor_ManualCode();
                }
        
        
        /// <summary>
        /// [RU]Конструктор.
        /// </summary>
        public RALDEVIK_INFO(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template): base(document, parent, parentRow, parentTreeRow, template)
                
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    initRow(parent, parentRow);

                    AfterConstructor_ManualCode();
                }
        
        
        /// <summary>
        /// [RU]Конструктор.
        /// </summary>
        public RALDEVIK_INFO(IDocument document, IRowCollection parent, IRow parentRow, Boolean template): base(document, parent, parentRow, template)
                
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    initRow(parent, parentRow);

                    AfterConstructor_ManualCode();
                }
        
        /// <summary>
        /// [RU] Конструктор
        /// [EN] Class constructor
        /// </summary>
        public RALDEVIK_INFO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, String typeName): base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    initRow(parent, parentRow);

                    AfterConstructor_ManualCode();
                }
        
        /// <summary>
        /// [RU] Конструктор
        /// [EN] Class constructor
        /// </summary>
        public RALDEVIK_INFO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, Boolean template, String typeName): base(manager, document, parent, parentRow, template, typeName)
                {
                    BeforeConstructor_ManualCode();
                    
                    typeName_ = "RALDEVIK_INFO";
                    documentTypeName_ = "RALDEVIK";
                    
                    initRow(parent, parentRow);

                    AfterConstructor_ManualCode();
                }
        
        

        /// <summary>
        /// [RU] Инициализирует поля строки
        /// [EN] Initializes row fields
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            
            
            
            rowDataType_ = RowDataType.Row;
            current_caption_ = SystemUtils.StringFromBase64String("0JzQtdC00LjQutC+LdGN0LrQvtC90L7QvNC40YfQtdGB0LrQuNC5INC+0YLRh9GR0YI=");
            
            

            // The row template is looked up only when the row belongs to a document and is not a
            // template itself. Otherwise rowtemplate stays null, so readers of it must check for
            // null.
            if (document_ != null && !isTemplate_) // Код при наличии у строки документа
                

                rowtemplate = Document.GetRowTemplate("RALDEVIK_INFO");

            // ParentRowID is removed before any field is added. Code that reads this row by name
            // must not expect that field to be present.
            fieldRemove("ParentRowID");
            

            // While onload is true, the default values assigned below are taken as loaded state
            // rather than user edits. It is reset to false at the end of initRow, so every early
            // exit or new field must stay between the two assignments.
            onload = true;
            isdefault_objectname = true;

            summary_template_ = "";
            
            CreatedDT_ = new FieldDateTime(F_N_CreatedDT, DateTime.MinValue);
            CreatedDT_.CodeName = "DateTime";
            CreatedDT_.AllowDBNull=false;
            CreatedDT_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDRgdC+0LfQtNCw0L3QuNGP");
            CreatedDT_.ParentRow = this;
            
                fieldAdd(F_N_CreatedDT, CreatedDT_);
                // The creation time and creator are stamped at construction, inside onload. A row
                // that is later loaded from storage gets these values overwritten by the stored
                // ones.
                CreatedDT_.AssignValue(DateTime.Now);
            
            

            CreatedBy_ = new FieldRow(F_N_CreatedBy, System.Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
            CreatedBy_.CodeName = "RowReference";
            CreatedBy_.AllowDBNull=false;
            CreatedBy_.Caption = SystemUtils.StringFromBase64String("0KHQvtC30LTQsNC7");
            CreatedBy_.ParentRow = this;
            
                fieldAdd(F_N_CreatedBy, CreatedBy_);
                // Manager is dereferenced here without a check, while the enum fields below test
                // Manager for null. A row therefore cannot be built without a manager.
                CreatedBy_.AssignValue(Manager.CurrentLoggedAccount);
            
            

            QUAVEVIA_Ref_ = new GalbeTec(F_N_QUAVEVIA_Ref, "QUAVEVIA", this, System.Guid.Empty);
            QUAVEVIA_Ref_.CodeName = "DocumentReference";
            QUAVEVIA_Ref_.AllowDBNull=true;
            QUAVEVIA_Ref_.Caption = SystemUtils.StringFromBase64String("0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
            QUAVEVIA_Ref_.ParentRow = this;
            
                fieldAdd(F_N_QUAVEVIA_Ref, QUAVEVIA_Ref_);
            

            PrivoNexRef_ = new GalbeTec(F_N_PrivoNexRef, "PRIVONEX", this, System.Guid.Empty);
            PrivoNexRef_.CodeName = "DocumentReference";
            PrivoNexRef_.AllowDBNull=false;
            PrivoNexRef_.Caption = SystemUtils.StringFromBase64String("0J7RgtGH0ZHRgiAo0YjQsNCx0LvQvtC9KQ==");
            PrivoNexRef_.ParentRow = this;
            
                fieldAdd(F_N_PrivoNexRef, PrivoNexRef_);
            
            

            FinishedDT_ = new FieldDateTime(F_N_FinishedDT, DateTime.MinValue);
            FinishedDT_.CodeName = "DateTime";
            FinishedDT_.AllowDBNull=true;
            FinishedDT_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjyDQt9Cw0LLQtdGA0YjQtdC90LjRjw==");
            FinishedDT_.ParentRow = this;
            
                fieldAdd(F_N_FinishedDT, FinishedDT_);
                FinishedDT_.AssignValue(null);
            
            

            // The Year bounds here match the check in the Year setter. Change both together.
            Year_ = new FieldInterval(F_N_Year, 0);
                Year_.MinimumValue = -9999;
                Year_.MaximumValue = 9999;
            Year_.CodeName = F_N_Year;
            Year_.AllowDBNull=false;
            Year_.Caption = SystemUtils.StringFromBase64String("0JPQvtC0");
            Year_.ParentRow = this;
            
                fieldAdd(F_N_Year, Year_);
            

            // Enum fields start at -1. Those that are then given AssignValue(0) start as false.
            // Quarter, Month and the fields with no assignment keep -1 until they are set.
            Quarter_ = new FieldEnum(F_N_Quarter, -1);
                if (Manager != null)
                    Quarter_.DataTable = Manager.EnumeratorToDataTable(F_N_Quarter, true);
            Quarter_.CodeName = F_N_Quarter;
            Quarter_.AllowDBNull=true;
            Quarter_.Caption = SystemUtils.StringFromBase64String("0JrQstCw0YDRgtCw0Ls=");
            Quarter_.ParentRow = this;
            
                fieldAdd(F_N_Quarter, Quarter_);
            

            Month_ = new FieldEnum(F_N_Month, -1);
                if (Manager != null)
                    Month_.DataTable = Manager.EnumeratorToDataTable("Months", true);
            Month_.CodeName = "Months";
            Month_.AllowDBNull=true;
            Month_.Caption = SystemUtils.StringFromBase64String("0JzQtdGB0Y/Rhg==");
            Month_.ParentRow = this;
            
                fieldAdd(F_N_Month, Month_);
            

            DateOn_ = new FieldDate(F_N_DateOn, (object)null);
            DateOn_.CodeName = "Date";
            DateOn_.AllowDBNull=true;
            DateOn_.Caption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7RgtGH0ZHRgtC90L7RgdGC0Lg=");
            DateOn_.ParentRow = this;
            
                fieldAdd(F_N_DateOn, DateOn_);
            

            IsYearSummary_ = new FieldEnum(F_N_IsYearSummary, -1);
                if (Manager != null)
                    IsYearSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsYearSummary_.CodeName = "Boolean";
            IsYearSummary_.AllowDBNull=false;
            IsYearSummary_.Caption = SystemUtils.StringFromBase64String("0JTQvtC/0L7Qu9C90LjRgtC10LvRjNC90YvQuSDQs9C+0LTQvtCy0L7QuSDQvtGC0YfRkdGC");
            IsYearSummary_.ParentRow = this;
            
                fieldAdd(F_N_IsYearSummary, IsYearSummary_);
                IsYearSummary_.AssignValue((int)0);
            

            IsDelegated_ = new FieldEnum(F_N_IsDelegated, -1);
                if (Manager != null)
                    IsDelegated_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
            IsDelegated_.CodeName = "Boolean";
            IsDelegated_.AllowDBNull=true;
            IsDelegated_.Caption = SystemUtils.StringFromBase64String("0JTQu9GPINC/0L7QtNCy0LXQtNC+0LzRgdGC0LLQtdC90L3QvtC5INC+0YDQs9Cw0L3QuNC30LDRhtC40Lg=");
            IsDelegated_.ParentRow = this;
            
                fieldAdd(F_N_IsDelegated, IsDelegated_);
                IsDelegated_.AssignValue((int)0);
            

            DelegateApproverDRAROLIO_ = new GalbeTec(F_N_DelegateApproverDRAROLIO, "QUAVEVIA", this, System.Guid.Empty);
            DelegateApproverDRAROLIO_.CodeName = "DocumentReference";
            DelegateApproverDRAROLIO_.AllowDBNull=true;
            DelegateApproverDRAROLIO_.Caption = SystemUtils.StringFromBase64String("0KPRgtCy0LXRgNC20LTQsNGO0YnQsNGPINC+0YDQs9Cw0L3QuNC30LDRhtC40Y8=");
            DelegateApproverDRAROLIO_.ParentRow = this;
            
                fieldAdd(F_N_DelegateApproverDRAROLIO, DelegateApproverDRAROLIO_);
            

            IsSummary_ = new FieldEnum(F_N_IsSummary, -1);
                if (Manager != null)
                    IsSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsSummary_.CodeName = "Boolean";
            IsSummary_.AllowDBNull=false;
            IsSummary_.Caption = SystemUtils.StringFromBase64String("0KHQstC+0LTQvdGL0Lkg0L7RgtGH0ZHRgg==");
            IsSummary_.ParentRow = this;
            
                fieldAdd(F_N_IsSummary, IsSummary_);
                IsSummary_.AssignValue((int)0);
            

            ReportTypeRef_ = new FieldRow(F_N_ReportTypeRef, System.Guid.Empty, Manager, "SELTARA", "SELTARA", this);
            ReportTypeRef_.CodeName = "RowReference";
            ReportTypeRef_.AllowDBNull=true;
            ReportTypeRef_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC+0YLRh9GR0YLQsA==");
            ReportTypeRef_.ParentRow = this;
            
                fieldAdd(F_N_ReportTypeRef, ReportTypeRef_);
            

            IsCalculated_ = new FieldEnum(F_N_IsCalculated, -1);
                if (Manager != null)
                    IsCalculated_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsCalculated_.CodeName = "Boolean";
            IsCalculated_.AllowDBNull=false;
            IsCalculated_.Caption = SystemUtils.StringFromBase64String("0KDQsNGB0YfRkdGC0L3QsNGPINGE0L7RgNC80LA=");
            IsCalculated_.ParentRow = this;
            
                fieldAdd(F_N_IsCalculated, IsCalculated_);
                IsCalculated_.AssignValue((int)0);
            

            ApproverRef_ = new FieldRow(F_N_ApproverRef, System.Guid.Empty, Manager, "STDAcc_Account", "STDAccount", this);
            ApproverRef_.CodeName = "RowReference";
            ApproverRef_.AllowDBNull=true;
            ApproverRef_.Caption = SystemUtils.StringFromBase64String("0KLQtdC60YPRidC10LUg0YPRgtCy0LXRgNC20LTQtdC90LjQtQ==");
            ApproverRef_.ParentRow = this;
            fieldAdd(F_N_ApproverRef, ApproverRef_);
            // The handler is attached in initRow, which every constructor calls. Each new row,
            // copies included, therefore carries its own filter bound to its own DocumentID.
            ApproverRef_.OnFieldFilter += ApproverRef_OnFieldFilter;
            

            IsSigned_ = new FieldEnum(F_N_IsSigned, -1);
                if (Manager != null)
                    IsSigned_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsSigned_.CodeName = "Boolean";
            IsSigned_.AllowDBNull=false;
            IsSigned_.Caption = SystemUtils.StringFromBase64String("0J/QvtC00L/QuNGB0LDQvQ==");
            IsSigned_.ParentRow = this;
            
                fieldAdd(F_N_IsSigned, IsSigned_);
                IsSigned_.AssignValue((int)0);
            

            ReportType_ = new FieldEnum(F_N_ReportType, -1);
                if (Manager != null)
                    ReportType_.DataTable = Manager.EnumeratorToDataTable("RaldeVikInterval", false);
            ReportType_.CodeName = "RaldeVikInterval";
            ReportType_.AllowDBNull=false;
            ReportType_.Caption = SystemUtils.StringFromBase64String("0KLQuNC/INC/0LXRgNC40L7QtNCwINC+0YLRh9GR0YLQvdC+0YHRgtC4");
            ReportType_.ParentRow = this;
            
                fieldAdd(F_N_ReportType, ReportType_);
                // A new row starts with reporting period type 3 in the RaldeVikInterval
                // enumeration. The field does not allow null.
                ReportType_.AssignValue((int)3);
            

            TagComment_ = new FieldString(F_N_TagComment, string.Empty);
                TagComment_.MaxLength = 250;
            TagComment_.CodeName = "String";
            TagComment_.AllowDBNull=true;
            TagComment_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
            TagComment_.ParentRow = this;
            
                fieldAdd(F_N_TagComment, TagComment_);
            

            ActiveRules_ = new GalbeTec(F_N_ActiveRules, "BRARELOR", this, System.Guid.Empty);
            ActiveRules_.CodeName = "DocumentReference";
            ActiveRules_.AllowDBNull=true;
            ActiveRules_.Caption = SystemUtils.StringFromBase64String("0JDQutGC0LjQstC90YvQtSDQv9GA0LDQstC40LvQsA==");
            ActiveRules_.ParentRow = this;
            
                fieldAdd(F_N_ActiveRules, ActiveRules_);
            

            Code_ = new FieldString(F_N_Code, string.Empty);
                Code_.MaxLength = 250;
            Code_.CodeName = "String";
            Code_.AllowDBNull=true;
            Code_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0INC+0YLRh9GR0YLQsA==");
            Code_.ParentRow = this;
            
                fieldAdd(F_N_Code, Code_);
            

            IsAllowSubReports_ = new FieldEnum(F_N_IsAllowSubReports, -1);
                if (Manager != null)
                    IsAllowSubReports_.DataTable = Manager.EnumeratorToDataTable("Boolean", true);
            IsAllowSubReports_.CodeName = "Boolean";
            IsAllowSubReports_.AllowDBNull=true;
            IsAllowSubReports_.Caption = SystemUtils.StringFromBase64String("0JzQvtC20LXRgiDQuNGB0L/QvtC70YzQt9C+0LLQsNGC0YzRgdGPINC00LvRjyDQv9C+0LTQstC10LTQvtC80YHRgtCy0LXQvdC90L7Qs9C+INGD0YLQstC10YDQttC00LXQvdC40Y8=");
            IsAllowSubReports_.ParentRow = this;
            
                fieldAdd(F_N_IsAllowSubReports, IsAllowSubReports_);
                IsAllowSubReports_.AssignValue((int)0);
            

            IsSubSummary_ = new FieldEnum(F_N_IsSubSummary, -1);
                if (Manager != null)
                    IsSubSummary_.DataTable = Manager.EnumeratorToDataTable("Boolean", false);
            IsSubSummary_.CodeName = "Boolean";
            IsSubSummary_.AllowDBNull=false;
            IsSubSummary_.Caption = SystemUtils.StringFromBase64String("0K/QstC70Y/QtdGC0YHRjyDRgdCx0L7RgNC90YvQvCDRgSDQv9C+0LTQstC10LTQvtC80YHRgtCy0LXQvdC90YvRhQ==");
            IsSubSummary_.ParentRow = this;
            
                fieldAdd(F_N_IsSubSummary, IsSubSummary_);
                IsSubSummary_.AssignValue((int)0);
            

            WeekNumber_ = new FieldInt(F_N_WeekNumber, 0);
            WeekNumber_.CodeName = "Int";
            WeekNumber_.AllowDBNull=true;
            WeekNumber_.Caption = SystemUtils.StringFromBase64String("0J3QtdC00LXQu9GPIOKElg==");
            WeekNumber_.ParentRow = this;
            
                fieldAdd(F_N_WeekNumber, WeekNumber_);
            

            // ParentTreeRowID is present only on some row kinds, so it is set only if it exists.
            // It gets Guid.Empty when there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null) ? Guid.Empty : ParentTreeRow.ID;
            }

            // Document subscribes to the row only after every field exists. Moving this step
            // earlier would expose a half-built row.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

            onload = false;
        }
        
        
        
        /// <summary>
        /// Supplies the lookup filter for ApproverRef. The candidate accounts are limited to rows
        /// whose RowID appears as ApproverRef in RALDEVIK_Approver rows with the same DocumentID
        /// as this row, so a document with no approver rows offers no candidates. The group keys
        /// are fixed strings, so repeated calls reuse the same group and do not stack filters.
        /// </summary>
        private void ApproverRef_OnFieldFilter(object sender, FieldFilterArgs e)
             
        
        {
            IFDFilterGroup group = e.GetGroup("b1ace34caa4a4eb89dceba554738306a", FDFilterGroup_operand.AND,true);
            

            IFDFilterGroup group_c1dc38ff79bc4c8ba6009c6d61436130 = group.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "c1dc38ff79bc4c8ba6009c6d61436130");
            
            // DocumentID is read each time the filter runs, not when the handler is attached, so
            // the list follows the row's current document.
            group_c1dc38ff79bc4c8ba6009c6d61436130.AddFilter("RowID", FDFilter_operand.in_block, null).AddFilterValuesList("RALDEVIK_Approver", "ApproverRef", "DocumentID",FDFilter_operand.equal, DocumentID);
            
        }


        /// <summary>
        /// [RU] Дополнительная работа метода save со строкой
        /// [EN] Advanced row save method
        /// </summary>
        /// <param name="recursive">
        /// [RU] Если <b>true</b> то будут сохранены все строки коллекций данной строки
        /// [EN] If <b>true</b> save rows from all collections
        /// </param>
        /// <returns>
        /// [RU] <b>true</b> строка успешно сохранена
        /// [EN] <b>true</b> row saved successful
        /// </returns>
        public override bool Save(Boolean recursive)
        {
            bool           result   = true;
                              
            BeforeSave_ManualCode();
            // Template rows never reach storage, yet the manual hooks still run and the result is
            // true. AfterSave_ManualCode receives the recursive flag, not the save result.
            if (!isTemplate_)
            {
                result = base.Save(recursive);
                
            }
            AfterSave_ManualCode(recursive);
            return result;
        }
        /// <summary>
        /// [RU] Дополнительная работа метода save со строкой
        /// [EN] Advanced row save method
        /// </summary>
        /// <returns>
        /// [RU] <b>true</b> строка успешно сохранена
        /// [EN] <b>true</b> row saved successful
        /// </returns>
        public override bool Save()
        {
            bool           result   = true;

            BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
            AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// [RU]Возвращает коллекцию строк по ключу <b>key</b>. Ключом может выступать
        ///     код строки или имя CollectionProvider для коллекции строк или имя
        ///     коллекции или код строки
        ///
        /// [EN]Returns collection of lines by <b>key</b>. Key may be line code or 
        ///     CollectionProvider name or collection name or line code
        /// </summary>
        public override IRowCollection PieceByKey(String Key)
        {
            // This row type exposes no child collections, so every key returns null.
            if (isTemplate_) return null;
            if (String.IsNullOrWhiteSpace(Key)) return null;
	    
	    return null;
        }

        #region IXmlSerializable
        string IRow.Summary
        {
            get { return Summary; }
        }
        public override String Summary
        {
            get
            {
                // A template row's summary is its type name.
                if (isTemplate_) return base.TypeName;
                String result = String.Empty;
                
                // A non-empty summary template takes priority. If it yields blank text, the
                // fallback is to join the filled parts of organisation, report, year, quarter,
                // month and date, each followed by a space. For example, the result could be "Org
                // Report 2023 ".
                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                result = String.Empty +
                        ((FIELD_QUAVEVIA_Ref.IsEmpty) ? String.Empty : QUAVEVIA_Ref_Summary + " ") +
                        ((FIELD_PrivoNexRef.IsEmpty) ? String.Empty : PrivoNexRef_Summary + " ") +
                        ((FIELD_Year.IsEmpty) ? String.Empty : Year_Summary + " ") +
                        ((FIELD_Quarter.IsEmpty) ? String.Empty : Quarter_Summary + " ") +
                        ((FIELD_Month.IsEmpty) ? String.Empty : Month_Summary + " ") +
                        ((FIELD_DateOn.IsEmpty) ? String.Empty : DateOn_Summary + " ") +
                    String.Empty;
                
                // If every part is empty, the summary uses a Name field when one exists, and
                // otherwise the creation time display, cut to at most 511 characters.
                if (string.IsNullOrWhiteSpace(result))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField m_FieldName = FieldByName("Name");
                        if (m_FieldName != null && m_FieldName.FieldValue != null)
                        {
                            result = m_FieldName.FieldValue.ToString();
                        }
                        else
                        {
                            if(CreatedDT_Summary != null)
                            if (CreatedDT_Summary.Length < 512)
                                result = CreatedDT_Summary;
                            else
                                result = CreatedDT_Summary.Substring(0, 511);
                        }
                    }
                }
                result = GetSummary_ManualCode(result);
                return result;
                
            }
        }

        /// <summary>
        /// [RU]Метод copy создает и возвращает <b>полную</b> копию данного объекта.
        /// Копия будет содержать новый код и версию
        /// [EN]Method copy create amd return copy of current object. Copy will have
        /// different version id and code id.
        /// </summary>
        public override IRow Copy()
        {
            // A copy is built through the manager constructor, so initRow runs and sets a fresh
            // CreatedDT and CreatedBy before CopyTo overwrites the field values.
            IRow row = new RALDEVIK_INFO(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((RALDEVIK_INFO)row).isCopy_ = true;
            CopyTo(row);
            
            return row;
        }

        /// <summary>
        /// [RU]CopyTo копирует данную строку в строку указанную в аргументе
        /// [EN]CopyTo used for copying current object to object from args
        /// </summary>
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// [RU]loadFieldsBack создает копии полей и загружает информацию из БД. 
        /// Создание копии строки без загрузки данных из БД осуществляется методом Copy
        /// 
        /// Любые изменения полей пользовательскими методами должны содержаться в методе loadFieldsBack.
        /// loadFieldsBack вызывается после создания копии строки методом Copy
        /// 
        /// [EN]loadFieldsBack restores references to the field objects of the row.
        /// It is called after a copy of the row is created by the Copy method.
        /// </summary>
        protected override void loadFieldsBack()
        {
           // В этой функции необходимо пройтись по всем полям и заново указать ссылки на объекты полей.
           // В классе row значения полей создаются копированием, а не копированием ссылок
           // и сохраняются в коллекции fieldcollection элементом типа IField
           // Так же необходимо заново проинициализировать значения полей КОПИИ
           
            CreatedDT_ = (FieldDateTime)fieldcollection[F_N_CreatedDT];
            CreatedBy_ = (FieldRow)fieldcollection[F_N_CreatedBy];
            QUAVEVIA_Ref_ = (GalbeTec)fieldcollection[F_N_QUAVEVIA_Ref];
            PrivoNexRef_ = (GalbeTec)fieldcollection[F_N_PrivoNexRef];
            FinishedDT_ = (FieldDateTime)fieldcollection[F_N_FinishedDT];
            Year_ = (FieldInterval)fieldcollection[F_N_Year];
            Quarter_ = (FieldEnum)fieldcollection[F_N_Quarter];
            Month_ = (FieldEnum)fieldcollection[F_N_Month];
            DateOn_ = (FieldDate)fieldcollection[F_N_DateOn];
            IsYearSummary_ = (FieldEnum)fieldcollection[F_N_IsYearSummary];
            IsDelegated_ = (FieldEnum)fieldcollection[F_N_IsDelegated];
            DelegateApproverDRAROLIO_ = (GalbeTec)fieldcollection[F_N_DelegateApproverDRAROLIO];
            IsSummary_ = (FieldEnum)fieldcollection[F_N_IsSummary];
            ReportTypeRef_ = (FieldRow)fieldcollection[F_N_ReportTypeRef];
            IsCalculated_ = (FieldEnum)fieldcollection[F_N_IsCalculated];
            ApproverRef_ = (FieldRow)fieldcollection[F_N_ApproverRef];
            IsSigned_ = (FieldEnum)fieldcollection[F_N_IsSigned];
            ReportType_ = (FieldEnum)fieldcollection[F_N_ReportType];
            TagComment_ = (FieldString)fieldcollection[F_N_TagComment];
            ActiveRules_ = (GalbeTec)fieldcollection[F_N_ActiveRules];
            Code_ = (FieldString)fieldcollection[F_N_Code];
            IsAllowSubReports_ = (FieldEnum)fieldcollection[F_N_IsAllowSubReports];
            IsSubSummary_ = (FieldEnum)fieldcollection[F_N_IsSubSummary];
            WeekNumber_ = (FieldInt)fieldcollection[F_N_WeekNumber];
            base.loadFieldsBack();
        }

        /// <summary>
        /// [RU]loadCollectionBack создает копии коллекций. 
        /// 
        /// Любые изменения коллекций пользовательскими методами должны содержаться в методе loadCollectionBack.
        /// loadCollectionBack вызывается после создания копии строки методом Copy
        /// 
        /// [EN]loadCollectionBack used for create copies of collections.
        /// </summary>
        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }
        #endregion IXmlSerializable

        /// <summary>
        /// [RU]Содержит значение true в случае, если в строке имеется Multilanguage поле.
        /// Если значение равняется true, то строка копируется с помощью сериализации.
        /// Это замедляет процесс, при этом размер сериализованного объекта получается огромным.
        /// [EN]True if the row has a multilanguage field.
        /// </summary>
        public override Boolean IsHaveMultilanguageData
        {
            // With false here, rows are copied without serialization.
            get { return false; }
        }

        /// <summary>
        /// [RU]Содержит значение true в случае, если в строке имеется подключеная таблица журналирования. 
        /// Если значение равняется true, то при работе с данной строкой будет заполняться подгрупповая таблица журналирования.
        /// [EN]True if the row has a connected logging table.
        /// </summary>
        public override Boolean IsLoggable
        {
            get { return false; }
        }

        /// <summary>
        /// [RU]Метод setCollectionInCopy вызывается из copyTo для обработки в конкретном классе.
        /// К примеру существующий в copyTo код 
        /// <code>
        /// dst.ApplyInfo.Title = ApplyInfo.Title;
        /// сделает копию .NET Class Field.Value и ...
        ///!!!НО НЕ ЯВЛЯЕТСЯ копированием Collection_ApplyInfo и ApplyInfo.Collection_rows объекта в который происходит копирование
        /// </code>
        /// Не копируется ApplyInfo.Collection_rows, так как отсутствует ссылка на ApplyInfo в результирующем объекте
        /// </summary>
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region Manual_codes

        /// <summary>
        /// [RU] Код, который выполняется до действий конструктора строки
        /// [EN] Code, that executes before row constructor actions
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
            
        }

        /// <summary>
        /// [RU] Код, который выполняется после действий конструктора строки
        /// [EN] Code, that executes after row constructor actions
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
            
        }

        /// <summary>
        /// [RU] Возвращает Summary строки
        /// [EN] Return row Summary
        /// </summary>
        /// <param name="result">
        /// [RU] Код, который вычислил Summary строки
        /// [EN] Code that calculated Summary
        /// </param>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        /// <summary>
        /// [RU] Код, который выполняется до действия метода Save
        /// [EN] Code that executes before Save methood
        /// </summary>
        protected void BeforeSave_ManualCode()
        {
            
        }

        /// <summary>
        /// [RU] Код, который выполняется после действия метода Save
        /// [EN] Code that executes after Save methood
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
            
        }


        #endregion Manual_codes

    }
}
