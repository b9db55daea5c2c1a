using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Resources;
using System.Linq.Expressions;

using BELLERIA.Common;

using BELLERIA.BLL.Document.Events;



using FД = BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Common;


using BELLERIA.BLL.Objects;

using BELLERIA.BLL.Objects.OBJECTTYPE;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    /// <summary>
    /// Constants for PART
    /// </summary>
    public static class PART_Constants
    { 
        /// <summary>
        /// Име на типа            
        /// </summary>
        public const string PART_TypeName = "PART";
        /// <summary>
        /// Последователнен номер            
        /// </summary>
        public const string Sequence = "Sequence";
        /// <summary>
        /// Последователнен номер (Подправка при филтриране)
        /// </summary>
        public const string Sequence_Filter = "Sequence";
        /// <summary>
        /// Реквизити            
        /// </summary>
        public const string PartType = "PartType";
        /// <summary>
        /// Реквизити (Подправка при филтриране)
        /// </summary>
        public const string PartType_Filter = "PartType_ID";
        /// <summary>
        /// Наименование            
        /// </summary>
        public const string Caption = "Caption";
        /// <summary>
        /// Наименование (Подправка при филтриране)
        /// </summary>
        public const string Caption_Filter = "Caption";
        /// <summary>
        /// Име            
        /// </summary>
        public const string Name = "Name";
        /// <summary>
        /// Име (Подправка при филтриране)
        /// </summary>
        public const string Name_Filter = "Name";
        /// <summary>
        /// Коментар            
        /// </summary>
        public const string the_Comment = "the_Comment";
        /// <summary>
        /// Коментар (Подправка при филтриране)
        /// </summary>
        public const string the_Comment_Filter = "the_Comment";
        /// <summary>
        /// Ръчна тегистрация            
        /// </summary>
        public const string ManualRegister = "ManualRegister";
        /// <summary>
        /// Ръчна тегистрация (Подправка при филтриране)
        /// </summary>
        public const string ManualRegister_Filter = "ManualRegister_ID";
        /// <summary>
        /// При създаване            
        /// </summary>
        public const string OnCreateAction = "OnCreateAction";
        /// <summary>
        /// При създаване (Подправка при филтриране)
        /// </summary>
        public const string OnCreateAction_Filter = "OnCreateAction_ID";
        /// <summary>
        /// При запис            
        /// </summary>
        public const string OnSaveAction = "OnSaveAction";
        /// <summary>
        /// При запис (Подправка при филтриране)
        /// </summary>
        public const string OnSaveAction_Filter = "OnSaveAction_ID";
        /// <summary>
        /// При изпълнение            
        /// </summary>
        public const string OnRunAction = "OnRunAction";
        /// <summary>
        /// При изпълнение (Подправка при филтриране)
        /// </summary>
        public const string OnRunAction_Filter = "OnRunAction_ID";
        /// <summary>
        /// При изтриване            
        /// </summary>
        public const string OnDeleteAction = "OnDeleteAction";
        /// <summary>
        /// При изтриване (Подправка при филтриране)
        /// </summary>
        public const string OnDeleteAction_Filter = "OnDeleteAction_ID";
        /// <summary>
        /// Поведение при включване            
        /// </summary>
        public const string AddBehaivor = "AddBehaivor";
        /// <summary>
        /// Поведение при включване (Подправка при филтриране)
        /// </summary>
        public const string AddBehaivor_Filter = "AddBehaivor_ID";
        /// <summary>
        /// Обект за разширение            
        /// </summary>
        public const string ExtenderObject = "ExtenderObject";
        /// <summary>
        /// Обект за разширение (Подправка при филтриране)
        /// </summary>
        public const string ExtenderObject_Filter = "ExtenderObject_ID";
        /// <summary>
        /// Шаблон за резюме            
        /// </summary>
        public const string shablonBrief = "shablonBrief";
        /// <summary>
        /// Шаблон за резюме (Подправка при филтриране)
        /// </summary>
        public const string shablonBrief_Filter = "shablonBrief";
        /// <summary>
        /// Запис в журнал            
        /// </summary>
        public const string IsJournalChange = "IsJournalChange";
        /// <summary>
        /// Запис в журнал (Подправка при филтриране)
        /// </summary>
        public const string IsJournalChange_Filter = "IsJournalChange_ID";
        /// <summary>
        /// Изглед            
        /// </summary>
        public const string ChooseView = "ChooseView";
        /// <summary>
        /// Изглед (Подправка при филтриране)
        /// </summary>
        public const string ChooseView_Filter = "ChooseView_ID";
        /// <summary>
        /// Описва обекта            
        /// </summary>
        public const string IsObjectName = "IsObjectName";
        /// <summary>
        /// Описва обекта (Подправка при филтриране)
        /// </summary>
        public const string IsObjectName_Filter = "IsObjectName_ID";
        /// <summary>
        /// Журнал            
        /// </summary>
        public const string Journal = "Journal";
        /// <summary>
        /// Журнал (Подправка при филтриране)
        /// </summary>
        public const string Journal_Filter = "Journal_ID";
        /// <summary>
        /// Наименование
        /// </summary>
        public static string PART_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
            // Reads the key "Caption" from the Document resources, not PART_DefView, so this is
            // the caption of the PART type itself and not the header of the Caption column. A null
            // culture makes ResourceManager fall back to the current UI culture.
            return rm.GetString("Caption",Culture);
        }
        /// <summary>
        /// Builds the default list layout for PART rows: the system columns first, then one column
        /// per field in a fixed order. Each column's header comes from the PART_DefView resources
        /// in the given culture.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn pc = null;
            // Default system columns
            List<IFDJournalParameterColumn> cols = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture,false,true);
            // Column headers come from PART_DefView, keyed by the field name. If a key is missing
            // from the resources, the header is null rather than an error.
            System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.PART_DefView.ResourceManager;
            //Векторен код
 pc = new FDJournalParameterColumn("Sequence",rm.GetString("Sequence",culture),ColumnSortType.AsNumeric,culture?.Name,false,true,DbType.Int64,typeof(BELLERIA.BLL.Fields.FieldInt));
