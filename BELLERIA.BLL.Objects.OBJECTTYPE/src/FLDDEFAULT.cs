/*
 * Defines a row type of the OBJECTTYPE document with two fields: a required reference to a
 * GENERATOR_TARGET row of the GENPACKAGE document and an optional memo of event code. Every
 * constructor sets the type and document names and then runs initRow, which creates both fields,
 * adds them to the row, gives the reference its starting value, fills ParentTreeRowID and
 * subscribes the row to the document when the document is an IObjectSubscriber. The onload flag is
 * held true while fields are written during construction and cleared afterwards. Save skips the
 * base save for template rows. Summary falls back from the summary template to the memo, then to a
 * Name field, then to the target's view text. The empty *_ManualCode hooks run around
 * construction, saving and summary building.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Document;


using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;

using BELLERIA.BLL.Objects.OBJECTTYPE.Resources;

#region QUERY_NAMESPACE
using System.Linq.Expressions;
#endregion




namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
    // ___________________________________________TRow_______________________________________________

    [Serializable()]
    public class FLDDEFAULT : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
    {
        #region Fields

            /// <summary>
            /// Template row fetched from the document by type name; it is set only for non-template
            /// rows that have a document, and stays null otherwise.
            /// </summary>
            protected IRow rowtemplate;
    
            /// <summary>
            /// Backing field objects created in initRow and rebound from fieldcollection by
            /// loadFieldsBack; the typed accessors below read and write through them, so they are
            /// null until initRow has run.
            /// </summary>
            private BELLERIA.BLL.Fields.FieldRow Target_ = null;
            private BELLERIA.BLL.Fields.FieldMemo EventCode_ = null;

        #endregion Fields

        #region Field names

            /// <summary>
            /// Keys passed to fieldAdd in initRow and used again in loadFieldsBack; the two places
            /// must use the same key for each field.
            /// </summary>
            public const string F_N_Target     = "Target";
            public const string F_N_EventCode  = "EventCode";

        #endregion


        #region Field Get accesors

            public BELLERIA.BLL.Fields.FieldRow FIELD_Target
            {
                get
                {
                    return Target_;
                }
            }

            /// <summary>
            /// Gives an empty string instead of null when the field has no view value.
            /// </summary>
            public string Target_Summary
            {
                get
                {
                    return Target_.ViewValue == null ? String.Empty : Target_.ViewValue.ToString();
                }
            }


            /// <summary>
            /// Passes straight through to the field's Value; the FieldRow object, not this
            /// property, holds the data.
            /// </summary>
            public BELLERIA.BLL.Document.IRow Target
            {
                get
                {
                    return Target_.Value;
                }
                set
                {
                    Target_.Value = value;
                }
            }


            public BELLERIA.BLL.Fields.FieldMemo FIELD_EventCode
            {
                get
                {
                    return EventCode_;
                }
            }

            /// <summary>
            /// Same pattern as Target_Summary: a null view value becomes an empty string.
            /// </summary>
            public string EventCode_Summary
            {
                get
                {
                    return EventCode_.ViewValue == null ? String.Empty : EventCode_.ViewValue.ToString();
                }
            }


            public string EventCode
            {
                get
                {
                    return EventCode_.Value;
                }
                set
                {
                    EventCode_.Value = value;
                }
            }

        #endregion


        #region Constructors
        
            /// <summary>
            /// Used by the collection's NewRow. Marks the row new and writes the caller's ID
            /// between onload = true and onload = false, the same flag initRow sets while it fills
            /// the fields.
            /// </summary>
            public FLDDEFAULT(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";
                isNew = true;

                initRow(parent, parentRow);              

                onload = true;
                FieldByName("ID").FieldValue = IDnew;
                onload = false;
                AfterConstructor_ManualCode();
            }

            /// <summary>
            /// This and the other constructors differ only in which base constructor they call;
            /// each runs the same sequence of before-hook, type and document names, initRow,
            /// after-hook.
            /// </summary>
            public FLDDEFAULT(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";

                initRow(parent, parentRow);
                AfterConstructor_ManualCode();
            }

            public FLDDEFAULT(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";

                initRow(parent, parentRow);
                AfterConstructor_ManualCode();
            }

            public FLDDEFAULT(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";

                initRow(parent, parentRow);
                AfterConstructor_ManualCode();
            }

            public FLDDEFAULT(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";

                initRow(parent, parentRow);
                AfterConstructor_ManualCode();
            }

            /// <summary>
            /// Used by Copy. The typeName argument goes to the base constructor, and typeName_ is
            /// then set to FLDDEFAULT, as in the other constructors.
            /// </summary>
            public FLDDEFAULT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, String typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";

                initRow(parent, parentRow);
                AfterConstructor_ManualCode();
            }

            public FLDDEFAULT(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, String typeName) : base(manager, document, parent, parentRow, template, typeName)
            {
                BeforeConstructor_ManualCode();

                typeName_ = "FLDDEFAULT";
                documentTypeName_ = "OBJECTTYPE";

                initRow(parent, parentRow);
                AfterConstructor_ManualCode();
            }

            /// <summary>
            /// Shared setup for all constructors: builds and adds both fields, links the row into
            /// its tree parent and its document, and sets the caption from an encoded string.
            /// </summary>
            private void initRow(IRowCollection parent, IRow parentRow)
            {

                rowDataType_ = RowDataType.Collection;

                current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JfQvdCw0YfQtdC90LjQtSDQv9C+INGD0LzQvtC70YfQsNC90LjRjg==");

                // Template rows skip the lookup, and a row without a document has nowhere to fetch
                // one from, so rowtemplate stays null in both cases.
                if ((document_ != null) && !isTemplate_)
                    rowtemplate = Document.GetRowTemplate("FLDDEFAULT");

                // onload stays true until the end of initRow, covering field creation, the
                // reference's starting value and the ParentTreeRowID write.
                onload = true;

                // An empty template makes Summary skip CalculatedSummary and go straight to the
                // field-based fallback.
                summary_template_ = "";
            
                // The reference starts at Guid.Empty and targets GENERATOR_TARGET rows of
                // GENPACKAGE; AllowDBNull false marks it as not nullable.
                Target_ = new BELLERIA.BLL.Fields.FieldRow(F_N_Target, Guid.Empty, manager_, @"GENERATOR_TARGET", "GENPACKAGE", this);   
                Target_.CodeName = @"RowReference";
                Target_.AllowDBNull = false;
                Target_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0KbQtdC70LXQstCw0Y8g0L/Qu9Cw0YLRhNC+0YDQvNCw");
                Target_.ParentRow = this;
                fieldAdd(F_N_Target, Target_);
                // Sets the reference's starting value from a RowInfo built out of an encoded
                // string; this code does not interpret the string's parts.
                Target_.AssignValue(new RowInfo(@"{R0VORVJBVE9SX1RBUkdFVA==}{3v9RObxhsEmqKe86+8JBpw==}{QyMuTkVUINCc0J7QlNCV0JvQrCA=}{R0VOUEFDS0FHRQ==}{jFOhEqjucUqcjlJcF1/B6w==}{0JHQsNC30L7QstCw0Y8g0L/QvtGB0YLQsNCy0LrQsA==}") as IRowInfo);
                // The memo starts as an empty string and allows null through AllowDBNull true.
                EventCode_ = new BELLERIA.BLL.Fields.FieldMemo(F_N_EventCode, String.Empty);   
                EventCode_.CodeName = @"Memo";
                EventCode_.AllowDBNull = true;
                EventCode_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String(@"0JrQvtC0");
                EventCode_.ParentRow = this;
                fieldAdd(F_N_EventCode, EventCode_);
 

                // Only when the base row defines a ParentTreeRowID field: it receives the tree
                // parent's ID, or Guid.Empty when there is no tree parent.
                if (FieldByName("ParentTreeRowID") != null)
                {
                    FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID);
                }


                // Subscription comes last, after both fields exist and ParentTreeRowID is set.
                if (Document is IObjectSubscriber)
                {
                    (Document as IObjectSubscriber).SubScribe_Row(this as IRow);
                }

                
    
                onload = false;
            }



            /// <summary>
            /// Wraps the base save with hooks. A template row is never written and reports true.
            /// The after-hook receives the recursive flag.
            /// </summary>
            public override bool Save(bool recursive)
            {
                bool result = true;
                BeforeSave_ManualCode();
                if (!isTemplate_)
                {
                    result = base.Save(recursive);
                }
                AfterSave_ManualCode(recursive);
                return result;
            }

            /// <summary>
            /// Same as Save(bool), but passes false to the after-save hook.
            /// </summary>
            public override bool Save()
            {
                bool result = true;
                BeforeSave_ManualCode();
                if (!isTemplate_)
                {
                    result = base.Save();
                }
                AfterSave_ManualCode(false);
                return result;
            }

            #endregion Constructors

            #region Methods


            /// <summary>
            /// Returns null in every case (for templates, for blank keys and otherwise), so this
            /// row type exposes no collections by key.
            /// </summary>
            public override IRowCollection PieceByKey(String Key)
            {
                if (isTemplate_) return null;

                if (String.IsNullOrWhiteSpace(Key)) return null;

                return null;
            }


            /// <summary>
            /// The explicit interface member forwards to the override below, so callers using IRow
            /// get the same text.
            /// </summary>
            String IRow.Summary
            {
                get { return Summary; }
            }


            /// <summary>
            /// Worked example: with no summary template, an EventCode of "x = 1" gives "x = 1 "
            /// with a trailing space. With an empty EventCode and at least one field key, a Name
            /// field value is used if present; otherwise the target's view text is used, cut to 511
            /// characters when it is 512 or longer.
            /// </summary>
            public override String Summary
            {

                get
                {
                    if (isTemplate_) return TypeName;

                    String result = String.Empty;

                    if (!String.IsNullOrWhiteSpace(summary_template_))
                    {
                        result = CalculatedSummary(summary_template_);
                        if (!String.IsNullOrWhiteSpace(result))
                        {
                            return result;
                        }

                    }

                    // The trailing space is kept; only a blank result triggers the fallbacks
                    // below.
                    result = (FIELD_EventCode.IsEmpty ? String.Empty : EventCode_Summary + " ") +  String.Empty;

                    if (String.IsNullOrWhiteSpace(result))
                    {
                        // A row with no field keys keeps the blank result.
                        if (FieldKeys.Count > 0)
                        {
                            BELLERIA.BLL.Document.IField f = FieldByName("Name");
                            if ((f != null) && (f.FieldValue != null))
                            {
                                result = f.FieldValue.ToString();
                            }
                            else
                            {
                                // Example: a 600-character target text becomes its first 511
                                // characters, and a 511-character text is kept whole.
                                if (Target_Summary != null) if (Target_Summary.Length < 512) result = Target_Summary; else result = Target_Summary.Substring(0, 511);
                            }
                        }
                    }
                    // Every path except the template and calculated-template returns passes
                    // through this hook; it currently returns its input unchanged.
                    result = GetSummary_ManualCode(result);
                    return result;
                }
            
            }



            /// <summary>
            /// Builds a new row with the same manager, document, parent collection and parent rows,
            /// flags it as a copy, and then copies this row's data into it through CopyTo.
            /// </summary>
            public override IRow Copy()
            {
                IRow row = new FLDDEFAULT(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
                (row as FLDDEFAULT).isCopy_ = true;
                CopyTo(row);
                return row;
            }



            public override void CopyTo(IRow row)
            {
                base.CopyTo(row);
            }


            /// <summary>
            /// Rebinds the typed references to the field objects currently in fieldcollection
            /// before the base processing runs; the casts throw if those keys hold another field
            /// type.
            /// </summary>
            protected override void loadFieldsBack()
            {
                Target_ = (FieldRow)fieldcollection[F_N_Target];
                EventCode_ = (FieldMemo)fieldcollection[F_N_EventCode];
                base.loadFieldsBack();
            }

            protected override void loadCollectionBack()
            {
                base.loadCollectionBack();
            }

            /// <summary>
            /// Rows of this type report no multilingual data and are not logged.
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

        #endregion Methods





        #region CustomTableRow_Methods
        /// <summary>
        /// Extension hooks, all currently empty. Constructors call the Before and After pair around
        /// their body, Save calls the save pair, and Summary passes its result through
        /// GetSummary_ManualCode.
        /// </summary>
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

        #endregion CustomTableRow_Methods

    }
}
