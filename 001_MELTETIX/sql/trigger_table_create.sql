-- POS 데이터 동기화 기록 테이블 (DBMigration.tableMigrationTrigger)
-- t_trigger: each change the triggers of trigger_create.sql record, as the SQL text to replay.
-- t_trigger_revision: the last replayed revision (code 'last').
CREATE TABLE IF NOT EXISTS `t_trigger` (
    `seq` INTEGER PRIMARY KEY AUTOINCREMENT,
    `sales_date` Char(8) DEFAULT (strftime('%Y%m%d', 'now', 'localtime')),
    `create_datetime` Datetime DEFAULT (datetime('now', 'localtime')),
    `query_text` TEXT NOT NULL
);
CREATE TABLE IF NOT EXISTS `t_trigger_revision` (
    `code` Varchar(16) PRIMARY KEY NOT NULL,
    `seq` INTEGER DEFAULT (0),
    `sales_date` Char(8) DEFAULT (null),
    `revision` Varchar(64) DEFAULT (null),
    `update_datetime` Datetime DEFAULT (datetime('now', 'localtime'))
);
