IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RR_AppData')
CREATE TABLE [RR_AppData] (
    [ID] int NOT NULL PRIMARY KEY,
    [Number] int NULL,
    [Text] nvarchar(255) NULL,
    [Data] nvarchar(max) NULL
)
