-- ZalveVel: the platform-wide functions the PostgreSQL data provider (DBProvider.cs) calls for
-- every document type: the partial data of memo, file and image fields, the encoded (password)
-- fields and the document of an account row (STDAcc_Account_GetDoc).
-- Same conventions as 00_core.sql: functions called by lower-case name with every argument by name
-- as param_<lower name> (CURSESSION first), OUT parameters read back by name, errors "<text>:<code>"
-- (1 session closed, 2 unknown object, 3 insufficient permission).
--
-- Partial data (DocumentManager savePartialField / loadPartialField / PartialFieldSize): the value
-- of field FIELD of the row ROWID of part TABLE lives in the column <FIELD> of the part's table
-- <TABLE> (names in lower case; a file field, whose column <FIELD> holds the file name, keeps its
-- bytes in <FIELD>_DATA). Table and column are looked up in the catalog and quoted, the
-- values go in as parameters. The text calls (_NTEXT) take a column of a string type, the binary
-- calls a bytea column. A value is written in chunks: PartialDataSave replaces it with the first
-- chunk, PartialDataAdd appends each further one; it is read in chunks of SIZE from START
-- (0-based) after PartialDataRead_GetSize. The text size is given in bytes of UTF-16, as the
-- provider halves it into the client's string length. For a JSON memo (CodeName "JSON") the chunks
-- go to the column <FIELD>_TEXT, and PartialDataSaveFinishJSON then moves the text into <FIELD>.
-- Reading needs the read right and writing the write right on the row's document (fd_rights); a
-- row not stored yet reads as no data.

------------------------------------------------------------------------------------------------
-- Partial data
------------------------------------------------------------------------------------------------

