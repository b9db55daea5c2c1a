/*
 * Defines a memo field that reports itself as localized and special, shows its value as a string
 * and names its short type MemoLocalized; both constructors pass their arguments straight to
 * FieldMemo.
 */
#region Using

using BELLERIA.BLL.Document;
using System;

#endregion

namespace BELLERIA.BLL.Fields
{
    public class FieldMemoLocalized : FieldMemo, IField
    {
        public FieldMemoLocalized(string fieldName, params object[] fvalue)
            : base(fieldName, fvalue)
        {
        }

        /// <summary>
        /// Like the params constructor, but also passes to the base whether this is a service
        /// field.
        /// </summary>
        public FieldMemoLocalized(string fieldName, object[] fvalue, bool isServiceField)
            : base(fieldName, fvalue, isServiceField)
        {
        }

        public override Type ViewType => typeof(string);

        /// <summary>
        /// Returns Value as seen through FieldString, matching the string ViewType above.
        /// </summary>
        public override object ViewValue => ((FieldString)this).Value;

        /// <summary>
        /// Поле локализовано
        /// </summary>
        public override bool Localized => true;

        public override bool SpecialField => true;


        #region Types

        /// <summary>
        /// Короткий тип поля без учета структуры
        /// </summary>
        public override string ShortTypeName => "MemoLocalized";

        /// <summary>
        /// Базовый тип поля
        /// </summary>
        public override string BaseTypeName => base.BaseTypeName;

        /// <summary>
        /// Исходный тип поля
        /// </summary>
        public override string NestedTypeName => base.TypeName;

        #endregion
    }
}
