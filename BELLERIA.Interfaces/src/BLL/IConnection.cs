/*
 * Declares the results reported by lock, login and logout and the kinds of lock; members without
 * an explicit value count on from the one before, so LockResult runs from NoLock 0 to Lock_Unknown
 * 7.
 */
namespace BELLERIA.BLL
{
    public enum LockResult
    {
        NoLock = 0,
        Locked_Session,
        Locked_User,
        Locked_Other_Session,
        Locked_Other_User,
        Locked_Child_Other_User,
        Locked_Child_Other_Session,
        Lock_Unknown
    }
    public enum LockType
    {
        NoLock,
        Session,
        User
    }
    public enum LoginResult
    {
        Success = 0,
        DataSource_Error,
        Login_Error
    }
    public enum LogouResult
    {   
        Success = 0,
        DataSource_Error,
        Other_Error
    }
}
