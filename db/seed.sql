-- Master and lookup rows the jobs read before a user can do anything (survey database.md section 4).
-- Per-order rows (ORDER_MASTER and everything hanging off it) are made by the program itself.

-- Users: ADMIN (skips the security checks) and one ordinary user; groups and memberships.
INSERT INTO USER_MSTR (USER_ID, LOGIN_NAME, USER_NAME, ORIGIN_CODE, DISPLN_CODE, EMAIL_ADDRESS) VALUES
	(1, 'ADMIN', 'Administrator', 'HQ', 'HQ', 'admin@example.com'),
	(2, 'JSMITH', 'John Smith', 'HQ', 'HQ', 'jsmith@example.com');
INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC) VALUES
	(1, 'Project Managers'), (2, 'Engineers'), (3, 'Document Controllers');
INSERT INTO USERS_IN_GROUP (GROUP_CODE, LOGIN_NAME) VALUES
	(1, 'ADMIN'), (2, 'ADMIN'), (3, 'ADMIN'), (2, 'JSMITH'), (3, 'JSMITH');
INSERT INTO ORIGIN (ORIGIN_ID, ORIGIN_STR, ORIGIN_CODE) VALUES (1, 'HQ', 'HQ');

-- Order (project) types, document-number templates, transmittal types, project levels.
INSERT INTO ORDER_TYPE_MSTR (ORDER_TYPE_ID, ORDER_TYPE_DESC) VALUES
	(1, 'Engineering'), (2, 'Procurement'), (3, 'Construction');
-- Numbering templates (CATEGORY is the object type: 0 document, 5 project) and their blocks
-- (BLOCK_TYPE 0 text, 1 serial of FIELD_SIZE digits, 2 date in the format BLOCK_VALUE, 3 a field's value).
INSERT INTO DOC_NUM_TEMPLATE_MSTR (DOC_NUM_TEMPLATE_ID, TEMPLATE_NAME, CATEGORY) VALUES
	(1, 'Document number', 0), (2, 'Transmittal number', 0), (3, 'Project number', 5);
INSERT INTO NUM_TEMPLATE_BLOCKS (NUM_TEMPLATE_ID, BLOCK_ID, SL_NO, BLOCK_NAME, BLOCK_TYPE, BLOCK_VALUE, FIELD_SIZE, START_SERIAL_NO, LAST_SERIAL_NO) VALUES
	(1, 1, 1, 'Prefix', 0, 'DOC-', 0, NULL, NULL), (1, 2, 2, 'Serial', 1, NULL, 5, 1, NULL),
	(2, 1, 1, 'Prefix', 0, 'TR-', 0, NULL, NULL), (2, 2, 2, 'Serial', 1, NULL, 4, 1, NULL),
	(3, 1, 1, 'Prefix', 0, 'PRJ-', 0, NULL, NULL), (3, 2, 2, 'Year', 2, 'yyyy', 0, NULL, NULL),
	(3, 3, 3, 'Dash', 0, '-', 0, NULL, NULL), (3, 4, 4, 'Serial', 1, NULL, 4, 1, NULL);
-- CATEGORY: 0 transmittal, 1 submittal, 2 internal.
INSERT INTO TRANSMITTAL_TYPE_MSTR (TRANS_TYPE_CODE, TRANS_DESC, TRANS_TYPE_ID, CATEGORY) VALUES
	('TR', 'Transmittal', 1, 0), ('RFI', 'Request for information', 2, 0), ('SUB', 'Submittal', 3, 1);

-- Genealogy: document levels (OBJECT 0) and task levels (OBJECT 1); a level is a leaf when no other
-- key names it as parent.
INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, OBJECT, GENEALOGY_STRING, LEVEL_DESCRIPTION, GEN_STR_LEFT_TO_RIGHT, GEN_STR_RIGHT_TO_LEFT) VALUES
	(1, 0, 0, 'Documents', 'Documents', 'Documents', 'Documents'),
	(2, 1, 0, 'Documents/Drawings', 'Drawings', 'Documents > Drawings', 'Drawings < Documents'),
	(3, 1, 0, 'Documents/Correspondence', 'Correspondence', 'Documents > Correspondence', 'Correspondence < Documents'),
	(4, 0, 1, 'Tasks', 'Tasks', 'Tasks', 'Tasks'),
	(5, 4, 1, 'Tasks/Engineering', 'Engineering', 'Tasks > Engineering', 'Engineering < Tasks'),
	(6, 0, 5, 'Projects', 'Projects', 'Projects', 'Projects');
