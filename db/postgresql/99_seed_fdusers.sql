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
