/*
 * Reads a string field's value from a column chosen by language, whose name is the field name plus
 * an underscore plus a language code. The code comes from the parent row or from the caller.
 * Without a parent row, for a synthetic row, or with a blank language, reading falls back to the
 * base string field. The field reports itself as localized and special, and its view is a string.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using System.Data;

namespace BELLERIA.BLL.Fields
{
    public class FieldStringLocalized : BELLERIA.BLL.Fields.FieldString
    {
        public FieldStringLocalized()
        {
        }

        public FieldStringLocalized(string fieldName, params object[] fvalue)
            : base(fieldName, fvalue)
        {
        }
        public FieldStringLocalized(string fieldName, object[] fvalue, bool serviceField)
            : base(fieldName, fvalue, serviceField)
        {
        }

        public override bool Read(DataRowView drv)
        {
            if (parentRow_ != null && !parentRow_.IsSynthetic && !string.IsNullOrWhiteSpace(parentRow_.Language))
            {
                // The flag is set only around the value assignment and is cleared on both branches
                // before any return.
                onLoad_ = true;
                // For example, Name "Title" and Language "en" look for column "Title_en". If that
                // column is missing, the method returns false and leaves FieldValue unchanged with
                // no load event and no fallback to the base read.
                if (drv.Row.Table.Columns.Contains(Name + "_" + parentRow_.Language))
                {
                    // A database null is stored as a plain null.
                    if (drv[Name + "_" + parentRow_.Language] == System.DBNull.Value) FieldValue = null; else FieldValue = drv[Name + "_" + parentRow_.Language];
                    onLoad_ = false;
                    Rise_OnLoad(this, new FieldArgs(null, this));
                    return true;
                }
                else
                {
                    onLoad_ = false;
                    return false;
                }
            }
            else return base.Read(drv);
        }

        /// <summary>
        /// This works like the other Read, but the language comes from the argument. The parent row
        /// must still exist and not be synthetic.
        /// </summary>
        public override bool Read(DataRowView drv, string system_language)
        {
            if (parentRow_ != null && !parentRow_.IsSynthetic && !string.IsNullOrWhiteSpace(system_language))
            {
                onLoad_ = true;
                if (drv.Row.Table.Columns.Contains(Name + "_" + system_language))
                {
                    if (drv[Name + "_" + system_language] == System.DBNull.Value) FieldValue = null; else FieldValue = drv[Name + "_" + system_language];
                    onLoad_ = false;
                    Rise_OnLoad(this, new FieldArgs(null, this));
                    return true;
                }
                else
                {
                    onLoad_ = false;
                    return false;
                }
            }
            else return base.Read(drv, system_language);
        }

        #region Info

        public override bool Localized { get { return true; } }

        public override bool SpecialField { get { return true; } }

        // Its value comes with the row (Read) and goes with the row's save parameters, so it is no partial data
        // that LoadSpecialFields reads after the row.
        public override PartialTypeEnum PartialType { get { return PartialTypeEnum.None; } }

        public override System.Type ViewType { get { return typeof(string); } }

        public override object ViewValue { get { return Value; } }

        public override string ShortTypeName { get { return "StringLocalized"; } }

        public override string NestedTypeName { get { return FieldTypeName; } }

        public override string BaseTypeName { get { return base.BaseTypeName; } }
        #endregion
    }
}