INSERT INTO DP_LEVEL_DOC (GENO_KEY, GENO_CORRES) VALUES (1, 0), (2, 0), (3, 1);
INSERT INTO DP_LEVEL_TASK (GENO_KEY) VALUES (4), (5);
INSERT INTO DP_LEVEL_PROJECT (GENO_KEY, PROJECT_NUM_TMPL_ID, CAN_CHANGE_NUM_LOGIC, PROJECT_REVISION_SERIES_ID, USE_AUTO_NUM) VALUES
	(6, 0, 1, 1, 0);

-- Revision series.
INSERT INTO REV_SERIES_HDR_MST (REV_SERIES_ID, REV_SERIES_NAME) VALUES (1, 'Numeric'), (2, 'Alphabetic');
INSERT INTO REV_SERIES_DTL_MSTR (REV_SERIES_ID, INTERNAL_REV_NO, EXTERNAL_REV_NO) VALUES
	(1, 0, '0'), (1, 1, '1'), (1, 2, '2'), (1, 3, '3'),
	(2, 0, 'A'), (2, 1, 'B'), (2, 2, 'C'), (2, 3, 'D');

-- Status codes: life cycle, approval, internal.
INSERT INTO LIFECYCLE_STATUS_MASTER (STATUS_CODE, STATUS_DESC) VALUES
	('WIP', 'Work in progress'), ('IFR', 'Issued for review'), ('IFA', 'Issued for approval'), ('AFC', 'Approved for construction');
INSERT INTO APPROV_STAT_MSTR (APP_STAT_CODE, DESCRIPTION, CLIENT_CODE, PERCENTAGE_APPROVAL, FIRST_ANTICIPATED, REVISION_REQUIRED) VALUES
	('A', 'Approved', '', 100, 0, 0), ('B', 'Approved with comments', '', 75, 0, 1), ('C', 'Rejected', '', 0, 0, 1);
INSERT INTO INT_STAT_MSTR (INTR_STAT_CODE, INTR_STAT_DESC) VALUES
	('CHK', 'Checked'), ('REV', 'Reviewed'), ('APP', 'Approved');

-- Workflow teams and their stages (STATUS 1 = active).
INSERT INTO WF_TEAM_MST (WF_TEAM_ID, WF_TEAM_NAME, STATUS) VALUES
	(1, 'Document Review', 1), (2, 'Task Approval', 1), (3, 'Retired Team', 0);
INSERT INTO WF_TEAM_STAGE_DET (WF_TEAM_ID, STAGE_NAME, STAGE_SL_NO) VALUES
	(1, 'Prepare', 1), (1, 'Review', 2), (1, 'Approve', 3), (2, 'Check', 1), (2, 'Approve', 2), (3, 'Check', 1);

-- Rule attributes (OBJECT_TYPE 0 Document, 1 Task, 999 Task/Document); ids as the code uses them:
-- 2 stage, 3 life cycle, 4 approval, 5 internal, 7 stage mode, 8 document attached, 9 genealogy, 10 association, 11 link type.
INSERT INTO ORDER_RULE_ATTR_MSTR (ATTRIBUTE_ID, OBJECT_TYPE, ATTRIBUTE_FIELD_NAME, ATTRIBUTE_NAME) VALUES
	(1, 999, 'WF_TEAM_ID', 'Workflow team'),
	(2, 999, 'STAGE_NAME', 'Workflow stage'),
	(3, 0, 'LCS_CODE', 'Life cycle status'),
	(4, 0, 'APP_STAT_CODE', 'Approval status code'),
	(5, 0, 'INTR_STAT_CODE', 'Internal status code'),
	(6, 0, 'USER_REV_NO_VALUE', 'Revision number'),
	(7, 999, 'WF_STAGE_MODE', 'Workflow stage mode'),
	(8, 1, 'DOCUMENT_ATTACHED', 'Document attached'),
	(9, 0, 'DOC_GENO_KEY', 'Document level'),
	(10, 1, 'ASSOCIATION_TYPE', 'Association type'),
	(11, 1, 'LINK_TYPE', 'Link type'),
	(12, 999, 'APPLY_ONLY_WHILE_ROUTING', 'Apply only while routing'),
	(13, 1, 'EXTENDED_STATUS', 'Extended status');

