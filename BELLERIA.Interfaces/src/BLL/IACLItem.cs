/*
 * Describes one access-control entry: allow flags for read, write, delete, status change and ACL,
 * each paired with a Deny_ flag; the user, group and role it applies to, by ID and name; the
 * secured object and state IDs; and Changed, Default and Effective markers.
 */
namespace BELLERIA.BLL
{
    using System;

    public interface IACLItem
    {
        bool ACL { get; set; }
        Guid ACLID { get; set; }
        bool Changed { get; set; }
        bool Default { get; set; }
        bool Delete { get; set; }
        bool Deny_ACL { get; set; }
        bool Deny_Delete { get; set; }
        bool Deny_Read { get; set; }
        bool Deny_StatusChange { get; set; }
        bool Deny_Write { get; set; }
        bool Effective { get; set; }
        Guid GroupID { get; set; }
        string GroupName { get; set; }
        bool Read { get; set; }
        Guid RoleID { get; set; }
        string RoleName { get; set; }
        Guid SecuredID { get; set; }
        bool StatusChange { get; set; }
        Guid UserID { get; set; }
        string UserName { get; set; }
        bool Write { get; set; }
		Guid StateID { get; set; }
    }
}
