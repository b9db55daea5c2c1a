-- ZalveVel: seed of issue 24. The languages and database settings of 90_seed.sql are already one
-- FDLanguages and one FDDBSettings document; the ZalveVel role (90_seed.sql) reads, writes and
-- deletes FDLanguages as it does FDDBSettings.
INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                             allowstatuschange, allowaccesscontrollist)
SELECT r.documentid, t.id, -1, -1, -1, 0, 0
  FROM fd_document r, typelist t
 WHERE r.typename = 'FDRoles' AND r.name = 'ZalveVel' AND t.name = 'FDLanguages';