-- Task fields offered in rule-set criteria (OBJECT_TYPE 1 = task); TABLE_ALIAS.FIELD_NAME are real columns.
-- FIELD_TYPE: 0 text, 1 number, 2 date, 3 list of values, 4 search.
INSERT INTO EXPLORER_RULE_FIELDS (FIELD_ID, OBJECT_TYPE, DESCRIPTION, TABLE_NAME, TABLE_ALIAS, FIELD_NAME, FIELD_TYPE, SHOW_RULE_SET, CONFIG_OBJECT) VALUES
	(1, 1, 'Task Name', 'WBS_DETAILS', 'WD', 'TASK_NAME', 0, 1, 0),
	(2, 1, 'Priority', 'WBS_DETAILS', 'WD', 'PRIORITY', 3, 1, 0),
	(3, 1, 'Origin Type', 'WBS_DETAILS', 'WD', 'DOC_ORGIN_CODE', 3, 1, 0),
	(4, 1, 'Document No', 'DOC_INFO', 'DOC_INFO', 'DOC_NO', 0, 1, 0),
	(5, 1, 'Document Status', 'DOC_INFO', 'DOC_INFO', 'DOC_STATUS', 3, 1, 0),
	(6, 1, 'Checkout Status', 'DOC_INFO', 'DOC_INFO', 'COUT_BY', 3, 1, 0),
	(7, 1, 'Revision', 'DOC_INFO', 'DOC_INFO', 'REV_NO_VALUE', 0, 1, 0),
	(8, 1, 'Parent Task', 'WBS_DETAILS', 'WD', 'PARENT_ID', 4, 1, 0),
	(9, 1, 'Reply Receipt Date', 'DOC_CORRESPONDENCE', 'DOC_CORRESPONDENCE', 'REPLAY_RECEIPT_DATE', 2, 1, 0);
INSERT INTO EXPLORER_RULE_FIELDS_LOV (FIELD_ID, OBJECT_TYPE, LOV_VALUE, LOV_INT_VALUE) VALUES
	(2, 1, 'Medium', 0), (2, 1, 'Low', 1), (2, 1, 'High', 2),
	(3, 1, 'Customer', 0), (3, 1, 'Vendor', 1), (3, 1, 'Other Unit', 2), (3, 1, 'Internal', 3),
	(5, 1, 'Work In Progress', 0), (5, 1, 'Issued', 1), (5, 1, 'Released', 3), (5, 1, 'Obsolete', 4),
	(6, 1, 'In', 0), (6, 1, 'Out', 1);

-- Custom properties: a class for documents (OBJ_TYPE 0), tasks (1), orders (5) and part groups (7).
-- DATA_TYPE: 0 integer, 1 text, 2 decimal, 3 date; LOV_TYPE 1 = list of values.
INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES
	(1, 'Document properties'), (2, 'Task properties'), (3, 'Project properties'), (4, 'System properties');
INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME, FIELD_NAME, TABLE_ID, DATA_TYPE, LOV_TYPE, DECIMAL_SIZE, FIELD_SIZE) VALUES
	(1, 'Discipline', 'CHAR_1', 1, 1, 1, 0, 50),
	(2, 'Area', 'CHAR_2', 1, 1, 0, 0, 100),
	(3, 'Weight', 'CHAR_3', 1, 2, 0, 2, 18),
	(4, 'Due date', 'CHAR_4', 1, 3, 0, 0, 0),
	(5, 'Client', 'CHAR_5', 1, 1, 1, 0, 50);
INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID, MULTIPLE_LOV, IS_OBSOLETE) VALUES
	(1, 1, 0, 0), (1, 2, 0, 0), (2, 1, 0, 0), (2, 3, 0, 0), (2, 4, 0, 0), (3, 5, 1, 0), (4, 2, 0, 0);
INSERT INTO CUSTOM_LOV_MSTR (LOV_ID, CLASS_ID, CHAR_ID, LOV_VALUE, LOV_DESCRIPTION, LOV_DISPLAY) VALUES
	(1, 1, 1, 'CIV', 'Civil', 'Civil'), (2, 1, 1, 'MEC', 'Mechanical', 'Mechanical'), (3, 1, 1, 'ELE', 'Electrical', 'Electrical'),
	(4, 2, 1, 'CIV', 'Civil', 'Civil'), (5, 2, 1, 'MEC', 'Mechanical', 'Mechanical'),
	(6, 3, 5, 'ACME', 'Acme Corporation', 'Acme'), (7, 3, 5, 'GLOBEX', 'Globex Inc.', 'Globex');
INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE, OBJ_TYPE_ID) VALUES
	(1, 0, 2), (1, 0, 3), (2, 1, 5), (3, 5, 6), (4, 7, 1);
INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, OBJECT_TYPE, FIELD_NAME) VALUES
	(1, 0, 'CHAR_1'), (2, 0, 'CHAR_2'), (1, 1, 'CHAR_1'), (3, 1, 'CHAR_3'), (4, 1, 'CHAR_4'), (5, 5, 'CHAR_5');

-- Personal folders (OBJECT_TYPE 0 documents, 1 tasks, 5 projects), published to ADMIN's groups and to JSMITH.
INSERT INTO PERSONAL_FOLDER (FOLDER_ID, FOLDER_NAME, FOLDER_STRING, OBJECT_TYPE, OBJECT_SUB_TYPE, USER_ID) VALUES
	(1, 'My drawings', 'DOC_INFO.DOC_TYPE = 0', 0, NULL, 1),
	(2, 'Open tasks', 'WD.PRIORITY = 2', 1, 0, 1),
	(3, 'My projects', NULL, 5, NULL, 1);
INSERT INTO PERSONAL_FOLDER_PUBLISHED_USER (FOLDER_ID, USER_ID, PUBLISHED_USER_ID) VALUES (1, 1, 2);
INSERT INTO PUBLISH_FOLDER_GROUP (FOLDER_ID, GROUP_CODE) VALUES (2, 2);
INSERT INTO PERSONAL_FOLDER_PUBLISHED_GROUP (FOLDER_ID, PUBLISHED_USER_ID) VALUES (2, 1);

-- Distribution lists, document link types, time-log activities.
INSERT INTO DISTRIBUTION_LIST_MSTR (DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC) VALUES
	(0, 'DEFAULT', 'Default distribution'), (1, 'CLIENT', 'Client distribution'), (2, 'SITE', 'Site distribution');
INSERT INTO DOC_LINK_TYPES (LINK_TYPE_ID, LINK_TYPE_DESC, ALLOW_LINKING, IS_XREF_MANDATORY, PROCESS_XREF_AUTOMATICALLY) VALUES
	(1, 'Reference', 1, 0, 0), (2, 'Supersedes', 1, 0, 1), (3, 'Reply to', 1, 1, 0);
INSERT INTO TSHT_ACTIVITY_MASTER (ACTIVITY_ID, ACTIVITY_DESCRIPTION) VALUES
	(1, 'Design'), (2, 'Review'), (3, 'Meetings'), (4, 'Site visit');

-- Parts, part groups, vendors.
INSERT INTO PART_GROUP_MSTR (GROUP_ID, GROUP_CODE, GROUP_DESC) VALUES (1, 'PUMPS', 'Pumps'), (2, 'VALVES', 'Valves');
INSERT INTO PART_MASTER (PART_ID, PART_NO, PART_DESC, GROUP_ID, IS_DESIGN_DRIVEN) VALUES
	(1, 'P-100', 'Centrifugal pump', 1, 1), (2, 'V-200', 'Gate valve', 2, 0);
