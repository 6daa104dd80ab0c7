-- Stand-in for SQL Server's catalog views (sys.*), answered from MariaDB's information_schema.
-- Applied once per server by stubs/start-hosts.sh; every view shows the session's current database.
-- Object ids are CRC32 hashes of the database and object name, so they agree between the views.
-- Table names keep their original case through the table COMMENT that the stand-in writes on
-- CREATE TABLE (lower_case_table_names=1 stores them lower-case); a primary key keeps the name of its
-- ADD CONSTRAINT in the index COMMENT.
CREATE DATABASE IF NOT EXISTS sys;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.tables AS
SELECT CAST(CRC32(CONCAT(t.TABLE_SCHEMA, '.', t.TABLE_NAME)) & 2147483647 AS INT) AS object_id,
       CASE WHEN LOWER(t.TABLE_COMMENT) = LOWER(t.TABLE_NAME) THEN t.TABLE_COMMENT ELSE t.TABLE_NAME END AS name,
       1 AS schema_id, 0 AS parent_object_id, 'U' AS type, 'USER_TABLE' AS type_desc
FROM information_schema.TABLES t
WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'BASE TABLE';

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.key_constraints AS
SELECT CAST(CRC32(CONCAT(s.TABLE_SCHEMA, '.PK.', s.TABLE_NAME)) & 2147483647 AS INT) AS object_id,
       CASE WHEN s.INDEX_COMMENT <> '' THEN s.INDEX_COMMENT ELSE CONCAT('PK_', t.name) END AS name,
       1 AS schema_id, t.object_id AS parent_object_id, 'PK' AS type, 'PRIMARY_KEY_CONSTRAINT' AS type_desc,
       1 AS unique_index_id
FROM information_schema.STATISTICS s
JOIN sys.tables t ON t.object_id = CAST(CRC32(CONCAT(s.TABLE_SCHEMA, '.', s.TABLE_NAME)) & 2147483647 AS INT)
WHERE s.TABLE_SCHEMA = DATABASE() AND s.INDEX_NAME = 'PRIMARY' AND s.SEQ_IN_INDEX = 1;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.foreign_keys AS
SELECT CAST(CRC32(CONCAT(r.CONSTRAINT_SCHEMA, '.F.', r.CONSTRAINT_NAME)) & 2147483647 AS INT) AS object_id,
       r.CONSTRAINT_NAME AS name, 1 AS schema_id,
       CAST(CRC32(CONCAT(r.CONSTRAINT_SCHEMA, '.', r.TABLE_NAME)) & 2147483647 AS INT) AS parent_object_id,
       CAST(CRC32(CONCAT(r.CONSTRAINT_SCHEMA, '.', r.REFERENCED_TABLE_NAME)) & 2147483647 AS INT) AS referenced_object_id,
       1 AS key_index_id, 'F' AS type, 'FOREIGN_KEY_CONSTRAINT' AS type_desc,
       CASE r.DELETE_RULE WHEN 'CASCADE' THEN 1 WHEN 'SET NULL' THEN 2 ELSE 0 END AS delete_referential_action,
       CASE r.UPDATE_RULE WHEN 'CASCADE' THEN 1 WHEN 'SET NULL' THEN 2 ELSE 0 END AS update_referential_action
