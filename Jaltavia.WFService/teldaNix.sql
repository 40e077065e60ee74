-- teldaNix 的表 (PostgreSQL 代替 SQL Server), 与 teldaNix.cs 的映射一致
CREATE SCHEMA IF NOT EXISTS dbo;

CREATE TABLE IF NOT EXISTS dbo."wfTemplate" (
    "rowID" uuid NOT NULL DEFAULT gen_random_uuid() PRIMARY KEY,
    "templateID" varchar(50) NOT NULL,
    "templateEdition" varchar(50) NOT NULL,
    "xoml" text NOT NULL,
    "rules" text NOT NULL
);

CREATE TABLE IF NOT EXISTS dbo."wfTaskList" (
    "rowID" uuid NOT NULL DEFAULT gen_random_uuid() PRIMARY KEY,
    "instanceID" uuid NOT NULL,
    "state" int NOT NULL,
    "token" varchar(50) NOT NULL,
    "stateContent" text,
    "result" varchar(50),
    "value" text
);