INSERT INTO VENDOR_HDR_MST (VENDOR_CODE, VENDOR_NAME) VALUES ('V001', 'Acme Pumps'), ('V002', 'Globex Valves');

-- Other masters: customers, disciplines, other units, areas, boards, units of measure, BOM categories,
-- calendars, document templates and types, mail operations and templates, file servers.
INSERT INTO CUSTOMER_MSTR (CUSTOMER_CODE, CUSTOMER_NAME) VALUES ('ACME', 'Acme Corporation'), ('GLOBEX', 'Globex Inc.');
INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_DESC) VALUES ('CIV', 'Civil'), ('MEC', 'Mechanical'), ('ELE', 'Electrical');
INSERT INTO OTHER_UNIT_MSTR (OTHER_UNIT_CODE, OTHER_UNIT_NAME) VALUES ('NORTH', 'North office'), ('SOUTH', 'South office');
INSERT INTO AREA_MSTR (AREA_CODE, AREA_DESCRIPTION) VALUES ('A1', 'Main building'), ('A2', 'Utilities');
INSERT INTO BOARD_MSTR (BOARD_CODE, DESCRIPTION, CHAIRMAN, CONVENOR) VALUES ('BRD1', 'Design review board', 'ADMIN', 'JSMITH');
INSERT INTO BOARD_DEFAULT_USERS (BOARD_CODE, LOGIN_NAME, USER_TYPE) VALUES ('BRD1', 'ADMIN', 0), ('BRD1', 'JSMITH', 1);
INSERT INTO UOM_MSTR (UOM_CODE, UOM_DESC) VALUES ('NOS', 'Numbers'), ('M', 'Metre'), ('KG', 'Kilogram');
UPDATE PART_MASTER SET UOM_CODE = 'NOS';
INSERT INTO BOM_CATEGORY_MSTR (BOM_CATEGORY_ID, BOM_CATEGORY_DESC, GENO_KEY) VALUES (1, 'Mechanical', NULL);
INSERT INTO CALENDAR_MSTR (CALENDAR_ID, CALENDAR_NAME) VALUES (1, 'Standard five-day week'), (2, 'Site six-day week');
INSERT INTO POSITION_MSTR (POSITION_CODE, POSITION_NAME) VALUES ('PM', 'Project Manager'), ('LE', 'Lead Engineer'), ('DC', 'Document Controller');
INSERT INTO DOC_TEMPLATE_MSTR (TEMPLATE_ID, TEMPLATE_NAME) VALUES (1, 'Drawing template'), (2, 'Report template');
INSERT INTO DOC_TYPE_MSTR (DOC_TYPE, DOC_TYPE_DESC) VALUES (1, 'Drawing'), (2, 'Specification'), (3, 'Report');
INSERT INTO MAIL_OPERATION_MSTR (OPERATION_ID, OPERATION_NAME) VALUES (1, 'Release'), (2, 'Acknowledge'), (3, 'Reminder');
INSERT INTO MAIL_TEMPLATE_MSTR (MAIL_TMPL_ID, DESCRIPTION) VALUES (1, 'Standard release'), (2, 'Receipt acknowledged'), (3, 'Reply overdue');
INSERT INTO FILE_SERVERS (SERVER_ID, SERVER_NAME, IS_REPLICATION_READY) VALUES (1, 'Head office', 1), (2, 'Site office', 0);

-- Rights of the ordinary user's groups: Engineers may save, change, modify and update projects (object
-- type 5); Document Controllers may read and write every document level (object type 0). Nobody but
-- ADMIN (who skips the checks) has LIMITED_ACCESS or Allow.
INSERT INTO SECURITY_RIGHTS (OBJECT_TYPE, OBJECT_ID, LOGIN_NAME, GROUP_CODE, ACCESS_TYPE) VALUES
	(5, -1, NULL, 2, 4), (5, -1, NULL, 2, 5), (5, -1, NULL, 2, 6), (5, -1, NULL, 2, 7), (0, -1, NULL, 3, 3);

-- Counters read by GetNextID.
INSERT INTO SYS_COUNTERS (BLK_RESERVE_ID) VALUES (0);
