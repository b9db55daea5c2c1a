-- Seed of the users dictionary FDUsers (45_fdusers_views.sql): the administrator writes it.
-- DocumentManager.CurrentUser takes the login's Users row writable (the row the password change
-- saves), which needs the write right on the FDUsers document and its lock for the session; the
-- rows it is assigned to, such as the author of a rule set (BRARELOR.CreatedByAcc), stay empty
-- without it. The right is an entry of the document's access list for the account of "admin"
-- alone, not a right of the role ZalveVel: the other members of the role keep the read right
-- every user has on a dictionary, so they cannot write the passwords of other logins.

INSERT INTO fd_acl (objectid, userid, r, w)
SELECT d.documentid, a.id, -1, -1
  FROM fd_document d
 CROSS JOIN stdacc_account a
  JOIN users u ON u.id = a.login
 WHERE d.typename = 'FDUsers' AND u.login = 'admin'
   AND NOT EXISTS (SELECT 1 FROM fd_acl x WHERE x.objectid = d.documentid AND x.userid = a.id);

-- The workplace opens a document only of a type its role lists (WorkPlaceController.GetDocumentMode):
-- the role ZalveVel lists FDUsers, read and write, so that the users' document opens through the
-- loader and takes an edit. What is written is still decided by the access list above: the rights of
-- a document that has one are its entries alone (fd_rights), so only "admin" writes the logins.
INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                             allowstatuschange, allowaccesscontrollist)
SELECT r.documentid, t.id, -1, -1, 0, 0, 0
  FROM fd_document r, typelist t
 WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDUsers'
   AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = r.documentid AND x.thedocument = t.id);
