/*
 * An image field that always reports itself as localized and has its own short type name, while
 * construction, values and the base type name are handled by FieldImage.
 */
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Fields
{
    public class FieldImageLocalized : FieldImage, IField
    {
        #region Constructors

        /// <summary>
        /// Both constructors pass their arguments to FieldImage unchanged.
        /// </summary>
        public FieldImageLocalized(string fName, params object[] fValue)
            : base(fName, fValue)
        {
        }

        public FieldImageLocalized(string fName, object[] fValue, bool isServiceField)
            : base(fName, fValue, isServiceField)
        {
        }

        #endregion
        /// <summary>
        /// True for every instance, whichever constructor was used.
        /// </summary>
        public override bool Localized
        {
            get
            {
                return true;
            }
        }

        #region データアクセス属性系

        public override string ShortTypeName
        {
            get
            {
                return "ImageLocalized";
            }
        }

        public override string BaseTypeName
        {
            get
            {
                return base.BaseTypeName;
            }
        }

        /// <summary>
        /// Gives FieldImage's own TypeName, so the image type underneath stays visible.
        /// </summary>
        public override string NestedTypeName
        {
            get
            {
                return base.TypeName;
            }
        }

        #endregion

    }
}
