-- ZalveVel: the schedules' journal and the application server's tasks, in the shape of 72_messaging.sql
-- and with the shared helpers of 40_dictionaries.sql and 20_privonex.sql.
-- * Journal journal_viewSTDScheduleMain__GENERATED: its one source viewSTDScheduleMain,
--   one line per schedule of the documents the session may read. As in 41_quavevia_journal.sql:
--   FDGetView viewstdschedulemain(param_cursession, param_filter), FDGetViewInfo viewstdschedulemain_info;
--   the filter names the lower-case columns; a reference column holds the text shown for the
--   reference and its row in <Name>_ID; an enumeration column the name of the value (fd_enum_name YesNo)
--   and the value in <Name>_ID.
-- * STDAppSrvTask: <Type>ID_DefView, _GetData, _CheckRights, _GetRights, _Save,
--   _DELETE, _LOCK, _ISLOCKED, _UNLOCK; per part (STDAppSrvTaskMain, STDAppSrvTaskLOG) a table,
--   <Part>_GetRows, <Part>_Save, <Part>_DELETE, <Part>_DefView. A row reference is stored as <name>,
--   _rtn, _documentid, _dtn, _summary, a document reference (the task's schedule) as <name>, _dtn,
--   _summary, as the BLL fields send and read them; the YesNo flags as 1 yes, 0 no.

------------------------------------------------------------------------------------------------
-- Journal journal_viewSTDScheduleMain__GENERATED
------------------------------------------------------------------------------------------------

CREATE FUNCTION fd_stdschedulemain_journal_sql(p_filter text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$
    SELECT fd_filter_sql(
        '(SELECT v.* FROM (
            SELECT s.id AS rowid, ''STDScheduleMain''::text AS row_typename,
                   coalesce(s.schedulename, d.name) AS row_description, s.created, s.changed,
                   d.documentid, d.typename AS document_typename, d.name AS document_name,
                   d.description AS document_description, d.statusid AS document_statusid,
                   NULL::text AS document_statusname,
                   d.created AS document_created, d.changed AS document_changed,
                   d.archived AS document_archived, d.locksessionid AS document_locksessionid,
                   d.lockuserid AS document_lockuserid, lu.login AS document_lockusername,
                   fd_enum_name(''YesNo'', s.shcedulerepeat) AS shcedulerepeat,
                   s.shcedulerepeat AS shcedulerepeat_id,
                   s.scheduledatetime, s.schedulename,
                   s.schedulestopafter_summary AS schedulestopafter, s.schedulestopafter AS schedulestopafter_id,
                   s.schedulestart,
                   s.schedulerepeatperiod_summary AS schedulerepeatperiod, s.schedulerepeatperiod AS schedulerepeatperiod_id,
                   s.schedulenote, s.schedulestopdatetime,
                   s.schedulerepeattype_summary AS schedulerepeattype, s.schedulerepeattype AS schedulerepeattype_id,
                   s.scheduletype_summary AS scheduletype, s.scheduletype AS scheduletype_id
              FROM stdschedulemain s
              JOIN fd_document d ON d.documentid = s.documentid
              LEFT JOIN users lu ON lu.id = d.lockuserid
             WHERE d.typename = ''STDSchedule'') v,
           fd_rights($1, v.documentid, ''STDSchedule'') x
          WHERE x.r AND NOT x.dr) t', p_filter)
$$;

CREATE FUNCTION viewstdschedulemain(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("RowID" uuid, "Row_TypeName" text, "Row_Description" text,
               "Created" timestamp, "Changed" timestamp,
               "DocumentID" uuid, "Document_TypeName" text, "Document_Name" text,
               "Document_Description" text, "Document_StatusID" uuid, "Document_StatusName" text,
               "Document_Created" timestamp, "Document_Changed" timestamp,
               "Document_Archived" integer, "Document_LockSessionID" uuid,
               "Document_LockUserID" uuid, "Document_LockUserName" text,
               "ShceduleRepeat" text, "ShceduleRepeat_ID" integer,
               "ScheduleDateTime" timestamp, "ScheduleName" text,
               "ScheduleStopAfter" text, "ScheduleStopAfter_ID" uuid,
               "ScheduleStart" timestamp,
               "ScheduleRepeatPeriod" text, "ScheduleRepeatPeriod_ID" uuid,
               "ScheduleNote" text, "ScheduleStopDateTime" timestamp,
               "ScheduleRepeatType" text, "ScheduleRepeatType_ID" uuid,
               "ScheduleType" text, "ScheduleType_ID" uuid)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_stdschedulemain_journal_sql(param_filter) || ' ORDER BY t.schedulename'
        USING param_cursession;
END $$;

CREATE FUNCTION viewstdschedulemain_info(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS TABLE ("Count" bigint, "Changed" timestamp)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE 'SELECT count(*), max(greatest(q.changed, q.document_changed)) FROM ('
        || fd_stdschedulemain_journal_sql(param_filter) || ') q'
        USING param_cursession;
END $$;

------------------------------------------------------------------------------------------------
-- STDAppSrvTask
------------------------------------------------------------------------------------------------
CREATE TABLE stdappsrvtaskmain (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    creationdt timestamp,
    creationaccountref uuid,
    creationaccountref_rtn text,
    creationaccountref_documentid uuid,
    creationaccountref_dtn text,
    creationaccountref_summary text,
    isactive integer,
    libref uuid,
    libref_rtn text,
    libref_documentid uuid,
    libref_dtn text,
    libref_summary text,
    classname text,
    scheduleref uuid,
    scheduleref_dtn text,
    scheduleref_summary text,
    firststartdt timestamp,
    laststartdt timestamp,
    name text,
    thenote text,
    islog integer,
    tasktyperef uuid,
    tasktyperef_rtn text,
    tasktyperef_documentid uuid,
    tasktyperef_dtn text,
    tasktyperef_summary text
);
CREATE INDEX ON stdappsrvtaskmain (documentid);
CREATE TABLE stdappsrvtasklog (
    id         uuid PRIMARY KEY DEFAULT gen_random_uuid(),
    documentid uuid NOT NULL REFERENCES fd_document ON DELETE CASCADE,
    created    timestamp NOT NULL DEFAULT localtimestamp,
    changed    timestamp NOT NULL DEFAULT localtimestamp,
    startdt timestamp,
    eventdt timestamp,
    eventname text,
    eventcontent text,
    logtasktyperef uuid,
    logtasktyperef_rtn text,
    logtasktyperef_documentid uuid,
    logtasktyperef_dtn text,
    logtasktyperef_summary text
);
CREATE INDEX ON stdappsrvtasklog (documentid);
CREATE FUNCTION stdappsrvtaskid_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_fd_document
LANGUAGE sql AS $$
    SELECT * FROM fd_document_view(param_cursession, 'STDAppSrvTask', param_filter)
$$;

CREATE FUNCTION stdappsrvtaskid_getdata(param_cursession uuid, param_documentid uuid)
RETURNS TABLE ("DocumentID" uuid, "TypeName" text, "Name" text, "Description" text,
               "StatusID" uuid, "Created" timestamp, "Changed" timestamp, "Archived" integer,
               "LockSessionID" uuid, "LockUserID" uuid)
LANGUAGE sql AS $$
    SELECT * FROM fd_document_data(param_cursession, 'STDAppSrvTask', param_documentid)
$$;

CREATE FUNCTION stdappsrvtaskid_checkrights(param_cursession uuid, param_objectid uuid,
    INOUT param_userid uuid DEFAULT NULL, INOUT param_roleid uuid DEFAULT NULL,
    OUT param_w boolean, OUT param_r boolean, OUT param_d boolean, OUT param_sc boolean,
    OUT param_ac boolean, OUT param_dw boolean, OUT param_dr boolean, OUT param_dd boolean,
    OUT param_dsc boolean, OUT param_dac boolean)
LANGUAGE sql AS $$
    SELECT x.userid, param_roleid, x.w, x.r, x.d, x.sc, x.ac, x.dw, x.dr, x.dd, x.dsc, x.dac
      FROM fd_rights(param_cursession, param_objectid, 'STDAppSrvTask') x
$$;

CREATE FUNCTION stdappsrvtaskid_getrights(param_cursession uuid, param_objectid uuid)
RETURNS SETOF fd_dict_acl_entry
LANGUAGE sql AS $$
    SELECT * FROM getrights(param_cursession, param_objectid)
$$;

CREATE FUNCTION stdappsrvtaskid_islocked(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_islocked(param_cursession, param_documentid, 'STDAppSrvTask')
$$;

CREATE FUNCTION stdappsrvtaskid_lock(param_cursession uuid, param_documentid uuid,
    param_lockmode integer DEFAULT 1, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_lock(param_cursession, param_documentid, 'STDAppSrvTask', param_lockmode)
$$;

CREATE FUNCTION stdappsrvtaskid_unlock(param_cursession uuid, param_documentid uuid, OUT param_islocked integer)
LANGUAGE sql AS $$
    SELECT fd_rpt_unlock(param_cursession, param_documentid, 'STDAppSrvTask')
$$;

CREATE FUNCTION stdappsrvtaskid_delete(param_cursession uuid, param_documentid uuid)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_rpt_document_delete(param_cursession, param_documentid, 'STDAppSrvTask')
$$;

-- The header; Owner*, StatusName, LOG_NOTE and SAVEACTION are taken and not stored.
CREATE FUNCTION stdappsrvtaskid_save(param_cursession uuid, param_documentid uuid,
    param_created timestamp, param_changed timestamp, param_name text, param_description text,
    param_ownerdocumenttype text DEFAULT NULL, param_ownerdocumentid uuid DEFAULT NULL,
    param_ownerpartname text DEFAULT NULL, param_ownerrowid uuid DEFAULT NULL,
    param_statusid uuid DEFAULT NULL, param_statusname text DEFAULT NULL,
    param_archived integer DEFAULT 0, param_log_note text DEFAULT NULL,
    param_saveaction integer DEFAULT 0)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_dict_document_save(param_cursession, param_documentid, 'STDAppSrvTask', param_created,
                                  param_changed, param_name, param_description, param_statusid,
                                  param_archived);
    RETURN true;
END $$;

-- Rows of the part STDAppSrvTaskMain: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdappsrvtaskmain AS
SELECT r.id AS rowid, 'STDAppSrvTaskMain'::text AS row_typename, r.name AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.creationdt, r.creationaccountref, r.creationaccountref_rtn, r.creationaccountref_documentid, r.creationaccountref_dtn, r.creationaccountref_summary, r.isactive, r.libref, r.libref_rtn, r.libref_documentid, r.libref_dtn, r.libref_summary, r.classname, r.scheduleref, r.scheduleref_dtn, r.scheduleref_summary, r.firststartdt, r.laststartdt, r.name, r.thenote, r.islog, r.tasktyperef, r.tasktyperef_rtn, r.tasktyperef_documentid, r.tasktyperef_dtn, r.tasktyperef_summary
  FROM stdappsrvtaskmain r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdappsrvtaskmain_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdappsrvtaskmain
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdappsrvtaskmain', param_filter);
END $$;

CREATE FUNCTION stdappsrvtaskmain_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "CreationDT" timestamp, "CreationAccountRef" uuid, "CreationAccountRef_RTN" text, "CreationAccountRef_DocumentID" uuid, "CreationAccountRef_DTN" text, "CreationAccountRef_Summary" text, "IsActive" integer, "LIBRef" uuid, "LIBRef_RTN" text, "LIBRef_DocumentID" uuid, "LIBRef_DTN" text, "LIBRef_Summary" text, "CLASSName" text, "ScheduleRef" uuid, "ScheduleRef_DTN" text, "ScheduleRef_Summary" text, "FirstStartDT" timestamp, "LastStartDT" timestamp, "Name" text, "TheNote" text, "IsLOG" integer, "TaskTypeRef" uuid, "TaskTypeRef_RTN" text, "TaskTypeRef_DocumentID" uuid, "TaskTypeRef_DTN" text, "TaskTypeRef_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvTask', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.creationdt, r.creationaccountref, r.creationaccountref_rtn, r.creationaccountref_documentid, r.creationaccountref_dtn, r.creationaccountref_summary, r.isactive, r.libref, r.libref_rtn, r.libref_documentid, r.libref_dtn, r.libref_summary, r.classname, r.scheduleref, r.scheduleref_dtn, r.scheduleref_summary, r.firststartdt, r.laststartdt, r.name, r.thenote, r.islog, r.tasktyperef, r.tasktyperef_rtn, r.tasktyperef_documentid, r.tasktyperef_dtn, r.tasktyperef_summary FROM stdappsrvtaskmain r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdappsrvtaskmain_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_creationdt timestamp DEFAULT NULL,
    param_creationaccountref uuid DEFAULT NULL,
    param_creationaccountref_rtn text DEFAULT NULL,
    param_creationaccountref_documentid uuid DEFAULT NULL,
    param_creationaccountref_dtn text DEFAULT NULL,
    param_creationaccountref_summary text DEFAULT NULL,
    param_isactive integer DEFAULT NULL,
    param_libref uuid DEFAULT NULL,
    param_libref_rtn text DEFAULT NULL,
    param_libref_documentid uuid DEFAULT NULL,
    param_libref_dtn text DEFAULT NULL,
    param_libref_summary text DEFAULT NULL,
    param_classname text DEFAULT NULL,
    param_scheduleref uuid DEFAULT NULL,
    param_scheduleref_dtn text DEFAULT NULL,
    param_scheduleref_summary text DEFAULT NULL,
    param_firststartdt timestamp DEFAULT NULL,
    param_laststartdt timestamp DEFAULT NULL,
    param_name text DEFAULT NULL,
    param_thenote text DEFAULT NULL,
    param_islog integer DEFAULT NULL,
    param_tasktyperef uuid DEFAULT NULL,
    param_tasktyperef_rtn text DEFAULT NULL,
    param_tasktyperef_documentid uuid DEFAULT NULL,
    param_tasktyperef_dtn text DEFAULT NULL,
    param_tasktyperef_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvTask', 'w');
    UPDATE stdappsrvtaskmain
       SET changed = coalesce(param_changed, localtimestamp),
           creationdt = param_creationdt,
           creationaccountref = param_creationaccountref,
           creationaccountref_rtn = param_creationaccountref_rtn,
           creationaccountref_documentid = param_creationaccountref_documentid,
           creationaccountref_dtn = param_creationaccountref_dtn,
           creationaccountref_summary = param_creationaccountref_summary,
           isactive = param_isactive,
           libref = param_libref,
           libref_rtn = param_libref_rtn,
           libref_documentid = param_libref_documentid,
           libref_dtn = param_libref_dtn,
           libref_summary = param_libref_summary,
           classname = param_classname,
           scheduleref = param_scheduleref,
           scheduleref_dtn = param_scheduleref_dtn,
           scheduleref_summary = param_scheduleref_summary,
           firststartdt = param_firststartdt,
           laststartdt = param_laststartdt,
           name = param_name,
           thenote = param_thenote,
           islog = param_islog,
           tasktyperef = param_tasktyperef,
           tasktyperef_rtn = param_tasktyperef_rtn,
           tasktyperef_documentid = param_tasktyperef_documentid,
           tasktyperef_dtn = param_tasktyperef_dtn,
           tasktyperef_summary = param_tasktyperef_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdappsrvtaskmain (id, documentid, created, changed, creationdt, creationaccountref, creationaccountref_rtn, creationaccountref_documentid, creationaccountref_dtn, creationaccountref_summary, isactive, libref, libref_rtn, libref_documentid, libref_dtn, libref_summary, classname, scheduleref, scheduleref_dtn, scheduleref_summary, firststartdt, laststartdt, name, thenote, islog, tasktyperef, tasktyperef_rtn, tasktyperef_documentid, tasktyperef_dtn, tasktyperef_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_creationdt, param_creationaccountref, param_creationaccountref_rtn, param_creationaccountref_documentid, param_creationaccountref_dtn, param_creationaccountref_summary, param_isactive, param_libref, param_libref_rtn, param_libref_documentid, param_libref_dtn, param_libref_summary, param_classname, param_scheduleref, param_scheduleref_dtn, param_scheduleref_summary, param_firststartdt, param_laststartdt, param_name, param_thenote, param_islog, param_tasktyperef, param_tasktyperef_rtn, param_tasktyperef_documentid, param_tasktyperef_dtn, param_tasktyperef_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdappsrvtaskmain_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvTask', 'w');
    DELETE FROM stdappsrvtaskmain WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

-- Rows of the part STDAppSrvTaskLOG: the view of all rows (<Part>_DefView, reference pickers), the rows of
-- one document, the save and the delete of one row.
CREATE VIEW v_stdappsrvtasklog AS
SELECT r.id AS rowid, 'STDAppSrvTaskLOG'::text AS row_typename, r.eventname AS row_description,
       NULL::uuid AS row_parentrowid, d.documentid, d.typename AS document_typename,
       d.name AS document_name, d.description AS document_description,
       r.created, r.changed, r.startdt, r.eventdt, r.eventname, r.eventcontent, r.logtasktyperef, r.logtasktyperef_rtn, r.logtasktyperef_documentid, r.logtasktyperef_dtn, r.logtasktyperef_summary
  FROM stdappsrvtasklog r JOIN fd_document d ON d.documentid = r.documentid;

CREATE FUNCTION stdappsrvtasklog_defview(param_cursession uuid, param_filter text DEFAULT NULL)
RETURNS SETOF v_stdappsrvtasklog
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_session_open(param_cursession);
    RETURN QUERY EXECUTE fd_filter_sql('v_stdappsrvtasklog', param_filter);
END $$;

CREATE FUNCTION stdappsrvtasklog_getrows(param_cursession uuid, param_documentid uuid,
    param_parentrowid uuid DEFAULT NULL, param_filter text DEFAULT NULL)
RETURNS TABLE ("ID" uuid, "DocumentID" uuid, "Created" timestamp, "Changed" timestamp, "StartDT" timestamp, "EventDT" timestamp, "EventName" text, "EventContent" text, "LOGTaskTypeRef" uuid, "LOGTaskTypeRef_RTN" text, "LOGTaskTypeRef_DocumentID" uuid, "LOGTaskTypeRef_DTN" text, "LOGTaskTypeRef_Summary" text)
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvTask', 'r');
    RETURN QUERY EXECUTE fd_filter_sql(
        '(SELECT r.id, r.documentid, r.created, r.changed, r.startdt, r.eventdt, r.eventname, r.eventcontent, r.logtasktyperef, r.logtasktyperef_rtn, r.logtasktyperef_documentid, r.logtasktyperef_dtn, r.logtasktyperef_summary FROM stdappsrvtasklog r WHERE r.documentid = $1) t',
        param_filter)
        USING param_documentid;
END $$;

-- One row, inserted for a new RowID, else updated. The row Description, ParentRowID, LOG_NOTE,
-- SAVEACTION and SAVE_PARTCAPTION are taken and not stored.
CREATE FUNCTION stdappsrvtasklog_save(param_cursession uuid, param_documentid uuid, param_rowid uuid,
    param_created timestamp, param_changed timestamp, param_description text DEFAULT NULL,
    param_parentrowid uuid DEFAULT NULL,
    param_startdt timestamp DEFAULT NULL,
    param_eventdt timestamp DEFAULT NULL,
    param_eventname text DEFAULT NULL,
    param_eventcontent text DEFAULT NULL,
    param_logtasktyperef uuid DEFAULT NULL,
    param_logtasktyperef_rtn text DEFAULT NULL,
    param_logtasktyperef_documentid uuid DEFAULT NULL,
    param_logtasktyperef_dtn text DEFAULT NULL,
    param_logtasktyperef_summary text DEFAULT NULL,
    param_log_note text DEFAULT NULL, param_saveaction integer DEFAULT 0,
    param_save_partcaption text DEFAULT NULL)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvTask', 'w');
    UPDATE stdappsrvtasklog
       SET changed = coalesce(param_changed, localtimestamp),
           startdt = param_startdt,
           eventdt = param_eventdt,
           eventname = param_eventname,
           eventcontent = param_eventcontent,
           logtasktyperef = param_logtasktyperef,
           logtasktyperef_rtn = param_logtasktyperef_rtn,
           logtasktyperef_documentid = param_logtasktyperef_documentid,
           logtasktyperef_dtn = param_logtasktyperef_dtn,
           logtasktyperef_summary = param_logtasktyperef_summary
     WHERE id = param_rowid AND documentid = param_documentid;
    IF NOT FOUND THEN
        INSERT INTO stdappsrvtasklog (id, documentid, created, changed, startdt, eventdt, eventname, eventcontent, logtasktyperef, logtasktyperef_rtn, logtasktyperef_documentid, logtasktyperef_dtn, logtasktyperef_summary)
        VALUES (param_rowid, param_documentid, coalesce(param_created, localtimestamp),
                coalesce(param_changed, localtimestamp), param_startdt, param_eventdt, param_eventname, param_eventcontent, param_logtasktyperef, param_logtasktyperef_rtn, param_logtasktyperef_documentid, param_logtasktyperef_dtn, param_logtasktyperef_summary);
    END IF;
    RETURN true;
END $$;

CREATE FUNCTION stdappsrvtasklog_delete(param_cursession uuid, param_documentid uuid, param_rowid uuid)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM fd_rpt_require(param_cursession, param_documentid, 'STDAppSrvTask', 'w');
    DELETE FROM stdappsrvtasklog WHERE id = param_rowid AND documentid = param_documentid;
    RETURN true;
END $$;

