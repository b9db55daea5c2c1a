-- ZalveVel: seed of the messaging and scheduling document types (72_messaging.sql): their types and
-- parts in the type list, the rights of the ZalveVel role (the administrator's) on them, and seeded
-- documents: schedule types, stops, repeat periods and repeats; a schedule with its type, repeat
-- period and stop; a mail through the server of the approval mail; a message to the administrator;
-- the application server's task types, log entry types and libraries.
-- * STDSMTPServer: the type, its part and its row (the server of the approval mail) are seeded in
--   94_seed_approval.sql; the ZalveVel role also deletes it here.
-- * The YesNo enumeration of the schedules' repeat flag and the messages' warning flag (0 no, 1 yes);
--   MailToType, the kind of a mail's address row (STDMail_To.TheType): 0 to, 1 copy, 2 blind copy.

SELECT fd_enum_add(v.enumname, v.name, v.value) FROM (VALUES
    ('YesNo', 'Нет', 0, 1),
    ('YesNo', 'Да',  1, 2),
    ('MailToType', 'Кому',          0, 1),
    ('MailToType', 'Копия',         1, 2),
    ('MailToType', 'Скрытая копия', 2, 3)
) AS v(enumname, name, value, sort);

UPDATE fdroledocuments rd
   SET allowdelete = -1
  FROM typelist t, fd_document r
 WHERE rd.thedocument = t.id AND t.name = 'STDSMTPServer'
   AND rd.documentid = r.documentid AND r.typename = 'FDRoles' AND r.name = 'ZalveVel';

DO $$
DECLARE
    doc_types uuid;
    doc_role  uuid;
    doc       uuid;
    d         record;
BEGIN
    SELECT documentid INTO doc_types FROM fd_document WHERE typename = 'FDTypeList' ORDER BY created LIMIT 1;
    SELECT documentid INTO doc_role FROM fd_document WHERE typename = 'FDRoles' AND name = 'ZalveVel';

    -- The types (name, caption, a dictionary or not) and their parts (part, caption, type of the
    -- part, as in 93_seed_dictionaries.sql)
    FOR d IN SELECT * FROM (VALUES
        ('STDSheduleType',          'Типы расписаний',         -1, 'STDScheduleTypeMain',         1),
        ('STDScheduleStop',         'Остановка расписания',    -1, 'STDScheduleStopMain',         1),
        ('STDScheduleRepeatPeriod', 'Периоды повторения',      -1, 'STDScheduleRepeatPeriodMain', 1),
        ('STDScheduleRepeat',       'Повторения',              -1, 'STDScheduleRepeatMain',       1),
        ('STDSchedule',             'Расписания',              0,  'STDScheduleMain',             1),
        ('STDMail',                 'Почта',                   0,  'STDMail_Info',                1),
        ('STDMail',                 'Почта',                   0,  'STDMail_Attach',              1),
        ('STDMail',                 'Почта',                   0,  'STDMail_To',                  1),
        ('STDAppSrvRef',            'Справочники сервера приложений', -1, 'STDAppSrvTaskType',    1),
        ('STDAppSrvRef',            'Справочники сервера приложений', -1, 'STDAppSrvTaskLOGType', 1),
        ('STDAppSrvRef',            'Справочники сервера приложений', -1, 'STDAppSrvLIBType',     1),
        ('STDMessage',              'Сообщения',               0,  'STDMessageMain',              1),
        ('STDMessage',              'Сообщения',               0,  'STDMessageDocs',              1),
        ('STDMessage',              'Сообщения',               0,  'STDMessageFiles',             1),
        ('STDMessage',              'Сообщения',               0,  'STDMessageAccRec',            1),
        ('STDMessage',              'Сообщения',               0,  'STDMessageDivisionRec',       1)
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
        -- The role (the administrator's) reads, writes and deletes it
        INSERT INTO fdroledocuments (documentid, thedocument, allowread, allowwrite, allowdelete,
                                     allowstatuschange, allowaccesscontrollist)
        SELECT doc_role, t.id, -1, -1, -1, 0, 0 FROM typelist t
         WHERE t.name = d.typename
           AND NOT EXISTS (SELECT 1 FROM fdroledocuments x WHERE x.documentid = doc_role AND x.thedocument = t.id);
    END LOOP;

    -- The schedule types
    INSERT INTO fd_document (typename, name) VALUES ('STDSheduleType', 'Типы расписаний') RETURNING documentid INTO doc;
    INSERT INTO stdscheduletypemain (documentid, scheduletypename, scheduletypecode, scheduletypenote)
    VALUES (doc, 'Ежедневно', 'DAY', NULL), (doc, 'Еженедельно', 'WEEK', NULL), (doc, 'Ежемесячно', 'MONTH', NULL);

    -- Stops, repeat periods and repeats (name, seconds)
    INSERT INTO fd_document (typename, name) VALUES ('STDScheduleStop', 'Остановка расписания') RETURNING documentid INTO doc;
    INSERT INTO stdschedulestopmain (documentid, stopname, stopseconds)
    VALUES (doc, 'Через час', 3600), (doc, 'Через сутки', 86400);
    INSERT INTO fd_document (typename, name) VALUES ('STDScheduleRepeatPeriod', 'Периоды повторения') RETURNING documentid INTO doc;
    INSERT INTO stdschedulerepeatperiodmain (documentid, periodname, periodseconds)
    VALUES (doc, 'Каждые 5 минут', 300), (doc, 'Каждый час', 3600);
    INSERT INTO fd_document (typename, name) VALUES ('STDScheduleRepeat', 'Повторения') RETURNING documentid INTO doc;
    INSERT INTO stdschedulerepeatmain (documentid, repeatname, repeatseconds)
    VALUES (doc, 'Ежедневно', 86400), (doc, 'Еженедельно', 604800);

    -- A schedule: daily from today, repeated every 5 minutes, stopped after an hour
    INSERT INTO fd_document (typename, name) VALUES ('STDSchedule', 'Рассылка писем') RETURNING documentid INTO doc;
    INSERT INTO stdschedulemain (documentid, schedulename, scheduledatetime, schedulestart, shcedulerepeat,
        scheduletype, scheduletype_rtn, scheduletype_documentid, scheduletype_dtn, scheduletype_summary,
        schedulerepeattype, schedulerepeattype_rtn, schedulerepeattype_documentid, schedulerepeattype_dtn, schedulerepeattype_summary,
        schedulerepeatperiod, schedulerepeatperiod_rtn, schedulerepeatperiod_documentid, schedulerepeatperiod_dtn, schedulerepeatperiod_summary,
        schedulestopafter, schedulestopafter_rtn, schedulestopafter_documentid, schedulestopafter_dtn, schedulestopafter_summary)
    SELECT doc, 'Рассылка писем', date_trunc('day', localtimestamp), date_trunc('day', localtimestamp), 1,
           t.id, 'STDScheduleTypeMain', t.documentid, 'STDSheduleType', t.scheduletypename,
           r.id, 'STDScheduleRepeatMain', r.documentid, 'STDScheduleRepeat', r.repeatname,
           p.id, 'STDScheduleRepeatPeriodMain', p.documentid, 'STDScheduleRepeatPeriod', p.periodname,
           s.id, 'STDScheduleStopMain', s.documentid, 'STDScheduleStop', s.stopname
      FROM stdscheduletypemain t, stdschedulerepeatmain r, stdschedulerepeatperiodmain p, stdschedulestopmain s
     WHERE t.scheduletypecode = 'DAY' AND r.repeatseconds = 86400 AND p.periodseconds = 300 AND s.stopseconds = 3600;

    -- A mail through the server of the approval mail, to the administrator's address
    INSERT INTO fd_document (typename, name) VALUES ('STDMail', 'Письмо') RETURNING documentid INTO doc;
    INSERT INTO stdmail_info (documentid, subject, thebody, thefromname, sended, isdelete, createddt, ishtml,
                              smtpserver, smtpserver_dtn, smtpserver_summary)
    SELECT doc, 'Отчёт на согласовании', 'Отчёт ждёт вашего согласования.', 'ZalveVel', 0, 0, localtimestamp, 0,
           srv.documentid, 'STDSMTPServer', srv.name
      FROM fd_document srv WHERE srv.typename = 'STDSMTPServer' ORDER BY srv.created LIMIT 1;
    INSERT INTO stdmail_to (documentid, theto, thetype) VALUES (doc, 'admin@localhost', 0);

    -- The application server's task types, log entry types and libraries
    INSERT INTO fd_document (typename, name) VALUES ('STDAppSrvRef', 'Справочники сервера приложений') RETURNING documentid INTO doc;
    INSERT INTO stdappsrvtasktype (documentid, name, thecode, thenote) VALUES (doc, 'Рассылка почты', 'MAIL', NULL);
    INSERT INTO stdappsrvtasklogtype (documentid, logcode, thenote) VALUES (doc, 'START', NULL), (doc, 'END', NULL);
    INSERT INTO stdappsrvlibtype (documentid, code, name) VALUES (doc, 'MAIL', 'BELLERIA.BLL.Common');

    -- A message from the administrator to the administrator
    INSERT INTO fd_document (typename, name) VALUES ('STDMessage', 'Сообщение') RETURNING documentid INTO doc;
    INSERT INTO stdmessagemain (documentid, messagedatetime, messagetext, messageachtung, messageid,
        messageauthor, messageauthor_rtn, messageauthor_documentid, messageauthor_dtn, messageauthor_summary)
    SELECT doc, localtimestamp, 'Отчёт ждёт согласования', 0, gen_random_uuid(),
           v.rowid, 'STDAcc_Account', v.documentid, 'STDAccount', v.row_description
      FROM v_stdacc_account v JOIN stdacc_account a ON a.id = v.rowid JOIN users u ON u.id = a.login
     WHERE u.login = 'admin';
    INSERT INTO stdmessageaccrec (documentid, accountrecieverref, accountrecieverref_rtn,
        accountrecieverref_documentid, accountrecieverref_dtn, accountrecieverref_summary)
    SELECT doc, v.rowid, 'STDAcc_Account', v.documentid, 'STDAccount', v.row_description
      FROM v_stdacc_account v JOIN stdacc_account a ON a.id = v.rowid JOIN users u ON u.id = a.login
     WHERE u.login = 'admin';
END $$;
