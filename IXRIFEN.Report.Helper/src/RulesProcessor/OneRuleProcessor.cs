using BELLERIA.JSON;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

using IXRIFEN.Resources;
using BELLERIA.BLL.Common ;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using enumRaldeVikInterval = BELLERIA.BLL.Objects.PRIVONEX.enumRaldeVikInterval;

namespace IXRIFEN.Report.Helper.RulesProcessor
{
    /// <summary>
    /// Evaluates one rule attached to a report cell: either a formula whose result is written into
    /// the destination property, or a norm that colours the destination cell by comparing it with
    /// LowValue and HighValue.
    /// </summary>
    public class OneRuleProcessor
    {
        /// <summary>
        /// Событие, возникающее при изменении блокировки ячейки
        /// </summary>
        public event EventHandler OnLockCellChanged;
        /// <summary>
        /// Событие, возникающее при изменении результатов НОРМЫ
        /// </summary>
        public event EventHandler OnNormColorChanged;
        /// <summary>
        /// Событие, возникающее при изменении значения, рассчитанного по формуле
        /// </summary>
        public event EventHandler OnValueChanged;
        public virtual void Rise_OnValueChanged()
        {
            // Raising with no subscribers is a no-op; the null check keeps the invocation from
            // throwing.
            if( OnValueChanged != null )
                OnValueChanged(this, new EventArgs());
        }
        
        /// <summary>
        /// Генерация события OnLockCellChanged класса для вызова внешних обрабочтков событий
        /// </summary>
        public virtual void Rise_OnLockCellChanged()
        {
            if (OnLockCellChanged != null)
                OnLockCellChanged(this, new EventArgs());
        }
        /// <summary>
        /// Генерация события OnNormColorChanged класса для вызова внешних обрабочтков событий
        /// </summary>
        public virtual void Rise_OnNormColorChanged()
        {
            if (OnNormColorChanged != null)
                OnNormColorChanged(this, new EventArgs());
        }
        /// <summary>
        /// Метод, дополнительно проверяющий, подходят ли правила для сводных прогнозов
        /// </summary>
        /// <param name="rule_code"></param>
        /// <returns></returns>
        public static bool IsRuleOK4Summary(string rule_code, string ReportDBCode)
        {
            // The formula is consumed block by block from a working copy, so each pass sees only
            // the text after the previous closing brace.
            string rule = rule_code;

            #region Цикл разбора всех {} блоков формулы на тот предмет, что они
            //	- либо ссылаются на данные отчета,
            //	- либо имеют сдвиг 0 и ктаблице того же отчета
            //В противном случае - каюк всему отчету, null или false, что одно и тоже, если быть точным;-)
            int i = 0;
            // Each pass takes the text from the first '{' to the first '}'; a '{' with no '}'
            // after it gives a negative length and Substring throws.
            while (rule.IndexOf('{') >= 0)
            {
                string location_code = rule.Substring(rule.IndexOf('{'), rule.IndexOf('}') - rule.IndexOf('{') + 1);
                // The block is passed with its braces, unlike PrepareRule, which passes the inner
                // text to GetCell.
                IXRIFENCellItem itm = IXRIFENCellItem.CreateIXRIFENCellItem(location_code, ReportDBCode);

                bool b0 = false;
                //Если ссылка на локальный отчет,
                //то "на ура" вываливаемся дальше
                if (itm.LocalReport)
                {
                    b0 = true;
                }
                //Если не локальный отчет, но сдвиг 0 и та таблица, что и в правиле,
                //то понятно дело, что к сводному прогнозу подходит
                if (!b0 && itm.ReportShift == 0 && itm.ReportCode == ReportDBCode)
                {
                    b0 = true;
                }
                itm = null;

                //В других случаях сообщаем, что ни о какой сводной формуле и речи быть не может
                if (!b0)
                {
                    // One unsuitable reference is enough to reject the whole formula; a formula
                    // with no braces at all is accepted.
                    return false;
                }

                rule = rule.Substring(rule.IndexOf('}') + 1);
                i++;
            }
            #endregion Цикла разбора всех {} блоков формулы
            return true;
        }
        /// <summary>
        /// Метод преобразования периода отчета ReportPeriodInfo в перечисления RulePeriodTypeEnum
        /// </summary>
        /// <param name="period"></param>
        /// <returns></returns>
        public static RulePeriodTypeEnum Period2RulePeriodTypeEnum(ReportPeriodInfo period)
        {
            // Any interval not listed maps to Free, which init treats like Year: thresholds come
            // from the rule itself, never from the per-period list.
            switch (period.ReportInterval)
            {
                case enumRaldeVikInterval.HalfYear:
                    return RulePeriodTypeEnum.HalfYear;

                case enumRaldeVikInterval.Month:
                    return RulePeriodTypeEnum.Month;

                case enumRaldeVikInterval.Quarter:
                    return RulePeriodTypeEnum.Quarter;

                case enumRaldeVikInterval.Year:
                    return RulePeriodTypeEnum.Year;

                default:
                    return RulePeriodTypeEnum.Free;
            }
        }
        
