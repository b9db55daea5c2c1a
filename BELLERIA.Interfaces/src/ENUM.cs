/*
 * Holds the string keys and column names used with enum data, plus an int marker value for empty.
 */
namespace BELLERIA
{
    static public class ENUM
    {
        public const string EnumTypeName = "EnumType";
        public const string FieldValue = "NumberInSequence";
        public const string FieldName = "Name";

        public const string ENUM_COLUMN_VALUE = "Value";
        public const string ENUM_COLUMN_NAME = "Name";

        public const string ENUM_PARAMETER_NAME = "EnumName";
        public const string ENUM_PARAMETER_LANGUAGE = "Language";

        /// <summary>
        /// This is int.MinValue (-2147483648), so a real stored value equal to it cannot be told
        /// apart from this marker.
        /// </summary>
        public const int ENUM_EMPTYVALUE = int.MinValue;
    }

}
