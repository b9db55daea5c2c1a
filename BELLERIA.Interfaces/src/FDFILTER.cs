/*
 * Holds the string keys that name the parts of a filter: root, groups, items with left side,
 * operand and right side, and the right-side value-list parts.
 */
namespace BELLERIA
{
    static public class FDFILTER
    {
        /// <summary>
        /// These prefixes end in "_", so appending an id gives, for example, "FDFILTER_GROUP_" +
        /// "1" = "FDFILTER_GROUP_1".
        /// </summary>
        public const string FILTER_ROOT_PREFIX = "FDFILTER_ROOT_";

        public const string FILTER_GROUP_PREFIX = "FDFILTER_GROUP_";
        /// <summary>
        /// This value starts with FILTER_GROUP_PREFIX, so a prefix test for groups also matches
        /// this operand key.
        /// </summary>
        public const string FILTER_GROUP_OPERAND = "FDFILTER_GROUP_OPERAND";

        public const string FILTER_ELEMENT_PREFIX = "FDFILTER_ITEM_";
        /// <summary>
        /// The LEFT, OPERAND and RIGHT keys all start with FILTER_ELEMENT_PREFIX, so a prefix test
        /// for items matches them too.
        /// </summary>
        public const string FILTER_ELEMENT_LEFT = "FDFILTER_ITEM_LEFT";
        public const string FILTER_ELEMENT_OPERAND = "FDFILTER_ITEM_OPERAND";
        public const string FILTER_ELEMENT_RIGHT = "FDFILTER_ITEM_RIGHT";

        /// <summary>
        /// These five keys lack the "FDFILTER_" start that the keys above share.
        /// </summary>
        public const string FILTER_ELEMENT_VL_RIGHT_PART = "FILTER_ELEMENT_VL_RIGHT_PART";
        public const string FILTER_ELEMENT_VL_RIGHT_SELECTFIELD = "FILTER_ELEMENT_VL_RIGHT_SELECTFIELD";
        public const string FILTER_ELEMENT_VL_RIGHT_FILTERFIELD = "FILTER_ELEMENT_VL_RIGHT_FILTERFIELD";
        public const string FILTER_ELEMENT_VL_RIGHT_VALUE = "FILTER_ELEMENT_VL_RIGHT_VALUE";
        public const string FILTER_ELEMENT_VL_RIGHT_MULTIVALUE = "FILTER_ELEMENT_VL_RIGHT_MULTIVALUE";
    }
}