        /// <summary>
        /// Элемент корневой группы (корень json-дерева отчета с данными, норматив у нас не существует в отдельности)
        /// </summary>
        public JsonableElement JSONRoot = null;
        /// <summary>
        /// Элемент, в котором расположено исходное свойство-значение, на которое ведет ссылка в формуле
        /// </summary>
        public JsonableElement JSONSourceTable = null;
        /// <summary>
        /// Свойство-значение, являющееся результатом формулы или нормативом
        /// </summary>
        public JsonableProperty JSONDestinationProperty = null;
        /// <summary>
        /// Элемент правила (может быть как правилом, так и норматив)
        /// </summary>
        public JsonableElement Rule = null;
        /// <summary>
        /// Тип правила - либо формула, либо норматив (задается в инициализацональном методе)
        /// </summary>
        public RuleTypeEnum RuleType = RuleTypeEnum.norm;
        /// <summary>
        /// Коллекция указателей на свойства, являющиеся источниками данных в формуле
        /// </summary>
        public Dictionary<string, JsonableProperty> prop_hash = new Dictionary<string, JsonableProperty>();
        /// <summary>
        /// Коллекция значений, пришедших из здесь не присутствующих, но известных данных
        /// </summary>
        public Dictionary<string, decimal> value_hash = new Dictionary<string, decimal>();
        /// <summary>
        /// Заранее исходный алгоритм обработки правила с формулой, задается в методе инициализации класса
        /// </summary>
        public string SourceRuleCode = string.Empty;
        /// <summary>
        /// Алгоритм обработки формулы, уже подготовленный к вычислениям, задается в методе инициализации класса
        /// </summary>
        public string ParsedRuleCode = string.Empty;
       
        /// <summary>
        /// Свойство, указывающее на то, что некоторые из ссылок на данные в алгоритме обработки формулы 
        /// указывают на данные, не находящиеся в здесь в памяти и взятые из БД    
        /// </summary>
        public bool IsHasCrossReportData { get; set; } = false;

        /// <summary>
        /// Верхняя граница для норматива, находится в свойствах правила и заполняется при инициализации
        /// </summary>
        public decimal HighValue = 0;
        /// <summary>
        /// Нижняя граница для норматива, находится в свойствах правила и заполняется при инициализации
        /// </summary>
        public decimal LowValue = 0;

        /// <summary>
        /// Тип периода расчета правила / норматива, установливается при инициализации
        /// </summary>
        public RulePeriodTypeEnum RulePeriodType = RulePeriodTypeEnum.Free;

        /// <summary>
        /// Цвет ячейки с показателем для визуального отображения
        /// </summary>
        public ORColor NormColor = ORColor.unknown;
        /// <summary>
        /// Признак блокировки ячейки от ручного ввода
        /// </summary>
        public bool LockCell = false;

