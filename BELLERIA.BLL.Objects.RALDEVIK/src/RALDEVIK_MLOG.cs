/*
 * Defines the row type for entries that each hold a creation time, a reference to an account row
 * and a log text of up to 2048 characters. Every constructor runs BeforeConstructor_ManualCode,
 * sets the type and document names, calls initRow and then runs AfterConstructor_ManualCode.
 * initRow builds the three fields while onload is true, fills their defaults from the clock and
 * the logged-in account, and then subscribes the row to its document. Save runs the manual hooks
 * around the base save, and Summary builds display text from the date and account fields.
 * loadFieldsBack points the typed field references back at the shared fieldcollection.
 */
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;

using BELLERIA.BLL.Objects.RALDEVIK;


using BELLERIA.BLL.Fields;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.RALDEVIK
{
    /// <summary>
    /// A row of the RALDEVIK document; its rows live in RALDEVIK_MLOGCollection, which creates them
    /// through the Guid constructor.
    /// </summary>
    public class RALDEVIK_MLOG : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        #region Protected Variables


        #endregion




        #region Template
        /// <summary>
        /// Set in initRow from Document.GetRowTemplate only when the row has a document and is not
        /// itself a template; otherwise it stays null.
        /// </summary>
        protected BELLERIA.BLL.Document.IRow rowtemplate;
        #endregion


        #region Factory

        /// <summary>
        /// Used by RALDEVIK_MLOGCollection.NewRow(Guid) to build a new row: it sets isNew before
        /// initRow and writes the given ID inside its own onload bracket, since initRow has already
        /// reset onload to false.
        /// </summary>
        public RALDEVIK_MLOG(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            isNew = true;    // Для новой строки ставится флаг  IsNew = true
            initRow(parent, parentRow);
            onload = true;
            base.FieldByName("ID").FieldValue = IDnew; // ID
            onload = false;

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Unlike the Guid constructor, this one sets neither isNew nor the ID and leaves both to
        /// the base row.
        /// </summary>
        public RALDEVIK_MLOG(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// RALDEVIK_MLOGCollection.getTemplateRow builds its rows through this constructor.
        /// </summary>
        public RALDEVIK_MLOG(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The template flag goes to the base; when isTemplate_ ends up true, initRow skips the
        /// template lookup, Save skips persisting and Summary returns the type name.
        /// </summary>
        public RALDEVIK_MLOG(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public RALDEVIK_MLOG(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// Copy uses this constructor to build the new row from the source row's manager, document,
        /// collection, parents and type name, with template false.
        /// </summary>
        public RALDEVIK_MLOG(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public RALDEVIK_MLOG(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = RALDEVIK_MLOG_Constants.RALDEVIK_MLOG_TypeName;
            documentTypeName_ = "RALDEVIK";
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }


        /// <summary>
        /// Shared by every constructor. onload stays true from the field setup to the end, so
        /// default assignments and the ParentTreeRowID write happen in loading mode; fields are
        /// added with fieldAdd before their defaults are assigned.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Collection;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7QsdGA0LDQsdC+0YLQutCw");


            #region Template
            if (this.document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("RALDEVIK_MLOG");
            #endregion

            // Removes ParentRowID so this row type has no field of that name.
            fieldRemove("ParentRowID");

            onload = true;


            summary_template_ = "";




            // The single constructor argument is the initial value, DateTime.MinValue, which the
            // default assignment after fieldAdd replaces with local DateTime.Now.
            object[] FLDCreatedDT_args = new object[1];
            FLDCreatedDT_args[0] = DateTime.MinValue;


            FLDCreatedDT_ = new BELLERIA.BLL.Fields.FieldDateTime(F_N_FLDCreatedDT, FLDCreatedDT_args);
            FLDCreatedDT_.CodeName = @"DateTime";
            // AllowDBNull is false here, while the account and log fields below allow DB nulls.
            FLDCreatedDT_.AllowDBNull = false;
            FLDCreatedDT_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0Lgg0LLRgNC10LzRjw==");
            FLDCreatedDT_.ParentRow = this;

            fieldAdd(F_N_FLDCreatedDT, FLDCreatedDT_);

            // установка значения по умолчанию
            FLDCreatedDT_.AssignValue(DateTime.Now);

            // The FieldRow arguments are positional: initial Guid.Empty, the manager, the
            // referenced row type, the referenced document type and this row as owner. The two
            // type names must match the DocumentTypeName and RowTypeName attributes set in
            // RALDEVIK_MLOG_Constants.GetDefaultViewColumns. After fieldAdd, the default is
            // Manager.CurrentLoggedAccount.
            object[] CreatedByRefAcc_args = new object[5];



            CreatedByRefAcc_args[0] = System.Guid.Empty;
            CreatedByRefAcc_args[1] = Manager;
            CreatedByRefAcc_args[2] = @"STDAcc_Account";
            CreatedByRefAcc_args[3] = "STDAccount";
            CreatedByRefAcc_args[4] = this;

            CreatedByRefAcc_ = new BELLERIA.BLL.Fields.FieldRow(F_N_CreatedByRefAcc, CreatedByRefAcc_args);
            CreatedByRefAcc_.CodeName = @"RowReference";
            CreatedByRefAcc_.AllowDBNull = true;
            CreatedByRefAcc_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQstGC0L7RgA==");
            CreatedByRefAcc_.ParentRow = this;

            fieldAdd(F_N_CreatedByRefAcc, CreatedByRefAcc_);

            // установка значения по умолчанию
            CreatedByRefAcc_.AssignValue(Manager.CurrentLoggedAccount);

            object[] Log_args = new object[1];
            Log_args[0] = string.Empty;

            Log_ = new BELLERIA.BLL.Fields.FieldString(F_N_Log, Log_args);
            // MaxLength 2048 matches the truncation in the Log property setter.
            Log_.MaxLength = 2048;
            Log_.CodeName = @"String";
            Log_.AllowDBNull = true;
            Log_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KHQvtC+0LHRidC10L3QuNC1");
            Log_.ParentRow = this;

            fieldAdd(F_N_Log, Log_);








            #region Code_constructor


            #endregion



            // The field is written only if it exists: with a ParentTreeRow its ID goes in,
            // otherwise Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = (base.ParentTreeRow == null) ? Guid.Empty : base.ParentTreeRow.ID;
            }


            // Only documents that implement IObjectSubscriber learn of the row; a collection
            // registers itself the same way.
            if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
            }



            #region Pre code
            //==>> InnerCode_Constructor




            //<<== InnerCode_Constructor
            #endregion

            onload = false;

        }


        #endregion

        #region Virtual Methods

        /// <summary>
        /// The manual hooks run even for template rows, but only non-templates reach base.Save; a
        /// template returns true without saving. AfterSave_ManualCode gets the recursive flag.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool result = true;
            this.BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }

            this.AfterSave_ManualCode(recursive);
            return result;
        }

        /// <summary>
        /// Same flow as Save(bool), and AfterSave_ManualCode gets false.
        /// </summary>
        public override bool Save()
        {
            bool result = true;
            this.BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }

            this.AfterSave_ManualCode(false);

            return result;

        }


        /// <summary>
        /// Returns null on every path: for templates, for blank keys and for any other key.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_) return null;

            if (string.IsNullOrWhiteSpace(Key)) return null;

            return null;
        }

        /// <summary>
        /// Order of choice: the type name for templates; then the result of summary_template_ if it
        /// is non-blank (initRow sets it to ""); then the date and account summaries; then the
        /// fallbacks below. GetSummary_ManualCode gets the last word on the non-template paths.
        /// </summary>
        public override string Summary
        {
            get
            {

                if (isTemplate_) return base.TypeName;


                string result = string.Empty;


                if (!string.IsNullOrWhiteSpace(summary_template_))
                {
                    result = CalculatedSummary(summary_template_);

                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }

                // Each non-empty part is followed by a space, so a date text "D" and an account
                // text "A" give "D A ", with a trailing space; two empty fields give "" and the
                // fallbacks run.
                result = string.Empty
                     + (FIELD_FLDCreatedDT.IsEmpty ? string.Empty : this.FLDCreatedDT_Summary + " ")
                     + (FIELD_CreatedByRefAcc.IsEmpty ? string.Empty : this.CreatedByRefAcc_Summary + " ")
                     + (string.Empty);

                if (string.IsNullOrWhiteSpace(result))
                {
                    // The fallbacks run only when the row has fields: a field named "Name" wins if
                    // its value is non-null, otherwise the date summary is used.
                    if (FieldKeys.Count > 0)
                    {

                        BELLERIA.BLL.Document.IField @field = FieldByName("Name");
                        if (@field != null && @field.FieldValue != null)
                        {

                            result = @field.FieldValue.ToString();
                        }
                        else
                        {
                            // A date summary of 512 characters or more is cut to its first 511, so
                            // 600 characters give 511; anything shorter is used whole.
                            if (this.FLDCreatedDT_Summary != null)
                                // Делаем итоговой строкой 
                                if (this.FLDCreatedDT_Summary.Length < 512)
                                    result = this.FLDCreatedDT_Summary;
                                else
                                    result = this.FLDCreatedDT_Summary.Substring(0, 511);
                        }
                    }
                }



                result = this.GetSummary_ManualCode(result);

                return result;
            }
        }

        #endregion

        #region Row Methods
        /// <summary>
        /// The explicit IRow.Summary forwards to the override, so both paths give the same text.
        /// </summary>
        string IRow.Summary
        {
            get { return this.Summary; }
        }

        /// <summary>
        /// isCopy_ is set on the new row before CopyTo fills it from this row.
        /// </summary>
        public override IRow Copy()
        {
            IRow result = new RALDEVIK_MLOG(this.manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
            ((RALDEVIK_MLOG)result).isCopy_ = true;
            this.CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

        /// <summary>
        /// Re-reads the three typed references from fieldcollection by their name constants so the
        /// properties read the same field objects the collection holds; a field of another type
        /// there makes the cast throw.
        /// </summary>
        protected override void loadFieldsBack()
        {

            FLDCreatedDT_ = (BELLERIA.BLL.Fields.FieldDateTime)fieldcollection[F_N_FLDCreatedDT];
            CreatedByRefAcc_ = (BELLERIA.BLL.Fields.FieldRow)fieldcollection[F_N_CreatedByRefAcc];
            Log_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Log];



            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {

            base.loadCollectionBack();
        }

        /// <summary>
        /// This row type reports neither multilanguage data nor being loggable.
        /// </summary>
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

        #endregion





        #region Fields Properties


        /// <summary>
        /// The field-name constants match those in RALDEVIK_MLOG_Constants and are the keys for
        /// fieldAdd and loadFieldsBack.
        /// </summary>
        public const string F_N_FLDCreatedDT = "FLDCreatedDT";
        private BELLERIA.BLL.Fields.FieldDateTime FLDCreatedDT_ = null;
        public BELLERIA.BLL.Fields.FieldDateTime FIELD_FLDCreatedDT
        { get { return FLDCreatedDT_; } }

        /// <summary>
        /// Gives string.Empty when ViewValue is null; Summary builds on this text.
        /// </summary>
        public string FLDCreatedDT_Summary
        { get { return FIELD_FLDCreatedDT.ViewValue == null ? string.Empty : FIELD_FLDCreatedDT.ViewValue.ToString(); } }

        public System.DateTime FLDCreatedDT
        {
            get { return FLDCreatedDT_.Value; }
            set { FLDCreatedDT_.Value = value; }
        }



        public const string F_N_CreatedByRefAcc = "CreatedByRefAcc";
        private BELLERIA.BLL.Fields.FieldRow CreatedByRefAcc_ = null;
        public BELLERIA.BLL.Fields.FieldRow FIELD_CreatedByRefAcc
        { get { return CreatedByRefAcc_; } }

        public string CreatedByRefAcc_Summary
        { get { return FIELD_CreatedByRefAcc.ViewValue == null ? string.Empty : FIELD_CreatedByRefAcc.ViewValue.ToString(); } }

        /// <summary>
        /// Reads and writes the referenced account row through the FieldRow.
        /// </summary>
        public BELLERIA.BLL.Document.IRow CreatedByRefAcc
        {

            get { return CreatedByRefAcc_.Value; }
            set { CreatedByRefAcc_.Value = value; }

        }

        public const string F_N_Log = "Log";
        private BELLERIA.BLL.Fields.FieldString Log_ = null;
        public BELLERIA.BLL.Fields.FieldString FIELD_Log
        { get { return Log_; } }

        public string Log_Summary
        { get { return FIELD_Log.ViewValue == null ? string.Empty : FIELD_Log.ViewValue.ToString(); } }

        /// <summary>
        /// A null or whitespace value is stored as given; other values over 2048 characters are
        /// cut, so a 3000-character text keeps its first 2048.
        /// </summary>
        public string Log
        {
            get { return Log_.Value; }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Log_.Value = value;
                }
                else
                {
                    Log_.Value = value.Length > 2048 ? value.Substring(0, 2048) : value;
                }
            }
        }























        #endregion


        #region Пиктограммы и расчет Summary

        #endregion



        #region manual Code

        /// <summary>
        /// Runs before the type names are set and initRow builds the fields, so code here can't use
        /// them.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
            //==>> InnerCode_BeforeConstructor

            //<<== InnerCode_BeforeConstructor
        }

        /// <summary>
        /// Runs after initRow, so the fields and their defaults are in place.
        /// </summary>
        protected void AfterConstructor_ManualCode()
        {
            //==>> InnerCode_AfterConstructor




            //<<== InnerCode_AfterConstructor
        }

        /// <summary>
        /// Returns its input as is, so Summary's computed text passes through unchanged.
        /// </summary>
        protected string GetSummary_ManualCode(string result)
        {
            //==>> InnerCode_GetSummary

            return result;

            //<<== InnerCode_GetSummary
        }


        protected void BeforeSave_ManualCode()
        {
            //==>> InnerCode_BeforeSave_ManualCode



            //<<== InnerCode_BeforeSave_ManualCode
        }

        /// <summary>
        /// The parameter gets Save's recursive flag, or false from Save().
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
            //==>> InnerCode_AfterSave_ManualCode



            //<<== InnerCode_AfterSave_ManualCode
        }


        #endregion
    }
}
