/*
 * Defines a row with two string fields, Name and Code, each capped at 250 characters, plus a
 * static class that builds the journal column lists for the default view and for viewSOLMERA.
 * Every constructor sets both type names to "SOLMERA" and runs initRow. initRow removes
 * ParentRowID, adds the two fields, fills ParentTreeRowID when that field exists, and subscribes
 * the row to its document when the document is an IObjectSubscriber. The *_ManualCode hooks wrap
 * construction, saving and the summary. Here they are empty, or pass the value through.
 * loadFieldsBack re-reads Name_ and Code_ from the field collection, so the typed properties keep
 * pointing at the current fields.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using System.Globalization;
using System.Resources;
#endregion
namespace BELLERIA.BLL.Objects.SOLMERA
{
    public class SOLMERA : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {

    #region Constants

    /// <summary>
    /// These field-name constants are the keys used by fieldAdd, FieldByName and fieldcollection.
    /// </summary>
    public const string F_N_Name="Name";
    public const string F_N_Code="Code";
    #endregion
    #region Properties



        #region Fields



    /// <summary>
    /// Название
    /// </summary>
    public  FieldString FIELD_Name
    {
        get
        {
            return Name_;

        }
    }
    /// <summary>
    /// Возвращает представление поля FieldName 
    /// </summary>
    public string Name_Summary
    {
        get
        {
            // A null ViewValue becomes an empty string, so Name_Summary itself is never null.
            return FIELD_Name.ViewValue==null?string.Empty:FIELD_Name.ViewValue.ToString();
        }
    }   

    /// <summary>
    /// Возвращает или устанавливает значение поля FieldName
    /// </summary>
    public string Name
    {
        get
        {
                return Name_.Value;
        }
        set
        {
            // Null, empty or whitespace-only values are stored as given, without trimming. For
            // example, "   " is kept as is.
            if (string.IsNullOrWhiteSpace(value))
            {
                Name_.Value=value;
            }
            else
            {
                // Longer values are cut to the field's MaxLength. A 300-character string keeps its
                // first 250 characters.
                Name_.Value=value.Length>250?value.Substring(0,250):value;
            }
        }
    }


    /// <summary>
    /// Код для вложенного документа
    /// </summary>
    public  FieldString FIELD_Code
    {
        get
        {
            return Code_;

        }
    }
    /// <summary>
    /// Возвращает представление поля FieldCode 
    /// </summary>
    public string Code_Summary
    {
        get
        {
            return FIELD_Code.ViewValue==null?string.Empty:FIELD_Code.ViewValue.ToString();
        }
    }   

    /// <summary>
    /// Возвращает или устанавливает значение поля FieldCode
    /// </summary>
    public string Code
    {
        get
        {
                return Code_.Value;
        }
        set
        {
            // Same rules as Name: blank values are stored unchanged, and longer ones are cut to
            // 250 characters.
            if (string.IsNullOrWhiteSpace(value))
            {
                Code_.Value=value;
            }
            else
            {
                Code_.Value=value.Length>250?value.Substring(0,250):value;
            }
        }
    }

    #endregion
    #region Fields_Templates
    /// <summary>
    /// Set in initRow only for a non-template row attached to a document. It stays null on the
    /// template row itself.
    /// </summary>
    protected BELLERIA.BLL.Document.IRow rowtemplate;

    #endregion
    #region References


    /// <summary>
    /// Null until initRow runs. loadFieldsBack reassigns both references.
    /// </summary>
    private FieldString Name_=null;
    private FieldString Code_=null;
  

    #endregion
       #endregion
    #region Constructors



    /// <summary>
    /// Marks the row as new, initialises it, then stores IDnew in the ID field while onload is
    /// true, the same way initRow sets its fields.
    /// </summary>
    public SOLMERA(IRowCollection parent,IRow parentRow, Guid IDnew)
        : base(parent,parentRow)
    {
        BeforeConstructor_ManualCode();
        typeName_="SOLMERA";
        documentTypeName_="SOLMERA";
        isNew=true;
        initRow(parent, parentRow);
        onload=true;
            FieldByName("ID").FieldValue = IDnew;
            onload=false;
            AfterConstructor_ManualCode();
        }

    public SOLMERA(IRowCollection parent, IRow parentRow) : base(parent,parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="SOLMERA";
            documentTypeName_="SOLMERA";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


        public SOLMERA(IRowCollection parent,IRow parentRow,IRow parentTreeRow)
        : base(parent,parentRow, parentTreeRow)
    {
        BeforeConstructor_ManualCode();
        typeName_="SOLMERA";
        documentTypeName_="SOLMERA";
        initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }



    public SOLMERA(IDocument document,IRowCollection parent,IRow parentRow,IRow parentTreeRow,bool template) 
        : base(document, parent,parentRow,parentTreeRow,template)
    {

        BeforeConstructor_ManualCode();
        typeName_="SOLMERA";
        documentTypeName_="SOLMERA";
        initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }


    public SOLMERA(IDocument document,IRowCollection parent,IRow parentRow,bool template) 
            : base(document,parent,parentRow,template)
        {
             BeforeConstructor_ManualCode();
            typeName_="SOLMERA";
        documentTypeName_="SOLMERA";
            initRow(parent, parentRow);
             AfterConstructor_ManualCode();
        }




    /// <summary>
    /// The typeName argument goes to the base, but typeName_ is then overwritten with "SOLMERA".
    /// The document builds its row template through this constructor.
    /// </summary>
    public SOLMERA(IDocumentManager manager, IDocument document,IRowCollection parent,IRow parentRow,IRow parentTreeRow,bool template, string typeName ) 
        : base(manager, document, parent,parentRow, parentTreeRow, template, typeName)
        {
             BeforeConstructor_ManualCode();
            typeName_="SOLMERA";
        documentTypeName_="SOLMERA";
             initRow(parent, parentRow);
               AfterConstructor_ManualCode();
        }    

        public SOLMERA(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
             BeforeConstructor_ManualCode();
            typeName_="SOLMERA";
        documentTypeName_="SOLMERA";
            initRow(parent, parentRow);
             AfterConstructor_ManualCode();
        }




    private void initRow(IRowCollection parent,IRow parentRow)
    {
            // Marks the row as collection data.
            rowDataType_=RowDataType.Collection;
            // Uses the same encoded string as the document's SOLMERACaption.
            current_caption_=BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQniDQv9C+INC/0L7QtNGH0LjQvdC10L3QvdC+0YHRgtC4");
        #region Code for Row template
    if (document_!=null&&isTemplate_==false) rowtemplate=base.Document.GetRowTemplate("SOLMERA");
        #endregion
            // Removes the ParentRowID field that these rows do not keep.
            fieldRemove("ParentRowID");
            // onload stays true for all field setup and subscription, until the end of this
            // method.
            onload=true;
            // An empty summary template makes Summary skip CalculatedSummary and build its text
            // from Name.
            summary_template_="";
            Name_=new FieldString(F_N_Name,  string.Empty);
        Name_.MaxLength=250;
        Name_.CodeName=@"String";
        // Name rejects DB null, while Code (below) allows it.
        Name_.AllowDBNull=false;
        Name_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC40LzQtdC90L7QstCw0L3QuNC1");
        Name_.ParentRow=this;

        fieldAdd(F_N_Name, Name_);

        Code_=new FieldString(F_N_Code,  string.Empty);
        Code_.MaxLength=250;
        Code_.CodeName=@"String";
        Code_.AllowDBNull=true;
        Code_.Caption=BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC0");
        Code_.ParentRow=this;

        fieldAdd(F_N_Code, Code_);




            if (parent != null && isTemplate_ == false)
            {

            }

            // Runs only if the field exists. It stores the tree parent's ID, or Guid.Empty when
            // there is no tree parent.
            if (FieldByName("ParentTreeRowID") != null)
            {
        FieldByName("ParentTreeRowID").FieldValue=ParentTreeRow==null?Guid.Empty:ParentTreeRow.ID;
            }
       // For the SOLMERA document this goes to its SubScribe_Row, which relays the row's save,
       // delete and information events.
       if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
        }


            onload=false;

        }
      

        /// <summary>
        /// Сохранение строки
        /// </summary>
        /// <returns></returns>
        public override bool Save(bool recursive)
        {
            // A template row skips the base save and reports true. Both hooks still run.
            bool nc = true;
            BeforeSave_ManualCode();
            if (isTemplate_ == false)
            {
                nc = base.Save(recursive);
            }
            AfterSave_ManualCode(recursive);
            return nc;
        }
        /// <summary>
        /// Сохранение документа
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            bool nc = true;
            BeforeSave_ManualCode();
            if (isTemplate_ == false)
            {
                nc = base.Save();
            }
            // The after-save hook gets false here, while the other overload passes its recursive
            // flag.
            AfterSave_ManualCode(false);
            return nc;
        }

    #endregion
        #region UsedMethod
        public override IRowCollection PieceByKey(string Key)
        {
            // There are no child collections. Templates, blank keys and every other key all return
            // null.
            if (isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                default:
                    return null;
            }

        }
        /// <summary>
        /// Получить строку состояния
        /// </summary>
        string IRow.Summary
        {
            get
            {
                return Summary;
        }
        }
        /// <summary>
        /// Строка, отображаемая в журнале и в поле табличной части
        /// </summary>
        public override string Summary
        {
            get
            {

                // A template row shows the base type name instead of field data.
                if (isTemplate_) return base.TypeName;

                string result = string.Empty;
                // The template is evaluated only when it is not blank. A blank computed result
                // falls through to the Name-based text.
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // Name's view text plus a trailing space. For example, Name "Alpha" gives "Alpha
                // ". An empty Name leaves result empty.
                result = string.Empty+(FIELD_Name.IsEmpty ? String.Empty : Name_Summary + " ")+string.Empty;

                if (String.IsNullOrWhiteSpace(result))
                {

                    if (FieldKeys.Count > 0)
                    {

                        // Fallback: the raw value of the Name field, converted to text.
                        IField f = FieldByName(F_N_Name);//имя первого поля в таблице
                        if (f != null && f.FieldValue != null)
                        {
                            result = f.FieldValue.ToString();
                        }
                        else
                        {

                            // Values of 512 characters or more are cut to their first 511.
                            if (Name_Summary != null) if (Name_Summary.Length < 512) result = Name_Summary;
                                else result = Name_Summary.Substring(0, 511);//иначе, обрезанное значение из возможных представлений поля

                        }

                    }
                }
                // Every path except the template and a successful computed template passes through
                // this hook. Here the hook returns its input unchanged.
                result = GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// Копирует строку
        /// </summary>
        /// <returns></returns>
        public override BELLERIA.BLL.Document.IRow Copy()
        {
            // The copy is a non-template row with the same manager, document, parent, parent row,
            // tree parent and type name. It is flagged as a copy before CopyTo fills it.
            BELLERIA.BLL.Document.IRow row = (BELLERIA.BLL.Document.IRow)new SOLMERA(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
            ((SOLMERA)row).isCopy_=true;
            CopyTo(row);
     return row;

   }

   /// <summary>
   ///
   /// </summary>
   /// <param name="row"></param>
   public override void CopyTo(BELLERIA.BLL.Document.IRow row)
   {
       base.CopyTo(row);
   }



    protected override void loadFieldsBack()
    {


            // The direct casts require both fields to be present in the collection as FieldString.
            // They are reassigned before the base runs.
            Name_=(FieldString)fieldcollection[F_N_Name];
            Code_=(FieldString)fieldcollection[F_N_Code];
            base.loadFieldsBack();
        }



    protected override void loadCollectionBack()
    {


            base.loadCollectionBack();
        }







        public override bool IsHaveMultilanguageData
        {
            get { return false; }
        }

        public override bool IsLoggable
        {
            get
                {
                    return false;
                }
        }







        protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
        #endregion
        #region EditUserCode
        protected void BeforeConstructor_ManualCode()
        {

        }
        protected void AfterConstructor_ManualCode()
        {

        }
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }
        protected void BeforeSave_ManualCode()
        {

        }
        protected void AfterSave_ManualCode(bool result)
        {

        }


        #endregion
    }
    /// <summary>
    /// User Document Row  Constants
    /// </summary>
    public static class SOLMERA_Constants
    {
        /// <summary>
        /// Name and Code equal the field-name constants. They serve as both column names and
        /// resource keys.
        /// </summary>
        public const string SOLMERA_TypeName="SOLMERA";
        public const string Name="Name";
        public const string Name_Filter="Name";
        public const string Code="Code";
        public const string Code_Filter="Code";
        /// <summary>
        /// Reads the same "Caption" resource as Document_Constants.Caption.
        /// </summary>
        public static string SOLMERA_Caption(CultureInfo Culture)
        {
            ResourceManager resxManager = BELLERIA.BLL.Objects.SOLMERA.Resources.Document.ResourceManager;
            return resxManager.GetString("Caption", Culture);
        }
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;
            // Starts from the system row columns, without extra flags, and then appends this row's
            // columns.
            List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture,
                false, false);
            ResourceManager resxManager = BELLERIA.BLL.Objects.SOLMERA.Resources.SOLMERA.ResourceManager;
            // In the default view Name comes before Code. Column captions come from the SOLMERA
            // resources.
            c = new BELLERIA.BLL.Common.FDJournalParameterColumn(Name,
                resxManager.GetString(Name, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            cols.Add(c);
            c = new BELLERIA.BLL.Common.FDJournalParameterColumn(Code,
                resxManager.GetString(Code, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            cols.Add(c);

            return cols;
        }

        public static List<IFDJournalParameterColumn> GetViewColumns_viewSOLMERA(CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;
            List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture,
                false, false);
            ResourceManager resxManager = BELLERIA.BLL.Objects.SOLMERA.Resources.viewSOLMERA.ResourceManager;
            // In viewSOLMERA the order is reversed, with Code first. Captions here come from the
            // viewSOLMERA resources.
            c = new BELLERIA.BLL.Common.FDJournalParameterColumn(Code,
                resxManager.GetString(Code, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            cols.Add(c);
            c = new BELLERIA.BLL.Common.FDJournalParameterColumn(Name,
                resxManager.GetString(Name, culture), ColumnSortType.AsString, culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            cols.Add(c);

            return cols;
        }
    }
}