        /// <summary>
        /// Помощник чтения данных таблицы отчета
        /// </summary>
        public DataReaderTableHelper DataReaderTableHelper = null;

        
        /// <summary>
        /// Must be called before PrepareRule: it fixes the rule type, the period type and, for
        /// norms, the thresholds that PrepareRule and the change handlers compare against.
        /// </summary>
        public void init(DataReaderTableHelper dataReaderTableHelper
                , JsonableElement jSONRoot
                , JsonableProperty jSONDestinationProperty
                , JsonableElement rule)
        {
            //Запоминание входящих параметров
            JSONRoot = jSONRoot;
            JSONDestinationProperty = jSONDestinationProperty;
            Rule = rule;

            //Запоминание периода
            DataReaderTableHelper = dataReaderTableHelper;
            // The period type has to be set before init() runs, because the norm section chooses
            // its threshold source from it.
            RulePeriodType = Period2RulePeriodTypeEnum(dataReaderTableHelper.DataReadHelperCommon.Period);

            init();
        }
        /// <summary>
        /// Парсинг всех атрибутов правила
        /// </summary>
        private void init()
        {
            //Запоминание типа
            string str = Rule.PropertiesDictionary["Type"].Value.ToString();

            #region Секция для правил
            // Only the exact type text "rule", ignoring case, makes a formula; any other value,
            // including an empty one, is treated as a norm.
            if (str.ToLower() == "rule")
            {
                //В зависимости от формулы запоминаем нужные зависимости
                RuleType = RuleTypeEnum.rule;

                //Специально сделано без вызова метода !!! 
                //Это не решает проблему некорректной обработки при помещении курсора на ячейку !!!
                LockCell = true;

                // A formula cell is locked and coloured at once, and both events fire, so
                // subscribers attached before init are notified here.
                NormColor = ORColor.formula_collor;
                Rise_OnLockCellChanged();
                Rise_OnNormColorChanged();
            }
            #endregion // Секция для правил

            #region Секция для нормативов
            else
            {
                //Установка типа
                RuleType = RuleTypeEnum.norm;

                //Здесь два состояния объекта, после его создания и перед выполнением расчета:
                //1) Первоначальное
                //  - LockCell == false
                //  - NormColor == ORColor.valueAutoUpdateOFF
                //2) Состояние, требуемое при расчете показателя:
                //  - LockCell == true
                //  - NormColor == ORColor.valueAutoUpdateON

                //Получение значений верхнего и нижнего порогов для норматива
                string str_highValue = string.Empty;
                string str_lowValue = string.Empty;


                // есть ли сегментация порогов по периодам ?
                JsonableElement rule_need_locate = null;
                // Per-period thresholds are looked up only for quarter, half-year and month
                // reports that carry a non-empty LORRANIA_REPORT_RULE_PERIOD list; otherwise the rule's
                // own values apply.
                if (RulePeriodType == RulePeriodTypeEnum.Year
                    || RulePeriodType == RulePeriodTypeEnum.Free
                    || !Rule.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_RULE_PERIOD")
                    || Rule.CollectionsDictionary["LORRANIA_REPORT_RULE_PERIOD"].Items.Count() == 0)
                {
                    rule_need_locate = Rule;
                }
                else if (RulePeriodType == RulePeriodTypeEnum.Quarter
                    || RulePeriodType == RulePeriodTypeEnum.HalfYear)
                {
                    foreach (JsonableElement pp_rule in Rule.CollectionsDictionary["LORRANIA_REPORT_RULE_PERIOD"].Items)
                    {
                        int rule_for_period = (int)pp_rule.PropertiesDictionary["Period"].Value;
                        // Half-year reports are matched on the period's Quarter value as well, and
                        // the first matching entry wins.
                        if (rule_for_period == this.DataReaderTableHelper.DataReadHelperCommon.Period.Quarter)
                        {
                            rule_need_locate = pp_rule;
                            break;
                        }
                    }
                }
                else if (RulePeriodType == RulePeriodTypeEnum.Month)
                {
                    foreach (JsonableElement pp_rule in Rule.CollectionsDictionary["LORRANIA_REPORT_RULE_PERIOD"].Items)
                    {
                        int rule_for_period = (int)pp_rule.PropertiesDictionary["Period"].Value;
                        // For months there is no break, so when several entries match, the last
                        // one wins.
                        if (rule_for_period == this.DataReaderTableHelper.DataReadHelperCommon.Period.Month)
                            rule_need_locate = pp_rule;
                    }
                }


                // если оно есть, но не применимо к текущему отчету, то привет хардкору
                if (rule_need_locate == null)
                    rule_need_locate = Rule;


                // If no period entry matched, the rule's own thresholds are used. Blank or
                // unparsable text becomes 0, so a missing HighValue makes every positive value
                // "high".
                str_highValue = rule_need_locate.PropertiesDictionary["HighValue"].Value.ToString();
                if (String.IsNullOrWhiteSpace(str_highValue))
                    HighValue = 0;
                else
                {
                    // TryParse uses the current culture, so a separator that does not match it
                    // fails the parse and the bound falls back to 0.
                    bool bOK = decimal.TryParse(str_highValue, out HighValue);
                    if (!bOK)
                        HighValue = 0;
                }

                str_lowValue = rule_need_locate.PropertiesDictionary["LowValue"].Value.ToString();
                if (String.IsNullOrWhiteSpace(str_lowValue))
                    LowValue = 0;
                else
                {
                    bool bOK = decimal.TryParse(str_lowValue, out LowValue);
                    if (!bOK)
                        LowValue = 0;
                }
            }
            #endregion Секция для нормативов
        }

