/*
 * Defines a document row that carries one reference to another document, plus constants and
 * default journal view columns for that row type. Every constructor runs the empty before-hook,
 * sets the type and document names, calls initRow to build the reference field and subscribe to
 * the document when it supports that, then runs the empty after-hook. The summary text comes from
 * the reference's view value, with a Name field or the raw reference summary as fallbacks. Saving
 * reaches the base class only for non-template rows, but the save hooks run in both cases.
 */
using System;
using System.Data;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDGenerationPack
{
    public static class FDGen_FDApp_Constants
    {
        public const string FDGen_FDApp_TypeName="FDGen_FDApp";

        public const string FDAppRef="FDAppRef";

        public const string FDAppRef_Filter="FDAppRef_ID";

        /// <summary>
        /// Reads the "Caption" entry from the Document resource set for the given culture;
        /// ResourceManager falls back through parent cultures and yields null when no entry is
        /// found.
        /// </summary>
        public static string FDGen_FDApp_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager Strings=FDGenerationPack.Resources.Document.ResourceManager;
            return Strings.GetString("Caption",Culture);
        }

        /// <summary>
        /// Starts from the system default row columns and appends one column for the reference
        /// field, so the returned list holds the defaults followed by the reference column.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column=null;
            System.Collections.Generic.List<IFDJournalParameterColumn> columns=Common.RowViewHelper.DefaultSystemRowViewColumns(culture);
            System.Resources.ResourceManager Strings=FDGenerationPack.Resources.FDGen_FDApp_DefView.ResourceManager;

            column=new Common.FDJournalParameterColumn(FDAppRef,Strings.GetString(FDAppRef,culture),ColumnSortType.None,culture?.Name,false,true,System.Data.DbType.String,typeof(GalbeTec));
            // Tells the column which document type the reference points at; it must agree with the
            // type name passed to the GalbeTec in initRow.
            column.CustomAttributeSet("DocumentTypeName","FDApplication");
            columns.Add(column);

            return columns;
        }
    }

    public class FDGen_FDApp : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled in initRow from the document's template for this type, only when the row belongs
        /// to a document and is not itself a template; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;

        public const string F_N_FDAppRef="FDAppRef";

        public GalbeTec FIELD_FDAppRef
        {
            get
            {
                return FDAppRef_;
            }
        }

        public string FDAppRef_Summary
        {
            get
            {
                return FDAppRef_.ViewValue==null?string.Empty:FDAppRef_.ViewValue.ToString();
            }
        }

        public BELLERIA.BLL.Document.IDocument FDAppRef
        {
            get
            {
                return FDAppRef_.Value;
            }
            set
            {
                FDAppRef_.Value=value;
            }
        }

        /// <summary>
        /// Created in initRow and rebound in loadFieldsBack, so it points at the object stored in
        /// the field collection under F_N_FDAppRef.
        /// </summary>
        GalbeTec FDAppRef_=null;

        /// <summary>
        /// Used by the collection's NewRow: marks the row new and writes the given ID after
        /// initRow, between onload=true and onload=false like initRow's own field setup;
        /// FieldByName("ID") must return a field here or the write throws.
        /// </summary>
        public FDGen_FDApp(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,System.Guid IDnew) : base(parent,parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            isNew=true;
            initRow(parent,parentRow);
            onload=true;
            FieldByName("ID").FieldValue=IDnew;
            onload=false;
            AfterConstructor_ManualCode();
        }

        public FDGen_FDApp(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow) : base(parent,parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGen_FDApp(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent,parentRow,parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGen_FDApp(BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,Boolean template) : base(document,parent,parentRow,parentTreeRow,template)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGen_FDApp(BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,Boolean template) : base(document,parent,parentRow,template)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGen_FDApp(IDocumentManager manager,BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,Boolean template,String typeName) : base(manager,document,parent,parentRow,parentTreeRow,template,typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGen_FDApp(IDocumentManager manager,BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,Boolean template,String typeName) : base(manager,document,parent,parentRow,template,typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGen_FDApp";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Shared setup for every constructor: sets the caption from an encoded string, fetches the
        /// row template, removes the ParentRowID field, adds the reference field and subscribes the
        /// row to its document, with the field work wrapped in onload=true and onload=false.
        /// </summary>
        void initRow(IRowCollection parent,IRow parentRow)
        {
            rowDataType_=RowDataType.Collection;
            current_caption_=SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40Y8=");
            if(document_!=null && !isTemplate_)
                rowtemplate=Document.GetRowTemplate("FDGen_FDApp");
            fieldRemove("ParentRowID");
            onload=true;
            summary_template_="";
            // The field gets this row and Guid.Empty as its arguments; the name it is registered
            // under is the key loadFieldsBack reads back later.
            FDAppRef_=new GalbeTec(F_N_FDAppRef, new object[]{"FDApplication", this, System.Guid.Empty});
            FDAppRef_.CodeName="DocumentReference";
            FDAppRef_.AllowDBNull=false;
            FDAppRef_.Caption=SystemUtils.StringFromBase64String("0J/RgNC40LvQvtC20LXQvdC40LU=");
            FDAppRef_.ParentRow=this;
            fieldAdd(F_N_FDAppRef,FDAppRef_);
            // ParentTreeRowID is written only when the row has that field; a row with no tree
            // parent stores Guid.Empty there.
            if(FieldByName("ParentTreeRowID")!=null)
            {
                FieldByName("ParentTreeRowID").FieldValue=ParentTreeRow==null?System.Guid.Empty:ParentTreeRow.ID;
            }
            if(Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }
            onload=false;
        }

        /// <summary>
        /// Template rows skip the base save and report true, but both hooks still run, so
        /// AfterSave_ManualCode receives the recursive flag even when nothing was written.
        /// </summary>
        public override bool Save(Boolean recursive)
        {
            Boolean result=true;
            BeforeSave_ManualCode();

            if(!isTemplate_)
            {
                result=base.Save(recursive);
            }

            AfterSave_ManualCode(recursive);
            return result;
        }

        public override bool Save()
        {
            Boolean result=true;
            BeforeSave_ManualCode();

            if(!isTemplate_)
            {
                result=base.Save();
            }

            AfterSave_ManualCode(false);
            return result;
        }

        public override IRowCollection PieceByKey(string Key)
        {
            if(isTemplate_)
                return null;
            if(String.IsNullOrWhiteSpace(Key))
                return null;
            return null;
        }

        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// Builds display text in stages: template rows give the base type name, then a computed
        /// summary_template_ result, then the reference summary, then fallbacks, with
        /// GetSummary_ManualCode getting the last word.
        /// </summary>
        public override string Summary
        {
            get
            {
                if(isTemplate_)
                    return base.TypeName;

                string result=String.Empty;

                // initRow sets summary_template_ to an empty string, so this branch is skipped
                // unless the template is assigned afterwards.
                if(!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result=CalculatedSummary(summary_template_);

                    if(!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // For a reference whose view value is "App 7" this yields "App 7" with a trailing
                // space; an empty reference yields an empty string and moves on to the fallbacks.
                result=String.Empty
                +(FIELD_FDAppRef.IsEmpty?String.Empty:FDAppRef_Summary+" ")
                +String.Empty
                ;

                if(String.IsNullOrWhiteSpace(result))
                {
                    // With at least one field, the Name field wins when it exists and holds a
                    // value; otherwise the raw reference summary is used, cut to 511 characters.
                    if(FieldKeys.Count>0)
                    {
                        IField field=FieldByName("Name");
                        if(field!=null && field.FieldValue!=null)
                        {
                            result=field.FieldValue.ToString();
                        }
                        else
                        {
                            // Example: a 600-character summary becomes its first 511 characters,
                            // while one of exactly 511 characters passes through whole because the
                            // test is Length<512.
                            if((object)FDAppRef_Summary!=null)
                            if(FDAppRef_Summary.Length<512)
                                result=FDAppRef_Summary;
                            else
                                result=FDAppRef_Summary.Substring(0,511);
                        }
                    }
                }

                result=GetSummary_ManualCode(result);
                return result;
            }
        }

        /// <summary>
        /// The copy goes through the full constructor, so initRow gives it its own reference field,
        /// and it is flagged with isCopy_ before CopyTo moves the values across.
        /// </summary>
        public override IRow Copy()
        {
            IRow result=new FDGen_FDApp(manager_,document_,parent_,ParentRow,ParentTreeRow,false,TypeName);
            ((FDGen_FDApp)result).isCopy_=true;
            CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Rebinds FDAppRef_ to the field now held in fieldcollection before the base runs; the
        /// cast throws if that entry is not a GalbeTec.
        /// </summary>
        protected override void loadFieldsBack()
        {
            FDAppRef_=(GalbeTec)fieldcollection[F_N_FDAppRef];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData
        {
            get
            {
                return false;
            }
        }

        public override bool IsLoggable
        {
            get
            {
                return false;
            }
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region ManualCode
        /// <summary>
        /// These hooks are empty; code placed in them runs at fixed points in each constructor,
        /// each save and the Summary getter.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {}

        protected void AfterConstructor_ManualCode()
        {}

        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode()
        {}

        protected void AfterSave_ManualCode(Boolean result)
        {}
        #endregion ManualCode
    }
}