FROM information_schema.REFERENTIAL_CONSTRAINTS r
WHERE r.CONSTRAINT_SCHEMA = DATABASE();

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.objects AS
SELECT object_id, name, schema_id, parent_object_id, type, type_desc FROM sys.tables
UNION ALL
SELECT object_id, name, schema_id, parent_object_id, type, type_desc FROM sys.key_constraints
UNION ALL
SELECT object_id, name, schema_id, parent_object_id, type, type_desc FROM sys.foreign_keys;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.all_objects AS SELECT * FROM sys.objects;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.types AS
SELECT 'image' AS name, 34 AS system_type_id UNION ALL SELECT 'text', 35 UNION ALL
SELECT 'uniqueidentifier', 36 UNION ALL SELECT 'date', 40 UNION ALL SELECT 'time', 41 UNION ALL
SELECT 'tinyint', 48 UNION ALL SELECT 'smallint', 52 UNION ALL SELECT 'int', 56 UNION ALL
SELECT 'real', 59 UNION ALL SELECT 'datetime', 61 UNION ALL SELECT 'float', 62 UNION ALL
SELECT 'ntext', 99 UNION ALL SELECT 'bit', 104 UNION ALL SELECT 'decimal', 106 UNION ALL
SELECT 'bigint', 127 UNION ALL SELECT 'varbinary', 165 UNION ALL SELECT 'varchar', 167 UNION ALL
SELECT 'char', 175 UNION ALL SELECT 'nvarchar', 231 UNION ALL SELECT 'nchar', 239;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.all_columns AS
SELECT CAST(CRC32(CONCAT(c.TABLE_SCHEMA, '.', c.TABLE_NAME)) & 2147483647 AS INT) AS object_id,
       c.COLUMN_NAME AS name, CAST(c.ORDINAL_POSITION AS INT) AS column_id,
       CASE
           WHEN c.COLUMN_TYPE LIKE 'tinyint(1)%' THEN 104
           WHEN c.DATA_TYPE = 'tinyint' THEN 48
           WHEN c.DATA_TYPE = 'smallint' THEN 52
           WHEN c.DATA_TYPE = 'int' THEN 56
           WHEN c.DATA_TYPE = 'bigint' THEN 127
           WHEN c.DATA_TYPE = 'decimal' THEN 106
           WHEN c.DATA_TYPE = 'double' THEN 62
           WHEN c.DATA_TYPE = 'float' THEN 59
           WHEN c.DATA_TYPE IN ('datetime', 'timestamp') THEN 61
           WHEN c.DATA_TYPE = 'date' THEN 40
           WHEN c.DATA_TYPE = 'time' THEN 41
           WHEN c.DATA_TYPE = 'char' AND c.CHARACTER_MAXIMUM_LENGTH = 36 AND c.CHARACTER_SET_NAME = 'ascii' THEN 36
           WHEN c.DATA_TYPE = 'char' AND c.CHARACTER_SET_NAME = 'utf8mb3' THEN 239
           WHEN c.DATA_TYPE = 'char' THEN 175
           WHEN c.DATA_TYPE = 'varchar' AND c.CHARACTER_SET_NAME = 'utf8mb3' THEN 231
           WHEN c.DATA_TYPE = 'varchar' THEN 167
           WHEN c.DATA_TYPE IN ('text', 'mediumtext', 'longtext', 'tinytext') THEN 35
           WHEN c.DATA_TYPE = 'varbinary' THEN 165
           ELSE 34
       END AS system_type_id,
       CAST(COALESCE(c.CHARACTER_OCTET_LENGTH, c.NUMERIC_PRECISION, 8) AS INT) AS max_length,
       CASE c.IS_NULLABLE WHEN 'YES' THEN 1 ELSE 0 END AS is_nullable
FROM information_schema.COLUMNS c
WHERE c.TABLE_SCHEMA = DATABASE();

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.columns AS SELECT * FROM sys.all_columns;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.foreign_key_columns AS
SELECT CAST(CRC32(CONCAT(k.CONSTRAINT_SCHEMA, '.F.', k.CONSTRAINT_NAME)) & 2147483647 AS INT) AS constraint_object_id,
       CAST(k.ORDINAL_POSITION AS INT) AS constraint_column_id,
       CAST(CRC32(CONCAT(k.TABLE_SCHEMA, '.', k.TABLE_NAME)) & 2147483647 AS INT) AS parent_object_id,
       CAST(pc.ORDINAL_POSITION AS INT) AS parent_column_id,
       CAST(CRC32(CONCAT(k.REFERENCED_TABLE_SCHEMA, '.', k.REFERENCED_TABLE_NAME)) & 2147483647 AS INT) AS referenced_object_id,
       CAST(rc.ORDINAL_POSITION AS INT) AS referenced_column_id
FROM information_schema.KEY_COLUMN_USAGE k
JOIN information_schema.COLUMNS pc ON pc.TABLE_SCHEMA = DATABASE() AND pc.TABLE_NAME = k.TABLE_NAME AND pc.COLUMN_NAME = k.COLUMN_NAME
JOIN information_schema.COLUMNS rc ON rc.TABLE_SCHEMA = DATABASE() AND rc.TABLE_NAME = k.REFERENCED_TABLE_NAME AND rc.COLUMN_NAME = k.REFERENCED_COLUMN_NAME
WHERE k.TABLE_SCHEMA = DATABASE() AND k.REFERENCED_TABLE_NAME IS NOT NULL;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.indexes AS
SELECT parent_object_id AS object_id, name, 1 AS index_id, 1 AS is_primary_key, 1 AS is_unique
FROM sys.key_constraints;

CREATE OR REPLACE ALGORITHM = TEMPTABLE SQL SECURITY INVOKER VIEW sys.schemas AS SELECT 'dbo' AS name, 1 AS schema_id;