cols.Add(pc);
// реквизит
pc = new FDJournalParameterColumn("PartType",rm.GetString("PartType",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
 // The EnumName here is the constant PartType, whose value is "PartType". The enum name is
 // therefore the same text as the field name; changing the constant changes both.
 pc.CustomAttributeSet("EnumName",PartType);// PartType
cols.Add(pc);
 pc = new FDJournalParameterColumn("Caption",rm.GetString("Caption",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
cols.Add(pc);
 pc = new FDJournalParameterColumn("Name",rm.GetString("Name",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
cols.Add(pc);
 pc = new FDJournalParameterColumn("the_Comment",rm.GetString("the_Comment",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
cols.Add(pc);
pc = new FDJournalParameterColumn("ManualRegister",rm.GetString("ManualRegister",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
 // "Boolean" is used as the enum name for flag fields shown as enums. ManualRegister,
 // IsJournalChange and IsObjectName all follow the same pattern.
 pc.CustomAttributeSet("EnumName","Boolean");
cols.Add(pc);
// В процеса на разширението документа се определя как се изпълява при включване на обект
pc = new FDJournalParameterColumn(OnCreateAction,rm.GetString(OnCreateAction,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
 // The attribute names passed to CustomAttributeSet are plain strings. A misspelt name is not
 // caught here.
 pc.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
 pc.CustomAttributeSet("RowTypeName","PARTMENU");
cols.Add(pc);
// В процеса на разширението документа се определя как се изпълява при включване на обект
pc = new FDJournalParameterColumn(OnSaveAction,rm.GetString(OnSaveAction,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
 pc.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
 pc.CustomAttributeSet("RowTypeName","PARTMENU");
cols.Add(pc);
// В процеса на разширението документа се определя как се изпълява при включване на обект
pc = new FDJournalParameterColumn(OnRunAction,rm.GetString(OnRunAction,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
 pc.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
 pc.CustomAttributeSet("RowTypeName","PARTMENU");
cols.Add(pc);
// В процеса на разширението документа се определя как се изпълява при включване на обект
pc = new FDJournalParameterColumn(OnDeleteAction,rm.GetString(OnDeleteAction,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
 pc.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
 pc.CustomAttributeSet("RowTypeName","PARTMENU");
cols.Add(pc);
pc = new FDJournalParameterColumn("AddBehaivor",rm.GetString("AddBehaivor",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
 // The enum name "PartAddBehaivor" is spelt the same way as the field name AddBehaivor. Keep the
 // two in step when renaming.
 pc.CustomAttributeSet("EnumName","PartAddBehaivor");
cols.Add(pc);
// обект, който работи с разширението по време на неговото изпълнение. Пример, ако разширението е файл, този ред определя документа, на който принадлежи файла.
pc = new FDJournalParameterColumn(ExtenderObject,rm.GetString(ExtenderObject,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.GalbeTec));
cols.Add(pc);
 pc = new FDJournalParameterColumn("shablonBrief",rm.GetString("shablonBrief",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
cols.Add(pc);
pc = new FDJournalParameterColumn("IsJournalChange",rm.GetString("IsJournalChange",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
 pc.CustomAttributeSet("EnumName","Boolean");
cols.Add(pc);
// Така ще се визуализира
pc = new FDJournalParameterColumn(ChooseView,rm.GetString(ChooseView,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
 pc.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
 // ChooseView points at PARTVIEW rows, not at PARTMENU like the action columns.
 pc.CustomAttributeSet("RowTypeName","PARTVIEW");
cols.Add(pc);
pc = new FDJournalParameterColumn("IsObjectName",rm.GetString("IsObjectName",culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
 pc.CustomAttributeSet("EnumName","Boolean");
cols.Add(pc);
// Бази данни, които поддържат разширения като Oracle например не поддържат нативни типове данни за работа с изображения или друг бинарен тип данни. Затова се налага да се запазват в разини файлове, а в базата данни да се запазват само изводите
pc = new FDJournalParameterColumn(Journal,rm.GetString(Journal,culture),ColumnSortType.AsString,culture?.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.GalbeTec));
 // Journal is a GalbeTec column limited to documents of type FDPartJournal.
 pc.CustomAttributeSet("DocumentTypeName","FDPartJournal");
cols.Add(pc);

            //Векторен код
            return cols;
        }
    }
}
