-- ZalveVel: seed of the messaging and scheduling document types (72_messaging.sql).
-- * STDSMTPServer: the type, its part and its row (the server of the approval mail) are seeded in
--   94_seed_approval.sql; the ZalveVel role (the administrator's) also deletes it here.

UPDATE fdroledocuments rd
   SET allowdelete = -1
  FROM typelist t, fd_document r
 WHERE rd.thedocument = t.id AND t.name = 'STDSMTPServer'
   AND rd.documentid = r.documentid AND r.typename = 'FDRoles' AND r.name = 'ZalveVel';