-- The table and column a partial-data call names: an ordinary table of this schema with the id and
-- documentid of a part row, and a column of the kind the call handles ('bytea'; 'text': a string
-- type; 'json': a string type, json or jsonb). Error code 2 for anything else.
CREATE FUNCTION fd_partial_target(p_table text, p_field text, p_kind text,
    OUT sch name, OUT tbl name, OUT col name, OUT coltype text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    SELECT n.nspname, c.relname, a.attname, format_type(a.atttypid, a.atttypmod)
      INTO sch, tbl, col, coltype
      FROM pg_class c
      JOIN pg_namespace n ON n.oid = c.relnamespace
      JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped
      JOIN pg_type t ON t.oid = a.atttypid
     WHERE c.relnamespace = (SELECT x.relnamespace FROM pg_class x WHERE x.oid = 'fd_document'::regclass)
       AND c.relkind = 'r'
       AND c.relname = lower(p_table)
       AND a.attname IN (lower(p_field), lower(p_field) || '_data')
       AND CASE p_kind
               WHEN 'bytea' THEN a.atttypid = 'bytea'::regtype
               WHEN 'text'  THEN t.typcategory = 'S'
               ELSE t.typcategory = 'S' OR a.atttypid IN ('json'::regtype, 'jsonb'::regtype)
           END
       AND (SELECT count(*) FROM pg_attribute k
             WHERE k.attrelid = c.oid AND k.attname IN ('id', 'documentid')
               AND k.atttypid = 'uuid'::regtype AND NOT k.attisdropped) = 2;
    IF tbl IS NULL THEN
        RAISE EXCEPTION 'Unknown field % of %:2', p_field, p_table;
    END IF;
END $$;

-- The document of the row ROWID of the table, after checking the session and its right on that
-- document ('r' read, 'w' write; error code 3 without it). NULL for a row not stored.
CREATE FUNCTION fd_partial_row(p_session uuid, p_sch name, p_tbl name, p_rowid uuid, p_right text)
RETURNS uuid
LANGUAGE plpgsql AS $$
DECLARE
    doc uuid;
    rights record;
BEGIN
    PERFORM fd_session_open(p_session);
    EXECUTE format('SELECT documentid FROM %I.%I WHERE id = $1', p_sch, p_tbl) INTO doc USING p_rowid;
    IF doc IS NULL THEN
        RETURN NULL;
    END IF;
    rights := fd_rights(p_session, doc, (SELECT d.typename FROM fd_document d WHERE d.documentid = doc));
    IF p_right = 'r' AND (NOT rights.r OR rights.dr) THEN
        RAISE EXCEPTION 'No read permission:3';
    ELSIF p_right = 'w' AND (NOT rights.w OR rights.dw) THEN
        RAISE EXCEPTION 'No write permission:3';
    END IF;
    RETURN doc;
END $$;

-- Writes the value of the column of a stored row (the write right checked); error code 2 for a
-- row not stored.
CREATE FUNCTION fd_partial_write(p_session uuid, p_target record, p_rowid uuid, p_expr text, p_data anyelement)
RETURNS boolean
LANGUAGE plpgsql AS $$
BEGIN
    IF fd_partial_row(p_session, p_target.sch, p_target.tbl, p_rowid, 'w') IS NULL THEN
        RAISE EXCEPTION 'Row % of % is not stored:2', p_rowid, p_target.tbl;
    END IF;
    EXECUTE format('UPDATE %I.%I SET %I = ' || p_expr || ' WHERE id = $2',
                   p_target.sch, p_target.tbl, p_target.col, p_target.col)
        USING p_data, p_rowid;
    RETURN true;
END $$;

-- Length of a text in UTF-16 code units, as the client's strings count it: one per character, two
-- for a character outside the Basic Multilingual Plane.
CREATE FUNCTION fd_utf16_length(p text) RETURNS bigint
LANGUAGE sql IMMUTABLE AS $$
    SELECT char_length(p)::bigint + char_length(regexp_replace(p, '[^\U00010000-\U0010FFFF]', '', 'g'))
$$;

CREATE FUNCTION partialdataread_getsize(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, OUT param_size bigint)
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    t := fd_partial_target(param_table, param_field, 'bytea');
    IF fd_partial_row(param_cursession, t.sch, t.tbl, param_rowid, 'r') IS NOT NULL THEN
        EXECUTE format('SELECT octet_length(%I) FROM %I.%I WHERE id = $1', t.col, t.sch, t.tbl)
            INTO param_size USING param_rowid;
    END IF;
END $$;

CREATE FUNCTION partialdataread_getsize_ntext(param_cursession uuid, param_rowid uuid,
    param_table text, param_field text, OUT param_size bigint)
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    t := fd_partial_target(param_table, param_field, 'json');
    IF fd_partial_row(param_cursession, t.sch, t.tbl, param_rowid, 'r') IS NOT NULL THEN
        EXECUTE format('SELECT 2 * fd_utf16_length(%I::text) FROM %I.%I WHERE id = $1', t.col, t.sch, t.tbl)
            INTO param_size USING param_rowid;
    END IF;
END $$;

CREATE FUNCTION partialdataread_binary(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, param_start bigint, param_size integer, OUT param_data bytea)
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    t := fd_partial_target(param_table, param_field, 'bytea');
    IF fd_partial_row(param_cursession, t.sch, t.tbl, param_rowid, 'r') IS NOT NULL THEN
        EXECUTE format('SELECT substring(%I FROM ($2 + 1)::integer FOR $3) FROM %I.%I WHERE id = $1', t.col, t.sch, t.tbl)
            INTO param_data USING param_rowid, param_start, param_size;
    END IF;
END $$;

CREATE FUNCTION partialdataread_ntext(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, param_start bigint, param_size integer, OUT param_data text)
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    t := fd_partial_target(param_table, param_field, 'json');
    IF fd_partial_row(param_cursession, t.sch, t.tbl, param_rowid, 'r') IS NOT NULL THEN
        EXECUTE format('SELECT substring(%I::text FROM ($2 + 1)::integer FOR $3) FROM %I.%I WHERE id = $1',
                       t.col, t.sch, t.tbl)
            INTO param_data USING param_rowid, param_start, param_size;
    END IF;
END $$;

CREATE FUNCTION partialdatasave(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, param_data bytea)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_partial_write(param_cursession, fd_partial_target(param_table, param_field, 'bytea'),
                            param_rowid, '$1', param_data)
$$;

CREATE FUNCTION partialdatasave_ntext(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, param_data text)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_partial_write(param_cursession, fd_partial_target(param_table, param_field, 'text'),
                            param_rowid, '$1', param_data)
$$;

CREATE FUNCTION partialdataadd(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, param_data bytea)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_partial_write(param_cursession, fd_partial_target(param_table, param_field, 'bytea'),
                            param_rowid, 'coalesce(%I || $1, $1)', param_data)
$$;

CREATE FUNCTION partialdataadd_ntext(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text, param_data text)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_partial_write(param_cursession, fd_partial_target(param_table, param_field, 'text'),
                            param_rowid, 'coalesce(%I || $1, $1)', param_data)
$$;

-- A field with nothing to send is cleared (set to NULL).
CREATE FUNCTION partialdataclear(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_partial_write(param_cursession, fd_partial_target(param_table, param_field, 'bytea'),
                            param_rowid, 'NULL', NULL::bytea)
$$;

CREATE FUNCTION partialdataclear_ntext(param_cursession uuid, param_rowid uuid, param_table text,
    param_field text)
RETURNS boolean
LANGUAGE sql AS $$
    SELECT fd_partial_write(param_cursession, fd_partial_target(param_table, param_field, 'json'),
                            param_rowid, 'NULL', NULL::text)
$$;

-- After the last chunk of a JSON memo: the text gathered in FIELD (<name>_TEXT) becomes the value
-- of FIELDTO (<name>, converted to its type), and FIELD is emptied.
CREATE FUNCTION partialdatasavefinishjson(param_cursession uuid, param_rowid uuid,
    param_table text, param_field text, param_fieldto text)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    src record;
    dst record;
BEGIN
    src := fd_partial_target(param_table, param_field, 'text');
    dst := fd_partial_target(param_table, param_fieldto, 'json');
    IF fd_partial_row(param_cursession, src.sch, src.tbl, param_rowid, 'w') IS NULL THEN
        RAISE EXCEPTION 'Row % of % is not stored:2', param_rowid, src.tbl;
    END IF;
    EXECUTE format('UPDATE %I.%I SET %I = CAST(%I AS %s), %I = NULL WHERE id = $1',
                   src.sch, src.tbl, dst.col, src.col, dst.coltype, src.col)
        USING param_rowid;
    RETURN true;
END $$;

-- FDSaveEncodedField (DocumentManager saveEncodedField; the one encoded field is the password of
-- FDUsers/Users): ENCODED 1 sends the plain value, stored as its crypt() hash (blowfish, as fdlogin
-- checks it); ENCODED 0 sends a value already encoded, stored as it is. No value (NULL: a loaded
-- document file carries no password) keeps the stored one. DocumentID must be the row's document.
CREATE FUNCTION encodeddatasave_nvarchar(param_cursession uuid, param_documentid uuid,
    param_objecttype text, param_rowid uuid, param_table text, param_field text, param_data text,
    param_encoded integer)
RETURNS boolean
LANGUAGE plpgsql AS $$
DECLARE
    t record;
BEGIN
    t := fd_partial_target(param_table, param_field, 'text');
    IF fd_partial_row(param_cursession, t.sch, t.tbl, param_rowid, 'w') IS DISTINCT FROM param_documentid THEN
        RAISE EXCEPTION 'Row % is not a row of document %:2', param_rowid, param_documentid;
    END IF;
    RETURN fd_partial_write(param_cursession, t, param_rowid, 'coalesce($1, %I)',
        CASE WHEN param_encoded = 1 THEN crypt(param_data, gen_salt('bf')) ELSE param_data END);
END $$;

------------------------------------------------------------------------------------------------
-- Accounts: FDGetRowPath (DocumentManager GetRow of an STDAcc_Account reference) asks
-- <RTN>_GETDOC for the row's document and walks <RTN>_PARENT up to the document ("<Type>ID").
------------------------------------------------------------------------------------------------

CREATE FUNCTION stdacc_account_getdoc(param_cursession uuid, param_rowid uuid,
    OUT param_documentid uuid, OUT param_documenttype text)
LANGUAGE plpgsql AS $$
DECLARE
    rights record;
BEGIN
    SELECT d.documentid, d.typename INTO param_documentid, param_documenttype
      FROM stdacc_account a JOIN fd_document d ON d.documentid = a.documentid
     WHERE a.id = param_rowid;
    rights := fd_rights(param_cursession, param_documentid, coalesce(param_documenttype, 'STDAccount'));
    IF NOT rights.r OR rights.dr THEN
        RAISE EXCEPTION 'No read permission:3';
    ELSIF param_documentid IS NULL THEN
        RAISE EXCEPTION 'Account % is not stored:2', param_rowid;
    END IF;
END $$;

-- STDAcc_Account is a top-level part: its parent is the document.
CREATE FUNCTION stdacc_account_parent(param_cursession uuid, param_rowid uuid,
    OUT param_parentid uuid, OUT param_parenttable text)
LANGUAGE plpgsql AS $$
BEGIN
    SELECT g.param_documentid, g.param_documenttype || 'ID' INTO param_parentid, param_parenttable
      FROM stdacc_account_getdoc(param_cursession, param_rowid) g;
END $$;
