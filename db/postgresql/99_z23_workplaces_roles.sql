-- ZalveVel: seed of issue 23 (76_workplaces_roles.sql): the types in the type list with their parts,
-- and the rights of the seeded role ZalveVel (90_seed.sql) on them.

DO $$
DECLARE
    doc_types uuid; doc_role uuid;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    INSERT INTO partlist (documentid, parentrowid, name, parttype, defview)
    SELECT doc_types, tl.id, 'FDRolesActivity', 1, 'FDRolesActivity_DefView'
      FROM typelist tl WHERE tl.name = 'FDRoles';

    -- The role documents: read, write and delete for the administrator's role
    INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                 allowstatuschange, allowaccesscontrollist)
    SELECT doc_role, tl.id, -1, -1, -1, 0, 0
      FROM typelist tl WHERE tl.name IN ('FDRoles')
       AND NOT EXISTS (SELECT 1 FROM fdroledocuments rd WHERE rd.documentid = doc_role AND rd.thedocument = tl.id);
END $$;
