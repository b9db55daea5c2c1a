/*
 * Defines a collection-style row that pairs a required workstation reference with a Boolean
 * shortcut flag, plus a static class of names and default journal columns for building views
 * without a row instance. Every constructor sets the type names, and then initRow creates both
 * fields under onload, attaches the workstation filter and subscribes the row when its document
 * accepts subscriptions. The filter and Summary read the parent row and document that the base
 * constructors set up. Save skips persistence for template rows. Empty ManualCode hooks run around
 * construction, summary building and saving.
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
    /// <summary>
    /// Static names and default journal columns for FDGPARMList, the workstation list with a
    /// shortcut flag.
    /// </summary>
    public static class FDGPARMList_Constants
    {
        /// <summary>
        /// Must match the typeName_ assigned in every constructor and the key passed to
        /// GetRowTemplate, so one type is not split under two names.
        /// </summary>
        public const string FDGPARMList_TypeName="FDGPARMList";

        public const string WPRef="WPRef";

        public const string WPRef_Filter="WPRef_ID";

        /// <summary>
        /// The names are kept as spelled, "Crate" included; they are field keys and must match
        /// F_N_IsCrateShortCut.
        /// </summary>
        public const string IsCrateShortCut="IsCrateShortCut";

        public const string IsCrateShortCut_Filter="IsCrateShortCut_ID";

        /// <summary>
        /// Returns the same text as FDGen_FDApp_Caption, because both read "Caption" from the
        /// shared Document resources rather than from a resource for this row type.
        /// </summary>
        public static string FDGPARMList_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager Strings=FDGenerationPack.Resources.Document.ResourceManager;
            return Strings.GetString("Caption",Culture);
        }

        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn column=null;
            // The extra true argument sets this list's default system columns apart from
            // FDGen_FDApp's.
            System.Collections.Generic.List<IFDJournalParameterColumn> columns=Common.RowViewHelper.DefaultSystemRowViewColumns(culture,true);
            // Column headers come from this type's own DefView resources, keyed by the field-name
            // constants, so renaming a constant also needs a matching resource key.
            System.Resources.ResourceManager Strings=FDGenerationPack.Resources.FDGPARMList_DefView.ResourceManager;

            column=new Common.FDJournalParameterColumn(WPRef,Strings.GetString(WPRef,culture),ColumnSortType.None,culture?.Name,false,true,System.Data.DbType.String,typeof(GalbeTec));
            // Must agree with the "FDWorkPlace" type name passed to the GalbeTec in initRow, so
            // the column and the field point at the same document type.
            column.CustomAttributeSet("DocumentTypeName","FDWorkPlace");
            columns.Add(column);

            // The Boolean enum column is declared with a String DbType, matching the reference
            // column.
            column=new Common.FDJournalParameterColumn(IsCrateShortCut,Strings.GetString(IsCrateShortCut,culture),ColumnSortType.None,culture?.Name,false,true,System.Data.DbType.String,typeof(FieldEnum));
            // Ties the column to the same "Boolean" enumerator that initRow loads through
            // EnumeratorToDataTable for the row field.
            column.CustomAttributeSet("EnumName","Boolean");
            columns.Add(column);

            // The resulting order is the system columns first, then WPRef, then IsCrateShortCut.
            return columns;
        }
    }

    /// <summary>
    /// One workstation the package installs on, with a flag for creating a desktop shortcut; the
    /// workstation choice is filtered in WPRef_OnFieldFilter.
    /// </summary>
    public class FDGPARMList : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Filled only for a non-template row that has a document; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;

        public const string F_N_WPRef="WPRef";

        public GalbeTec FIELD_WPRef
        {
            get
            {
                return WPRef_;
            }
        }

        public string WPRef_Summary
        {
            get
            {
                // Returns empty instead of null when the reference has no display value, so
                // Summary can concatenate it without checks.
                return WPRef_.ViewValue==null?string.Empty:WPRef_.ViewValue.ToString();
            }
        }

        public BELLERIA.BLL.Document.IDocument WPRef
        {
            get
            {
                return WPRef_.Value;
            }
            set
            {
                WPRef_.Value=value;
            }
        }

        public const string F_N_IsCrateShortCut="IsCrateShortCut";

        public FieldEnum FIELD_IsCrateShortCut
        {
            get
            {
                return IsCrateShortCut_;
            }
        }

        public string IsCrateShortCut_Summary
        {
            get
            {
                // Same empty-for-null rule as WPRef_Summary, applied to the enum's display text.
                return IsCrateShortCut_.ViewValue==null?string.Empty:IsCrateShortCut_.ViewValue.ToString();
            }
        }

        /// <summary>
        /// The enum is stored as an int; the field starts at -1, which is outside the normal
        /// true/false pair, so reading it before it is set casts -1.
        /// </summary>
        public enumBoolean IsCrateShortCut
        {
            get
            {
                return (enumBoolean)IsCrateShortCut_.Value;
            }
            set
            {
                IsCrateShortCut_.Value=(int)value;
            }
        }

        /// <summary>
        /// Both cached fields are created in initRow and rebound in loadFieldsBack; the accessor
        /// properties above dereference them without null checks.
        /// </summary>
        GalbeTec WPRef_=null;
        FieldEnum IsCrateShortCut_=null;

        public FDGPARMList(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,System.Guid IDnew) : base(parent,parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            // Only this constructor marks the row new, and it does so before initRow so that field
            // setup already sees a new row.
            isNew=true;
            initRow(parent,parentRow);
            // The ID is written under onload so it is treated as loading and not as a user edit.
            onload=true;
            FieldByName("ID").FieldValue=IDnew;
            onload=false;
            AfterConstructor_ManualCode();
        }

        public FDGPARMList(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow) : base(parent,parentRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGPARMList(BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow) : base(parent,parentRow,parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGPARMList(BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,Boolean template) : base(document,parent,parentRow,parentTreeRow,template)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGPARMList(BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,Boolean template) : base(document,parent,parentRow,template)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGPARMList(IDocumentManager manager,BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,BELLERIA.BLL.Document.IRow parentTreeRow,Boolean template,String typeName) : base(manager,document,parent,parentRow,parentTreeRow,template,typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        public FDGPARMList(IDocumentManager manager,BELLERIA.BLL.Document.IDocument document,BELLERIA.BLL.Document.IRowCollection parent,BELLERIA.BLL.Document.IRow parentRow,Boolean template,String typeName) : base(manager,document,parent,parentRow,template,typeName)
        {
            BeforeConstructor_ManualCode();
            typeName_="FDGPARMList";
            documentTypeName_="FDGenerationPack";
            initRow(parent,parentRow);
            AfterConstructor_ManualCode();
        }

        void initRow(IRowCollection parent,IRow parentRow)
        {
            rowDataType_=RowDataType.Collection;
            // Like the caption, the field captions below are stored as Base64 and decoded at run
            // time.
            current_caption_=SystemUtils.StringFromBase64String("0KHQv9C40YHQvtC6INCQ0KDQnA==");
            // Only a non-template row attached to a document asks the document for the
            // "FDGPARMList" template.
            if(document_!=null && !isTemplate_)
                rowtemplate=Document.GetRowTemplate("FDGPARMList");
            // Fields are created and given defaults under onload, so setup does not count as
            // edits; onload is cleared at the end of initRow.
            onload=true;
            summary_template_="";
            WPRef_=new GalbeTec(F_N_WPRef, new object[]{"FDWorkPlace", this, System.Guid.Empty});
            WPRef_.CodeName="DocumentReference";
            // A required reference to an FDWorkPlace document, starting at Guid.Empty.
            WPRef_.AllowDBNull=false;
            WPRef_.Caption=SystemUtils.StringFromBase64String("0JDQoNCc");
            WPRef_.ParentRow=this;
            fieldAdd(F_N_WPRef,WPRef_);
            // The filter is attached once here, so every lookup for the workstation reference gets
            // narrowed by the rules below.
            WPRef_.OnFieldFilter+=new FieldFilterEvent(WPRef_OnFieldFilter);
            IsCrateShortCut_=new FieldEnum(F_N_IsCrateShortCut, new object[]{-1});
            // Enum lookup values load only when a Manager exists; without one the field has no
            // DataTable.
            if(Manager!=null)
                IsCrateShortCut_.DataTable=((IRow)this).Manager.EnumeratorToDataTable("Boolean",false);
            IsCrateShortCut_.CodeName="Boolean";
            IsCrateShortCut_.AllowDBNull=false;
            IsCrateShortCut_.Caption=SystemUtils.StringFromBase64String("0KHQvtC30LTQsNGC0Ywg0Y/RgNC70YvQug==");
            IsCrateShortCut_.ParentRow=this;
            fieldAdd(F_N_IsCrateShortCut,IsCrateShortCut_);
            // Set only when the base row defines ParentTreeRowID; it gets Guid.Empty when there is
            // no tree parent.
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
        /// Limits the workstation choice to workstations listed in this package's FDGenPackWP rows
        /// and not already used in an FDGPARMList row under the same parent. Both conditions sit in
        /// an AND group, so both must hold.
        /// </summary>
        private void WPRef_OnFieldFilter(object sender,FieldFilterArgs e)
        {
            // Fixed group keys let repeated filter calls find the same groups again instead of
            // adding duplicates.
            IFDFilterGroup rootgroup=e.GetGroup("18a9c461adb74102920e76eaeef32482",FDFilterGroup_operand.AND,true);
            IFDFilterGroup subgroup;
            subgroup=rootgroup.AddFilterGroup(FDFilterGroup_operand.AND,1,string.Empty,
            "4727a34ceb0f40309da9e7775796992a");
            // First condition: the candidate's DocumentID must appear among the WPRef values of
            // FDGenPackWP rows whose DocumentID equals this row's DocumentID, that is, the
            // workstations assigned to this package.
            subgroup.
            AddFilter("DocumentID",FDFilter_operand.in_block,null).
            AddFilterValuesList("FDGenPackWP","WPRef","DocumentID",FDFilter_operand.equal,DocumentID);
            // Second condition: the candidate is excluded if any FDGPARMList row with the same
            // ParentRowID already references it. The cast requires ParentRow to be an
            // FDGenInstallers and throws InvalidCastException otherwise.
            subgroup.
            AddFilter("DocumentID",FDFilter_operand.not_in_block,null).
            AddFilterValuesList("FDGPARMList","WPRef","ParentRowID",FDFilter_operand.equal,((FDGenInstallers)ParentRow).ID);
        }

        /// <summary>
        /// A template row never persists; the hooks still run and the result stays true.
        /// </summary>
        public override bool Save(Boolean recursive)
        {
            Boolean result=true;
            BeforeSave_ManualCode();

            if(!isTemplate_)
            {
                result=base.Save(recursive);
            }

            // The hook receives the recursive flag, not the outcome of the save.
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

            // The parameterless overload passes false to the hook, as if recursion were off.
            AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// This row owns no child collections, so every key, including a blank one, returns null.
        /// </summary>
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

        public override string Summary
        {
            get
            {
                // A template row shows its type name instead of field data.
                if(isTemplate_)
                    return base.TypeName;

                string result=String.Empty;

                // A non-blank summary template wins; the field-based text is built only when the
                // template is blank or produces only whitespace.
                if(!String.IsNullOrWhiteSpace(summary_template_))
                {
                    result=CalculatedSummary(summary_template_);

                    if(!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // e.g. "WS-01 Yes " when both fields are set; empty fields add nothing.
                result=String.Empty
                +(FIELD_WPRef.IsEmpty?String.Empty:WPRef_Summary+" ")
                +(FIELD_IsCrateShortCut.IsEmpty?String.Empty:IsCrateShortCut_Summary+" ")
                +String.Empty
                ;

                if(String.IsNullOrWhiteSpace(result))
                {
                    // This fallback is reached only when both fields contributed nothing and the
                    // row has at least one field. In that case the Name field is preferred when it
                    // holds a value.
                    if(FieldKeys.Count>0)
                    {
                        IField field=FieldByName("Name");
                        if(field!=null && field.FieldValue!=null)
                        {
                            result=field.FieldValue.ToString();
                        }
                        else
                        {
                            // Fallback to the workstation text, cut to 511 characters when it is
                            // 512 or longer.
                            if((object)WPRef_Summary!=null)
                            if(WPRef_Summary.Length<512)
                                result=WPRef_Summary;
                            else
                                result=WPRef_Summary.Substring(0,511);
                        }
                    }
                }

                // The hook may replace the final text; as written, it returns the text unchanged.
                result=GetSummary_ManualCode(result);
                return result;
            }
        }

        public override IRow Copy()
        {
            // The copy shares the manager, document, parent and tree position, and isCopy_ is set
            // before CopyTo fills in the fields.
            IRow result=new FDGPARMList(manager_,document_,parent_,ParentRow,ParentTreeRow,false,TypeName);
            ((FDGPARMList)result).isCopy_=true;
            CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            // Only the base copy runs; this type adds no field-specific copying.
            base.CopyTo(row);
        }

        protected override void loadFieldsBack()
        {
            // Both cached fields must be rebound from the restored collection before the base
            // continues.
            WPRef_=(GalbeTec)fieldcollection[F_N_WPRef];
            IsCrateShortCut_=(FieldEnum)fieldcollection[F_N_IsCrateShortCut];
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
                // Neither of this row's fields carries per-language values.
                return false;
            }
        }

        public override bool IsLoggable
        {
            get
            {
                // Changes to rows of this type are reported as not loggable.
                return false;
            }
        }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }

        #region ManualCode
        /// <summary>
        /// The constructors call this hook before the type names are set and call
        /// AfterConstructor_ManualCode once initRow has created the fields.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {}

        protected void AfterConstructor_ManualCode()
        {}

        /// <summary>
        /// This hook is the last step of Summary and can rewrite any of its results, though
        /// template rows and results from a non-blank summary template return before reaching it.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            return result;
        }

        protected void BeforeSave_ManualCode()
        {}

        /// <summary>
        /// The parameter named result receives the recursion flag passed by the Save overloads.
        /// </summary>
        protected void AfterSave_ManualCode(Boolean result)
        {}
        #endregion ManualCode
    }
}
