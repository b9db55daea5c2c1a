-- ZalveVel: seed of the application server's tasks (85_schedule_tasks.sql): the type STDAppSrvTask and
-- its parts in the type list, the rights of the ZalveVel role (the administrator's) on it, and a task:
-- the mail task of the seeded task type, run by the seeded schedule (99_z20_messaging.sql), created
-- by the administrator, with one entry of its log (the seeded START entry type). Its library
-- reference (FDLIBs) stays empty: no FDLIBs document is seeded.

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    d         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    FOR d IN SELECT * FROM (VALUES
        ('STDAppSrvTask', 'Задания сервера приложений', 0, 'STDAppSrvTaskMain', 1),
        ('STDAppSrvTask', 'Задания сервера приложений', 0, 'STDAppSrvTaskLOG',  1)
        ) AS v(typename, caption, isdictionary, part, parttype)
    LOOP
        INSERT INTO typelist (documentid, name, caption, allowreftoobject, isdictionary)
        VALUES (doc_types, d.typename, d.caption, -1, d.isdictionary)
        ON CONFLICT (name) DO NOTHING;
        INSERT INTO partlist (documentid, parentrowid, name, caption, parttype, defview)
        SELECT doc_types, t.id, d.part, d.caption, d.parttype, d.part || '_DefView'
          FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM partlist p WHERE p.parentrowid = t.id AND p.name = d.part);
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);
    END LOOP;

    INSERT INTO fd_document (typename, name) VALUES ('STDAppSrvTask', 'Рассылка почты') RETURNING documentid INTO doc;
    INSERT INTO stdappsrvtaskmain (documentid, name, classname, isactive, islog, creationdt, firststartdt,
        tasktyperef, tasktyperef_rtn, tasktyperef_documentid, tasktyperef_dtn, tasktyperef_summary,
        scheduleref, scheduleref_dtn, scheduleref_summary,
        creationaccountref, creationaccountref_rtn, creationaccountref_documentid, creationaccountref_dtn, creationaccountref_summary)
    SELECT doc, 'Рассылка почты', 'BELLERIA.BLL.Common.Mail.MailHelper', 1, 1, localtimestamp, date_trunc('day', localtimestamp),
           tt.id, 'STDAppSrvTaskType', tt.documentid, 'STDAppSrvRef', tt.name,
           s.documentid, 'STDSchedule', s.name,
           v.rowid, 'STDAcc_Account', v.documentid, 'STDAccount', v.row_description
      FROM stdappsrvtasktype tt, fd_document s, v_stdacc_account v
      JOIN stdacc_account a ON a.id = v.rowid JOIN users u ON u.id = a.login
     WHERE tt.thecode = 'MAIL' AND s.typename = 'STDSchedule' AND u.login = 'admin'
     LIMIT 1;
    INSERT INTO stdappsrvtasklog (documentid, startdt, eventdt, eventname, eventcontent,
        logtasktyperef, logtasktyperef_rtn, logtasktyperef_documentid, logtasktyperef_dtn, logtasktyperef_summary)
    SELECT doc, date_trunc('day', localtimestamp), date_trunc('day', localtimestamp), 'START', NULL,
           lt.id, 'STDAppSrvTaskLOGType', lt.documentid, 'STDAppSrvRef', lt.logcode
      FROM stdappsrvtasklogtype lt WHERE lt.logcode = 'START';
END $$;
