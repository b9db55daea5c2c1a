/*
 * Extends the integer field with lower and upper bounds, defaulting to 0 and 100, which callers
 * read or change through two properties; each constructor passes its arguments unchanged to the
 * matching integer field constructor.
 */
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Fields
{
    public class FieldInterval : FieldInt, IField
    {
        /// <summary>
        /// Field with type Interval.
        /// </summary>
        #region Fields
        protected int minimumValue_ = 0;
        protected int maximumValue_ = 100;
        #endregion

        #region Constructors
        public FieldInterval() : base() { }
        public FieldInterval(string fname, params object[] fvalue) : base(fname, fvalue) { }
        public FieldInterval(string fname, object[] fvalue, bool serviceField) : base(fname, fvalue, serviceField) { }

        #endregion

        #region Properties
        public int MinimumValue
        {
            get { return this.minimumValue_; }
            // Assigns directly without comparing to MaximumValue, so the two bounds can be set in
            // either order.
            set { this.minimumValue_ = value; }
        }

        public int MaximumValue
        {
            get { return this.maximumValue_; }
            set { this.maximumValue_ = value; }
        }
        #endregion

    }
}
