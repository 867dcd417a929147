-- The tables the forms and the gateway read and write (plain DDL, MariaDB).
CREATE TABLE USER_MSTR (
	USER_ID INT NOT NULL PRIMARY KEY,
	LOGIN_NAME NVARCHAR(100) NOT NULL,
	USER_NAME NVARCHAR(200)
);
