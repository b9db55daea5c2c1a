/*
 * Passes document access-control and role requests to a backend session object and turns its
 * answers into IACLItem objects, lists, dictionaries or DataViews. The Document-prefixed methods
 * share one guard sequence: session checks first, then argument checks, each failure logged
 * through Error and reported through an out ExecutionResult with a failure code, so the backend is
 * reached only with usable inputs. The ACL-prefixed methods call session directly, with no guards
 * and no ExecutionResult. The role methods use activeSession instead of session and choose
 * localized or plain role names from language_system. Row data comes back under short column codes
 * that are mapped here into ACLItem properties.
 */
using BELLERIA.BLL.Common;
using BELLERIA.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace BELLERIA.BLL
{
    public partial class DocumentManager : IDocumentManager, IEventable, IFDCustomObjects, IFDLogger, IDisposable
    {
        #region Document ACL Management

        /// <summary>
        /// Returns the effective permissions the backend reports for ObjectID of type TypeName, or
        /// null. The backend is called only with a connected session, a non-blank TypeName and a
        /// non-empty ObjectID; every earlier exit sets execResult before returning null.
        /// </summary>
        public IACLItem DocumentACLReadEffective(Guid ObjectID, string TypeName, out ExecutionResult execResult)
        {
            // Debug tracing appears only in this overload; the other methods in this file go
            // straight to their guards.
            if (IsDebug)
                Verbose(FDLoggerMessage.CreateLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                    MethodBase.GetCurrentMethod().Name,BELLERIA.Resources.FD.BLL.DocumentManager.Resource.INOFO_METHOD_CALL));

            // A session that exists but is not Connected gets the same handling as a missing one,
            // including ERROR_SESSION_IS_NULL_CODE.
            if ((session == null) || (!session.Connected))
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                          MethodBase.GetCurrentMethod().Name,
                                          BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // A Guid cannot be null, so Guid.Empty serves as the missing ObjectID, and the message
            // still says ObjectID==null.
            if ((string.IsNullOrWhiteSpace(TypeName)) || (Guid.Equals(ObjectID, Guid.Empty)))
            {
                // TypeName is tested first, so when both arguments are missing only the TypeName
                // problem is logged and returned. The ObjectID message is reached only with a
                // valid TypeName and an ObjectID of Guid.Empty.
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION , "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION , "TypeName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null"));
                }
                return null;
            }

            // execResult is copied from the backend result on both outcomes, so a caller that gets
            // null still sees the backend's code and message.
            ExecutionResultFDParameterCollection res = session.DocumentACLReadEffective(ObjectID, TypeName);
            execResult = ExecutionResult.FromExecutionResult(res);
            // The raw parameter collection becomes an IACLItem for ObjectID only on success; a
            // failed call yields null together with a failed execResult.
            if (res.Success)
                return fdparams2IACLItem(ObjectID, res.Result);
            return null;
        }

        /// <summary>
        /// Same flow as the two-argument overload, but scoped to a given user and role. UserID and
        /// RoleID are not validated, so Guid.Empty for either is passed to the backend unchanged.
        /// </summary>
        public IACLItem DocumentACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID, string TypeName, out ExecutionResult execResult)
        {
            if ((session == null) || (!session.Connected))
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                          MethodBase.GetCurrentMethod().Name,
                                          BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            // Only TypeName and ObjectID are checked, and TypeName is reported first when both are
            // missing.
            if ((string.IsNullOrWhiteSpace(TypeName))|| (ObjectID.Equals(Guid.Empty)))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null"));
                }
                return null;
            }

            // UserID and RoleID are passed in the order this method receives them.
            ExecutionResultFDParameterCollection res = session.DocumentACLReadEffective(ObjectID, UserID, RoleID, TypeName);
            execResult = ExecutionResult.FromExecutionResult(res);
            if (res.Success)
                return fdparams2IACLItem(ObjectID, res.Result);
            return null;
        }

        /// <summary>
        /// Lists every ACL entry stored for the object. Guard failures return null, but a backend
        /// failure returns an empty list. To tell a failed read from an object with no entries, a
        /// caller must check execResult rather than the list.
        /// </summary>
        public List<IACLItem> DocumentACLRead(Guid ObjectID, string TypeName, out ExecutionResult execResult)
        {
            // The list is created before the guards so that the backend-failure path and the
            // no-rows path can both return it empty.
            List<IACLItem> lst = new List<IACLItem>();

            if ((session == null) || (!session.Connected))
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                          MethodBase.GetCurrentMethod().Name,
                                          BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return null;
            }

            if ((string.IsNullOrWhiteSpace(TypeName))|| (ObjectID.Equals(Guid.Empty)))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null"));
                }
                return null;
            }

            // The backend answers with rows rather than a parameter collection, so each row is
            // mapped below column by column.
            ExecutionResultDataView dv = session.DocumentACLRead(ObjectID, TypeName);
            if (!dv.Success)
            {
                // Returns early with the backend's failure details and the still-empty list.
                execResult = ExecutionResult.FromExecutionResult(dv);
                return lst;
            }

            // A null or empty view leaves the list empty; execResult is still set from dv
            // afterwards.
            if ((dv.Result != null) && (dv.Result.Count > 0))
            {
                foreach (DataRowView r in dv.Result)
                {
                    ACLItem item = new ACLItem();
                    // ACLID is cast directly rather than through a valFromDB2 helper, so a row
                    // whose ACLID is DBNull throws InvalidCastException.
                    item.ACLID = (Guid)r["ACLID"];
                    item.Default = valFromDB2Bool(r["Default"]);
                    // AC, D, R, W and SC are the granted flags. DAC, DD, DR, DW and DSC feed the
                    // matching Deny_ properties.
                    item.ACL = valFromDB2Bool(r["AC"]);
                    item.Delete = valFromDB2Bool(r["D"]);
                    item.Read = valFromDB2Bool(r["R"]);
                    item.Write = valFromDB2Bool(r["W"]);
                    item.StatusChange = valFromDB2Bool(r["SC"]);
                    item.Deny_ACL = valFromDB2Bool(r["DAC"]);
                    item.Deny_Delete = valFromDB2Bool(r["DD"]);
                    item.Deny_Read = valFromDB2Bool(r["DR"]);
                    item.Deny_Write = valFromDB2Bool(r["DW"]);
                    item.Deny_StatusChange = valFromDB2Bool(r["DSC"]);
                    // The Group, User and Role identities and their names go through the
                    // valFromDB2Guid and valFromDB2String helpers, because any of them may be
                    // absent in a given row.
                    item.GroupID = valFromDB2Guid(r["Group"]);
                    item.GroupName = valFromDB2String(r["GroupName"]);
                    item.UserID = valFromDB2Guid(r["User"]);
                    item.UserName = valFromDB2String(r["UserName"]);
                    item.RoleID = valFromDB2Guid(r["Role"]);
                    item.RoleName = valFromDB2String(r["RoleName"]);
                    // Entries loaded from storage start out not Effective and not Changed, so only
                    // later edits mark them as modified.
                    item.Effective = false;
                    item.Changed = false;
                    lst.Add(item);
                }
            }
            // Reached only when dv succeeded, so execResult carries the backend's success details.
            execResult = ExecutionResult.FromExecutionResult(dv);
            return lst;
        }

        /// <summary>
        /// Sends one permission entry for the object to the backend after converting it with
        /// iACLItem2fdparams. The returned bool is the backend's Result; success and messages
        /// travel separately in execResult.
        /// </summary>
        public bool DocumentACLWrite(Guid ObjectID, IACLItem Permissions , string TypeName, out ExecutionResult execResult)
        {
            if ((session == null) || (!session.Connected))
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                          MethodBase.GetCurrentMethod().Name,
                                          BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return false;
            }
            // Checks run in the order TypeName, Permissions, ObjectID, and only the first failing
            // one is logged and reported. For example, a blank TypeName together with null
            // Permissions reports only TypeName==null.
            if ((string.IsNullOrWhiteSpace(TypeName)) || (Guid.Equals(ObjectID, Guid.Empty)) || (Permissions == null))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else if (Permissions == null)
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Permissions==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "Permissions==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                        MethodBase.GetCurrentMethod().Name,
                        String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null"));
                }
                return false;
            }

            // The conversion runs only after Permissions is known to be non-null, which the guard
            // above ensures.
            ExecutionResultBool res = session.DocumentACLWrite(ObjectID, TypeName, iACLItem2fdparams(Permissions));
            execResult = ExecutionResult.FromExecutionResult(res);
            return res.Result;
        }

        /// <summary>
        /// Asks the backend to remove every ACL entry of the object. It uses the same session and
        /// argument guards as the reads and returns the backend's Result.
        /// </summary>
        public bool DocumentACLClear(Guid ObjectID, string TypeName, out ExecutionResult execResult)
        {
            if ((session == null) || (!session.Connected))
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                          MethodBase.GetCurrentMethod().Name,
                                          BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            if ((string.IsNullOrWhiteSpace(TypeName))|| (ObjectID.Equals(Guid.Empty)))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null"));
                }
                return false;
            }

            // The bool is whatever the backend's Result holds; on failure, execResult carries the
            // backend's code and message.
            ExecutionResultBool res = session.DocumentACLClear(ObjectID, TypeName);
            execResult = ExecutionResult.FromExecutionResult(res);
            return res.Result;
        }

        /// <summary>
        /// Removes one ACL entry identified by ACLID. All three identifiers must be set before the
        /// backend is called.
        /// </summary>
        public bool DocumentACLDelete(Guid ObjectID , Guid ACLID , string TypeName, out ExecutionResult execResult)
        {
            if ((session == null) || (!session.Connected))
            {
                Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                          MethodBase.GetCurrentMethod().Name,
                                          BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL));
                execResult = new ExecutionResult(false, ERROR_SESSION_IS_NULL_CODE, BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_SESSION_IS_NULL);
                return false;
            }

            // When TypeName is valid and both Guids are Guid.Empty, ACLID is reported rather than
            // ObjectID.
            if ((string.IsNullOrWhiteSpace(TypeName)) || (Guid.Equals(ObjectID, Guid.Empty)) || Guid.Equals(ACLID,Guid.Empty))
            {
                if (string.IsNullOrWhiteSpace(TypeName))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "TypeName==null"));
                }
                else if (Guid.Equals(ACLID, Guid.Empty))
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ACLID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ACLID==null"));
                }
                else
                {
                    Error(new FDLoggerMessage(MethodBase.GetCurrentMethod().DeclaringType.FullName,
                                              MethodBase.GetCurrentMethod().Name,
                                              String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null")));
                    execResult = new ExecutionResult(false, ERROR_PARAMETR_MISSING_CODE, String.Format(BELLERIA.Resources.FD.BLL.DocumentManager.Resource.ERROR_PARAMETR_MISSING_DESCRIPTION, "ObjectID==null"));
                }
                return false;
            }

            // The backend takes TypeName before ACLID, which differs from this method's parameter
            // order.
            ExecutionResultBool res = session.DocumentACLDelete(ObjectID, TypeName , ACLID);
            execResult = ExecutionResult.FromExecutionResult(res);
            return res.Result;
        }
        #endregion Document ACL Management
        
        #region IACLManager interface implementation

        /// <summary>
        /// Return type Permissions object for current user effective permissions
        /// 1. Default permissions ( based on Admin setting user inside object ACL ) :For uses which have a Admin Permissions be DEFAULT - return Fool Permissions Permissions   
        /// 2. If not Default - try find all user roles  with permission reader for current ObjectACL  :If user has a role with ACL given Permissions  - return Fool Permissions    
        /// 3. Return NULL if user has not any rights in ACl on this Object
        /// </summary>
        /// <param name="ObjectID">Document ID value</param>
        /// <returns></returns>
        public IACLItem ACLReadEffective(Guid ObjectID) { return fdparams2IACLItem(ObjectID , session.ACLReadEffective(ObjectID).Result); }

        /// <summary>
        /// Return type Permissions object for user  effective permissions
        /// 1. Default permissions ( based on Admin setting user inside object ACL ) :For uses which have a Admin Permissions be DEFAULT - return Fool Permissions Permissions   
        /// 2. If not Default - try find all user roles  with permission reader for current ObjectACL  :If user has a role with ACL given Permissions  - return Fool Permissions    
        /// 3. Return NULL if user has not any rights in ACl on this Object
        /// </summary>
        /// <param name="ObjectID">Document ID value</param>
        /// <param name="UserID">User object ID  value</param>
        /// <param name="RoleID">Role on Document ID value</param>
        /// <returns></returns>
        public IACLItem ACLReadEffective(Guid ObjectID, Guid UserID, Guid RoleID)
        {
            // Reads the effective flags straight from the returned parameter collection rather
            // than through fdparams2IACLItem. Nothing here checks the session or whether the call
            // succeeded. A null Result is the only case that returns null.
            FDParameterCollection res = session.ACLReadEffective(ObjectID, UserID, RoleID).Result;
            if (res == null) return null;


            // Each value is unboxed as byte, so the stored value must be a boxed byte or the cast
            // throws. Any nonzero byte counts as granted: W holding 1 or 2 gives true, and 0 gives
            // false.
            bool W = (((byte)res.Find("W").Value) != 0);
            bool R = (((byte)res.Find("R").Value) != 0);
            bool D = (((byte)res.Find("D").Value) != 0);
            bool SC = (((byte)res.Find("SC").Value) != 0);

            // These are the deny counterparts of the four flags above, read the same way.
            bool DW = (((byte)res.Find("DW").Value) != 0);
            bool DR = (((byte)res.Find("DR").Value) != 0);
            bool DD = (((byte)res.Find("DD").Value) != 0);
            bool DSC = (((byte)res.Find("DSC").Value) != 0);

            // The access-control grant and its deny flag, read the same way.
            bool AC = (((byte)res.Find("AC").Value) != 0);
            bool DAC = (((byte)res.Find("DAC").Value) != 0);

            // USERID is the only identity taken from the result. The constructor below gets
            // Guid.Empty for its other two Guid arguments, and its flag order differs from the
            // reading order here: AC comes first, and R precedes W.
            Guid owner_ID = (Guid)res.Find("USERID").Value;
            IACLItem ACL_item = new ACLItem(ObjectID, owner_ID, Guid.Empty, Guid.Empty, false, AC, R, W, D, SC, DAC, DR, DW, DD, DSC);
            // The item is marked unchanged so that it is not taken for an edit.
            ACL_item.Changed = false;

            return ACL_item;
        }

        /// <summary>
        /// Read All  Permissions assigned to Document
        /// </summary>
        /// <param name="ObjectID">Document ID value</param>
        /// <returns></returns>
        public List<IACLItem> ACLRead(Guid ObjectID)
        {
            // Uses the same column mapping as DocumentACLRead but written inline, with no
            // ExecutionResult and no success check. Only a null or empty view yields an empty
            // list.
            List<IACLItem> lst = new List<IACLItem>();

            DataView dv = session.ACLRead(ObjectID).Result;
            if ((dv != null) && (dv.Count >0))
            {
                foreach(DataRowView r in dv)
                {
                    ACLItem item = new ACLItem();
                    item.ACLID = (Guid)r["ACLID"];
                    // Here a flag is true only when the byte equals exactly 1, so a stored 2 gives
                    // false; in ACLReadEffective any nonzero byte counts as true. A DBNull flag
                    // would fail the byte cast.
                    item.Default = (((byte)r["Default"]) == 1) ? true : false;
                    item.ACL = (((byte)r["AC"]) == 1) ? true : false;
                    item.Delete = (((byte)r["D"]) == 1) ? true : false;
                    item.Read = (((byte)r["R"]) == 1) ? true : false;
                    item.Write = (((byte)r["W"]) == 1) ? true : false;
                    item.StatusChange = (((byte)r["SC"]) == 1) ? true : false;
                    item.Deny_ACL = (((byte)r["DAC"]) == 1) ? true : false;
                    item.Deny_Delete = (((byte)r["DD"]) == 1) ? true : false;
                    item.Deny_Read = (((byte)r["DR"]) == 1) ? true : false;
                    item.Deny_Write = (((byte)r["DW"]) == 1) ? true : false;
                    item.Deny_StatusChange = (((byte)r["DSC"]) == 1) ? true : false;
                    // Absent identity and name columns fall back to Guid.Empty and string.Empty,
                    // so a row without a Group, User or Role comes back with that ID empty and its
                    // name blank.
                    item.GroupID = ((r["Group"] == DBNull.Value) ? Guid.Empty : (Guid)r["Group"]);
                    item.GroupName = ((r["GroupName"] == DBNull.Value) ? string.Empty : (string)r["GroupName"]);
                    item.UserID = ((r["User"] == DBNull.Value) ? Guid.Empty : (Guid)r["User"]);
                    item.UserName = ((r["UserName"] == DBNull.Value) ? string.Empty : (string)r["UserName"]);
                    item.RoleID = ((r["Role"] == DBNull.Value) ? Guid.Empty : (Guid)r["Role"]);
                    item.RoleName = ((r["RoleName"] == DBNull.Value) ? string.Empty : (string)r["RoleName"]);
                    // These flags mark the entry as loaded and unmodified, as in DocumentACLRead.
                    item.Effective = false;
                    item.Changed = false;
                    lst.Add(item);
                }
            }
            return lst;
        }

        /// <summary>
        /// Write(admin) Permissions for Document
        /// 1. Create Document 1 records ACLObject record that's represent a Document ACL container
        /// 2. If not Admin - do nothing and return false
        /// 3. If admin -  clear all ACLObject ACL records and save (if any) inside Permission (ACLItem)
        /// 4. Pay attention to ACLItem.Change value - if It's false : Not Save any data and return false No Updates need
        /// </summary>
        /// <param name="ObjectID">Document ID value</param>
        /// <param name="Permissions">Permissions setting/values for object ACL</param>
        /// <returns></returns>
        public bool ACLWrite(Guid ObjectID, IACLItem Permissions) { return session.ACLWrite(ObjectID, iACLItem2fdparams(Permissions)).Result; }

        /// <summary>
        /// Clear(admin) all Permissions for Document
        /// 1. Create Document 1 records ACLObject record that's represent a Document ACL container
        /// 2. If not Admin - do nothing and return false
        /// 3. If admin -  clear all ACLObject ACL records
        /// </summary>
        /// <param name="ObjectID">Document ID value</param>
        /// <returns></returns>
        public bool ACLClear(Guid ObjectID) { return session.ACLClear(ObjectID).Result; }

        /// <summary>
        /// Delete(admin) Permissions for Document by ACL Item ID
        /// 1. Create Document 1 records ACLObject record that's represent a Document ACL container
        /// 2. If not Admin - do nothing and return false
        /// 3. If admin -  and find ACL item by ID (if any) remove ACL item and return true
        /// 4. Return false if ACL item not found
        /// </summary>
        /// <param name="ObjectID">Document ID value</param>
        /// <param name="ACLID">ACL item ID value</param>
        /// <returns></returns>
        public bool ACLDelete(Guid ObjectID, Guid ACLID) { return session.ACLDelete(ObjectID, ACLID).Result; }

        #endregion IACLManager interface implementation

        #region  IRoleManager  Implementation
        /// <summary>
        /// Return user roles dictinary 
        /// Return ROLE_NAME_Localized if overload constructor with string language value
        /// Return ROLE_NAME if overload constructor without string language value
        /// </summary>
        /// <returns>Dictionary(string, guid)</returns>
        public Dictionary<string, Guid> UserRoles(Guid UserID)
        {
            // Builds a map from role name to role ID for the user, reading through activeSession.
            // language_system decides both which backend overload runs and which name column
            // becomes the key.
            Dictionary<string, Guid> res = new Dictionary<string, Guid>();

            ExecutionResultDataView dv=null;

            
                // A non-blank language_system selects the localized query; otherwise the plain one
                // runs. activeSession is used here without a null check.
                if (!string.IsNullOrWhiteSpace(language_system))
                    dv = activeSession.UserRoles(UserID, language_system);
                else
                    dv = activeSession.UserRoles(UserID);

            // A failed read returns the empty dictionary, so a failure looks the same as a user
            // with no roles.
            if (!dv.Success) return res;

            if ((dv.Result != null) && (dv.Result.Count > 0))
            {
                foreach (DataRowView dr in dv.Result)
                {
                    string key = string.Empty;
                    // The role ID is taken from the DocumentID column.
                    Guid value = (Guid)dr["DocumentID"];
                    if (!string.IsNullOrWhiteSpace(language_system))
                    {
                        // The localized name is used only when it is neither null nor DBNull and
                        // not blank; otherwise ROLE_NAME becomes the key. For example, a row whose
                        // ROLE_NAME_Localized is DBNull and whose ROLE_NAME is "Manager" gets the
                        // key "Manager".
                        if (dr["ROLE_NAME_Localized"] != null && !DBNull.Value.Equals(dr["ROLE_NAME_Localized"]))
                        {
                            key = (string)dr["ROLE_NAME_Localized"];
                        }
                        if (string.IsNullOrWhiteSpace(key))
                        {
                            key = (string)dr["ROLE_NAME"];
                        }
                    }
                    else
                    {
                        key = (string)dr["ROLE_NAME"];
                    }
                    // Dictionary.Add throws ArgumentException when two roles resolve to the same
                    // name, so role names must be unique for the user in the chosen language.
                    res.Add(key ,value);
                }
            }
            return res;
        }

        /// <summary>
        /// Shorthand for the current user; it reads CurrentUser.ID, so CurrentUser must be set.
        /// </summary>
        public Dictionary<string, Guid> UserRoles()
        {
            return UserRoles(CurrentUser.ID);
        }

        /// <summary>
        /// Return user roles dictinary 
        /// Return ROLE_NAME_Localized if overload constructor with string language value
        /// Return ROLE_NAME if overload constructor without string language value
        /// </summary>
        /// <returns>Dictionary(string, guid)</returns>
        public Dictionary<string, Guid> UserWorkPlaceRoles(Guid WorkPlaceID, Guid UserID)
        {
            // Builds the same name-to-ID map as UserRoles, limited to the roles the user holds in
            // WorkPlaceID.
            Dictionary<string, Guid> res = new Dictionary<string, Guid>();
            
            ExecutionResultDataView dv = null;
            // The localized query is chosen only when language_system is set and
            // default_MultiLanguage is true. The key choice below depends on language_system
            // alone.
            if (!string.IsNullOrWhiteSpace(language_system) && default_MultiLanguage)
            {
                dv = activeSession.UserRoles(UserID, WorkPlaceID, language_system);
            }
            else
            {
                dv = activeSession.UserRoles(UserID, WorkPlaceID);
            }
            // On failure, or when there are no rows, the empty dictionary is returned.
            if (dv.Success)
            {
                if (dv.Result != null && dv.Result.Count > 0)
                {
                    foreach (DataRowView dr in dv.Result)
                    {
                        string key = string.Empty;
                        Guid value = (Guid)dr["DocumentID"];
                        if (!string.IsNullOrWhiteSpace(language_system) )
                        {
                            // Key selection follows the same fallback rule as UserRoles: a
                            // non-blank localized name, otherwise ROLE_NAME.
                            if (dr["ROLE_NAME_Localized"] != null && !DBNull.Value.Equals(dr["ROLE_NAME_Localized"]))
                            {
                                key = (string)dr["ROLE_NAME_Localized"];
                            }
                            if (string.IsNullOrWhiteSpace(key))
                            {
                                key = (string)dr["ROLE_NAME"];
                            }
                        }
                        else
                        {
                            key = (string)dr["ROLE_NAME"];
                        }
                        // A duplicate role name throws ArgumentException here, as in UserRoles.
                        res.Add(key, value);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Shorthand for the current user within the given workplace.
        /// </summary>
        public Dictionary<string, Guid> UserWorkPlaceRoles(Guid WorkPlaceID)
        {
            return UserWorkPlaceRoles(WorkPlaceID, CurrentUser.ID);
        }

        /// <summary>
        /// Return dataview with columns:
        /// 1) DocumentID
        /// 2) DocumentName
        /// 3)AC - Access Control
        /// 5)D - Delete
        /// 6)DAC - Deny Access Control
        /// 7)DD - Deny Delete
        /// 8)DR - Deny Read
        /// 9)DW - Deny Write
        /// 10)R - Read
        /// 11)W - Write 
        /// </summary>
        /// <param name="RoleID"></param>
        /// <returns></returns>
        public DataView RoleDocumentsPermissions(Guid RoleID)
        {
            // Returns null both when there is no activeSession and when the call fails, so null
            // alone does not say which happened. On success, the backend's view is returned as is.
            if (activeSession == null) return null;
            ExecutionResultDataView dv = activeSession.RoleDocumentsPermissions(RoleID);
            if (dv.Success)
                return dv.Result;
            return null;
        }

        /// <summary>
        /// Return dataview with columns:
        /// 1)  [DocumentID]
        /// 2)	[DocumentName]
        /// 3)	[AC]   
        /// 4)	[C]    
        /// 5)	[D]    
        /// 6)	[R]    
        /// 7)	[W]    
        /// 8)	[RE]   
        /// 9)	[DAC]  
        /// 10)	[DC]   
        /// 11)	[DD]   
        /// 12)	[DR]   
        /// 13)	[DW]   
        /// 14)	[DRE]  
        /// </summary>
        /// <param name="RoleID"></param>
        /// <returns></returns>
        public DataView RoleJournalsPermissions(Guid RoleID)
        {
            // Follows the same null-on-missing-session and null-on-failure rule as
            // RoleDocumentsPermissions.
            if (activeSession == null) return null;
            ExecutionResultDataView dv = activeSession.RoleJournalsPermissions(RoleID);
            if (dv.Success)
                return dv.Result;
            return null;
        }

        /// <summary>
        /// Return dataview with columns:
        /// 1) DocumentID
        /// 2) DocumentName
        /// 3) SystemName
        /// 4) FormIndex
        /// 5) UserHave 
        /// 6) UserCreate
        /// 7) AC 
        /// 8) D
        /// 9) DAC
        /// 10)DD
        /// 11)DR
        /// 12)DW
        /// 13)R
        /// 14)W
        /// </summary>
        /// <param name="RoleID"></param>
        /// <returns></returns>
        public DataView RoleEntryPointsPermissions(Guid RoleID, Guid WorkPlaceID)
        {
            // Entry points are scoped by both role and workplace; the same null-on-missing-session
            // and null-on-failure rule applies.
            if (activeSession == null) return null;

            ExecutionResultDataView dv = activeSession.RoleEntryPointsPermissions(RoleID, WorkPlaceID);
            if (dv.Success)
                return dv.Result;
            return null;
        }

        #endregion

        #region utility methods

        /// <summary>
        /// Parses a Guid without throwing: blank input and unparsable text both give Guid.Empty.
        /// For example, "  " returns Guid.Empty before any parsing. "abc" fails TryParse, which
        /// leaves res as Guid.Empty.
        /// </summary>
        private Guid safeGetGuid(string sIn)
        {
            if (string.IsNullOrWhiteSpace(sIn))
                return Guid.Empty;
            else
            {
                Guid res = Guid.Empty;
                Guid.TryParse(sIn, out res);
                return res;
            }
        }

        #endregion utility methods

    }
}
