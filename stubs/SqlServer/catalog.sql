-- Stand-in for SQL Server's per-database catalog: the legacy views sysobjects, syscolumns and systypes
-- and the functions OBJECT_ID, OBJECT_NAME, SCHEMA_NAME, DB_NAME and OBJECTPROPERTY, over the sys.*
-- views of stubs/SqlServer/sys.sql. Applied to each program database when it is created.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW sysobjects AS
SELECT object_id AS id, name, type AS xtype, type, parent_object_id AS parent_obj, 1 AS uid
FROM sys.objects;

CREATE OR REPLACE SQL SECURITY INVOKER VIEW syscolumns AS
SELECT object_id AS id, name, column_id AS colid, system_type_id AS xtype, max_length AS length,
       is_nullable AS isnullable
FROM sys.all_columns;

CREATE OR REPLACE SQL SECURITY INVOKER VIEW systypes AS
SELECT name, system_type_id AS xtype, system_type_id AS xusertype FROM sys.types;

CREATE OR REPLACE FUNCTION OBJECT_ID(objname VARCHAR(256)) RETURNS INT
    READS SQL DATA
    RETURN (SELECT object_id FROM sys.objects
            WHERE name = TRIM(BOTH ']' FROM TRIM(BOTH '[' FROM SUBSTRING_INDEX(objname, '.', -1))) LIMIT 1);

CREATE OR REPLACE FUNCTION OBJECT_NAME(objid INT) RETURNS VARCHAR(256)
    READS SQL DATA
    RETURN (SELECT name FROM sys.objects WHERE object_id = objid LIMIT 1);

CREATE OR REPLACE FUNCTION SCHEMA_NAME(schemaid INT) RETURNS VARCHAR(128)
    DETERMINISTIC
    RETURN CASE WHEN schemaid = 1 THEN 'dbo' ELSE NULL END;

CREATE OR REPLACE FUNCTION DB_NAME() RETURNS VARCHAR(128)
    READS SQL DATA
    RETURN DATABASE();

CREATE OR REPLACE FUNCTION OBJECTPROPERTY(objid INT, property VARCHAR(64)) RETURNS INT
    READS SQL DATA
    RETURN (SELECT CASE property
                       WHEN 'CnstIsUpdateCascade' THEN update_referential_action = 1
                       WHEN 'CnstIsDeleteCascade' THEN delete_referential_action = 1
                   END
            FROM sys.foreign_keys WHERE object_id = objid LIMIT 1);
