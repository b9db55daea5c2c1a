-- ZalveVel: values of the enumerations that the code reads with EnumeratorToDataTable and that had
-- none, as the first commit's code names them; the name is the display text the code
-- gives, else the member's identifier. Where they come from:
--   FilterOperator, StandardRowFields, StandardDocumentFields, EnvironmentVariables: the enums
--     enumFilterOperator, enumStandardRowFields, enumStandardDocumentFields and
--     enumEnvironmentVariables of FDPartJournal's Enums.cs (their summaries; OBJECTTYPE's are empty);
--   FD_AWP_MENU_TYPE, AWPTemplateMenuMission: the members FDWorkplaceBuilder's AWPBuildProcessor.cs compares with,
--     sets and switches on (the texts of its comments), numbered as FDWorkPlace's and ActionsAWPBuilder's enums.
-- The code names no value of BLLDocumentEvents, BLLRowEvents, BLLRowCollectionEvents,
-- BLLFieldEvents, GUIDocumentEvents, GUIRowControlEvents, GUIRowCollectionEvents,
-- GUIFieldControlEvents, FieldConstrainTtype, JournalLinkType, PartAddBehaivor, FDUSType,
-- ReplicationType and DayInWeek: each gets its FIELDTYPE document with no values, its values
-- to be entered on that document's «Значения» page.

SELECT fd_enum_add(v.enumname) FROM (VALUES
    ('BLLDocumentEvents'), ('BLLRowEvents'), ('BLLRowCollectionEvents'), ('BLLFieldEvents'),
    ('GUIDocumentEvents'), ('GUIRowControlEvents'), ('GUIRowCollectionEvents'), ('GUIFieldControlEvents'),
    ('FieldConstrainTtype'), ('JournalLinkType'), ('PartAddBehaivor'), ('FDUSType'),
    ('ReplicationType'), ('DayInWeek')
) AS v(enumname);

SELECT fd_enum_add('FilterOperator', 'Равно', 0, 'equal');
SELECT fd_enum_add('FilterOperator', 'Не равно', 1, 'not_equal');
SELECT fd_enum_add('FilterOperator', 'Меньше', 2, 'less');
SELECT fd_enum_add('FilterOperator', 'Больше', 3, 'greater');
SELECT fd_enum_add('FilterOperator', 'Меньше или равно', 4, 'less_or_equal');
SELECT fd_enum_add('FilterOperator', 'Больше или равно', 5, 'greater_or_equal');
SELECT fd_enum_add('FilterOperator', 'Содержит', 6, 'contains');
SELECT fd_enum_add('FilterOperator', 'Равно NULL', 7, 'equal_null');
SELECT fd_enum_add('FilterOperator', 'Не равно NULL', 8, 'not_null');
SELECT fd_enum_add('FilterOperator', 'Сравнение ступенчатых строк', 9, 'plain_string');
SELECT fd_enum_add('FilterOperator', 'in_block', 10, 'in_block');
SELECT fd_enum_add('FilterOperator', 'not_in_block', 11, 'not_in_block');
SELECT fd_enum_add('FilterOperator', 'В этой записи', 12, 'in_this_row');
SELECT fd_enum_add('FilterOperator', 'Не в этой записи', 13, 'not_in_this_row');

SELECT fd_enum_add('StandardRowFields', 'Ссылка на документ', 0, 'DocumentID');
SELECT fd_enum_add('StandardRowFields', 'Ссылка на строку', 1, 'RowID');
SELECT fd_enum_add('StandardRowFields', 'Ссылка на владельца', 2, 'ParentRowID');
SELECT fd_enum_add('StandardRowFields', 'Ссылка на владельца дерева', 3, 'ParentTreeRowID');
SELECT fd_enum_add('StandardRowFields', 'Дата образования строки', 4, 'Created');
SELECT fd_enum_add('StandardRowFields', 'Дата изменения строки', 5, 'Changed');

SELECT fd_enum_add('StandardDocumentFields', 'Уникальный идентификатор документа', 0, 'DocumentID');
SELECT fd_enum_add('StandardDocumentFields', 'Дата образования документа', 4, 'Created');
SELECT fd_enum_add('StandardDocumentFields', 'Дата изменения документа', 5, 'Changed');

SELECT fd_enum_add('EnvironmentVariables', 'CurrentUser', 1, 'CurrentUser');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentDate', 2, 'CurrentDate');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentDateTime', 3, 'CurrentDateTime');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentTime', 4, 'CurrentTime');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentSessionID', 5, 'CurrentSessionID');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentWeekFirstDay', 6, 'CurrentWeekFirstDay');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentWeekLastDay', 7, 'CurrentWeekLastDay');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentMonthFirstDay', 8, 'CurrentMonthFirstDay');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentMonthLastDay', 9, 'CurrentMonthLastDay');
SELECT fd_enum_add('EnvironmentVariables', 'CurrentSTDAccount', 10, 'CurrentSTDAccount');
SELECT fd_enum_add('EnvironmentVariables', 'NULLValue', 99, 'NULLValue');

SELECT fd_enum_add('FD_AWP_MENU_TYPE', 'frmAWPBEntryPoint', 0, 'frmAWPBEntryPoint');
SELECT fd_enum_add('FD_AWP_MENU_TYPE', 'Пункт меню инициализован АРМ Построителем', 1, 'amFDAWPSettings');

SELECT fd_enum_add('AWPTemplateMenuMission', 'Папка со справочниками', 0, 'mmDictionaries');
SELECT fd_enum_add('AWPTemplateMenuMission', 'Папка с журналами', 1, 'mmJournals');
