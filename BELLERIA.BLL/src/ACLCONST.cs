/*
 * String keys for the fields of an access-control entry: five grant flags, their deny
 * counterparts, identifiers, display names and state. Some values differ from the matching ACLItem
 * property names; SecuredID maps to "ObjectID" and UserID to "User".
 */
namespace BELLERIA.BLL
{
    public static class ACLCONST
    {
        public const string ACLID = "ACLID";
        public const string ACL = "AC";
        public const string WRITE = "W";
        public const string READ = "R";
        public const string DELETE = "D";
        public const string STATUSCHANGE = "SC";

        /// <summary>
        /// Each deny key pairs with the grant key above it.
        /// </summary>
        public const string Deny_ACL = "DAC";
        public const string Deny_Write = "DW";
        public const string Deny_Read = "DR";
        public const string Deny_Delete = "DD";
        public const string Deny_StatusChange = "DSC";

        public const string SecuredID = "ObjectID";
        public const string Default = "Default";
        public const string UserID = "User";
        public const string RoleID = "Role";
        public const string GroupID = "Group";

        public const string UserName = "UserName";
        public const string RoleName = "RoleName";
        public const string GroupName = "GroupName";

        public const string StateID = "StateID";
    }
}