        /// <summary>
        /// Подготовительный метод, разбирающий источники данных и собирающий предобработанный алгоритм обработки
        /// </summary>
        /// <returns></returns>
        public void PrepareRule()
        {
            #region Начало try
            // Any failure in preparation is logged and swallowed; the rule is then left partly
            // prepared, possibly with some handlers already attached.
            try
            {
                //Если разбор и предварительная подготовка нужны только для правила, то
                if (RuleType == RuleTypeEnum.rule)
                {
                    #region Формирование и запоминание приготовленного кода для расчета и рекурсивного вызова
                    //Берем исходный код алгоритма формулы
                    SourceRuleCode = Rule.PropertiesDictionary["Rule"].Value.ToString();
                    //Подготавливаем для выполнения код
                    ParsedRuleCode = string.Empty;

                    //Создаем рабочую переменную, из которой по шагам будем ковырять блоки
                    string rule = SourceRuleCode;
                    //Переменная-счетчик для уникального представления хэшкода указателя в коде функции
                    int i = 0;
                    //Пока в рабочей формуле остались символы блоков, т.е. '{' + один из '}',
                    //надо подготавливать исходный код для дальнейшего выполнения
                    while (rule.IndexOf('{') >= 0)
                    {
                        //Добавление начала алгоритма к формуле
                        ParsedRuleCode += rule.Substring(0, rule.IndexOf('{')).Trim();

                        //Получение самого кода - для разбора
                        string location_code = rule.Substring(rule.IndexOf('{') + 1, rule.IndexOf('}') - rule.IndexOf('{') - 1);
                        // Without a table helper the block is dropped from ParsedRuleCode
                        // entirely, and no placeholder is added in its place.
                        if (DataReaderTableHelper != null)
                        {
                            //Получение параметра - 
                            //- либо на значение-свойство tuple.ValueProperty
                            //- либо на значение tuple.ValueData типа object, содержащего значение числового типа
                            System.Tuple<object, JsonableProperty>  tuple =
                                DataReaderTableHelper.GetCell(location_code);
                            // A null tuple also drops the block silently, which leaves the
                            // operators next to it without an operand.
                            if (tuple != null)
                            {
                                //Если это связь на свойство-ссылку:
                                if (tuple.Item2 != null)
                                {
                                    //Если параметр, на который ссылаются, актуален для расчета (в пределах самого отчета), 
                                    //то при изменении этого значения будем переопределять и само занчение, на которое ссылается формула;
                                    //запоминаем его ХЭШКОД для удобного получения потом,
                                    JsonableProperty prop = tuple.Item2;
                                    // Every live source property recalculates this formula on each
                                    // change, through prop_OnChange.
                                    prop.OnChange += new EventHandler(prop_OnChange);

                                    //заполняем хэштаблицу ссылок на данные
                                    prop_hash.Add("%" + i.ToString() + "%", prop);

                                    //подставляем в рабочий код функции вместо {P1:T1:R1 C1} обрабатывемую строчку %%
                                    //для использования в дальнейшем в executеCodeDom
                                    ParsedRuleCode = ParsedRuleCode + "%" + i.ToString() + "%";
                                }
                                //Если же ссылка ведет на отчет еще/уже не существующий,
                                //то надо вычислять значение ячейки напрямую и в ход выполнения не добавлять (записать 0)
                                else
                                {
                                    // For data from another report the value is captured once,
                                    // here, and never refreshed; values that are null or can't be
                                    // converted count as 0.
                                    IsHasCrossReportData = true;

                                    //заполняем хэштаблицу значениями перекрестных ссылок
                                    if (tuple.Item1 != null)
                                    {
                                        try
                                        {
                                            decimal dClc = Convert.ToDecimal((object)tuple.Item1);
                                            value_hash.Add("%" + i.ToString() + "%", dClc);
                                        }
                                        catch
                                        {
                                            value_hash.Add("%" + i.ToString() + "%", 0);
                                        }
                                    }
                                    else
                                    {
                                        value_hash.Add("%" + i.ToString() + "%", 0);
                                    }

                                    //подставляем в рабочий код функции вместо {P1:T1:R1 C1} обрабатывемую строчку %%
                                    //для использования в дальнейшем в executеCodeDom
                                    ParsedRuleCode = ParsedRuleCode + "%" + i.ToString() + "%";
                                }
                            }
                        }
                        //К следующему блоку формулы...
                        rule = rule.Substring(rule.IndexOf('}') + 1);

                        //Чтобы хэшкод был уникальным
                        i++;
                    }
                    //Сохранение конец алгоритма
                    ParsedRuleCode += rule;
                    #endregion Формирование и запоминание приготовленного кода для расчета и рекурсивного вызова
                }
                    //...если же это расчет для норматива, то:
                #region Подписка на нормативы
                else
                {

                    //В данном случае мы обязаны осуществить подписку на ячейку-норму!!!
                    //Подписка должна осуществляться при каждом вызове CheckCell для норматива
                    if (JSONDestinationProperty.Value == null)
                    {
                        // An empty norm cell is not coloured now; it only gets a subscription, so
                        // it is coloured on its first change.
                        JSONDestinationProperty.OnChange += new EventHandler(JSONDestinationProperty_OnChange_Norm);
                        return;
                    }

                    // если сразу и сейчас на экран выводится норма, то пофлейлю её покраски

                    decimal DestinationPropertyValue = Convert.ToDecimal(JSONDestinationProperty.Value);

                    // Both bounds are inclusive. With Low=10 and High=20, the values 10 and 20 are
                    // norm, 9.99 is low and 20.01 is high.
                    if (LowValue <= DestinationPropertyValue && DestinationPropertyValue <= HighValue)
                    {
                        NormColor = ORColor.norm;
                        Rise_OnNormColorChanged();
                    }
                    else if (LowValue > DestinationPropertyValue)
                    {
                        NormColor = ORColor.low_value;
                        Rise_OnNormColorChanged();
                    }
                    else
                    {
                        NormColor = ORColor.high_value;
                        Rise_OnNormColorChanged();
                    }

                    // Each call to PrepareRule adds another subscription, so calling it repeatedly
                    // makes the handler run several times per change.
                    JSONDestinationProperty.OnChange += new EventHandler(JSONDestinationProperty_OnChange_Norm);
                }
                #endregion // Подписка на нормативы
                #endregion Конец try
            }
            #region начало catch
            catch (Exception ex)
            {
            	// The logger is reached only when the manager implements IFDLogger; otherwise the
            	// message goes only to the debug output.
            	Debug.WriteLine(ex.Message) ;
                (DataReaderTableHelper?.DataReadHelperCommon?.Manager as IFDLogger)?.Error(ex,
                     FDLoggerMessage.CreateLoggerMessage(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        System.Reflection.MethodBase.GetCurrentMethod().Name,
                        ex.Message));
            }
            #endregion конец catch
        }
        private void JSONDestinationProperty_OnChange_Norm(object sender, EventArgs e)
        {
            // Clearing the cell resets the colour to unknown rather than keeping the previous
            // verdict.
            if (JSONDestinationProperty.Value == null)
            {
                NormColor = ORColor.unknown;
                Rise_OnNormColorChanged();
                return;
            }

            // for без расширенной проверки тоже может быть false
            if (JSONDestinationProperty.Value is decimal)
            {
                // Only boxed decimals are judged; a value of any other type leaves the colour
                // unchanged.
                decimal DestinationPropertyValue = (decimal)JSONDestinationProperty.Value;

                if (LowValue <= DestinationPropertyValue && DestinationPropertyValue <= HighValue)
                {
                    NormColor = ORColor.norm;
                    Rise_OnNormColorChanged();
                }
                else if (LowValue > DestinationPropertyValue)
                {
                    NormColor = ORColor.low_value;
                    Rise_OnNormColorChanged();
                }
                else
                {
                    NormColor = ORColor.high_value;
                    Rise_OnNormColorChanged();
                }
            }
        }
        /// <summary>
        /// Метод расчета параметра режиме подсчета в реальном времени в рамках конкретного отчета 
        /// (все расчеты по алгоритму labor не имеют смысла!).
        /// </summary>
        public void RecalculateDataNoOutput()
        {
            //Отработка случая, когда формула - норматив,
            if (RuleType == RuleTypeEnum.norm)
            {
                // Norms have no formula to evaluate; their colour is kept up to date by the change
                // handler instead.
                return;
            }
            //Иначе правило формулы будет обрабатываться здесь
            else
            {
                //Расчет формулы посредством CodeDom -------------------
                //Подгребаются ипользованные в формуле свойства
                string rule = ParsedRuleCode;
                #region Подстановка актуальных значений свойств-ссылок
                // Placeholders are replaced by plain text. With ten or more references, "%1%"
                // cannot occur inside "%11%", because each key is closed by its own '%'.
                foreach (KeyValuePair<string, JsonableProperty> pair in prop_hash)
                {
                    //Подстановка значения параметра! Это обязательное действите!
                    var pv = pair.Value.Value;
                    if (pv == null)
                        rule = rule.Replace(pair.Key, "0");
                    else
                    {
                        if (pv is decimal)
                        {
                            // A decimal comma is turned into a point so the calculator gets an
                            // invariant number, e.g. "1,5" becomes "1.5".
                            rule = rule.Replace(pair.Key, ((decimal)pv).ToString().Replace(',', '.'));
                        }
                        else if (pv is double)
                        {
                            rule = rule.Replace(pair.Key, ((double)pv).ToString().Replace(',', '.'));
                        }
                        else
                        {
                            // Other types are inserted with ToString as they are, so a non-numeric
                            // value reaches the calculator as text.
                            rule = rule.Replace(pair.Key, pv.ToString());
                        }
                    }
                }
                #endregion
                #region Подстановка значений ссылок, устанвленных на данные в других отчетах
                foreach (KeyValuePair<string, decimal> pair in value_hash)
                {
                    //Подстановка значения параметра! Это обязательное действите!
                    rule = rule.Replace(pair.Key, pair.Value.ToString().Replace(',', '.'));
                }
                #endregion
                // A null result clears the destination, and the value-changed event is raised in
                // either case.
                decimal? value = CommonCalculator.CalculateDataWithFormulas(rule, false);

                //------------------------------------------------------
                if (value.HasValue)
                    JSONDestinationProperty.Value = value.Value;
                else
                    JSONDestinationProperty.Value = null;

                //Генерация события изменения значения формулы
                Rise_OnValueChanged();
            }
        }

        private void prop_OnChange(object sender, EventArgs e)
        {
            // While the helper has recalculation locked, source changes are ignored; nothing here
            // replays them once the lock is released.
            if (DataReaderTableHelper.IsLockRecalculation)
                return;
            RecalculateDataNoOutput();
        }
    }
}
