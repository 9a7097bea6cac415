-- ValsaTor database: daily collections (FinDailyCollectionMaster): the collection sheet of a
-- route and its agent (an employee), one line for each loan account collected, the sheet's
-- Ref# counter, and the lists the form offers. The instalment collection of micro-finance and
-- personal loans writes the repayment tables of 11_redemption.sql.

-- The collection routes.
CREATE TABLE routes (
    routeId smallint IDENTITY(1,1) NOT NULL CONSTRAINT PK_routes PRIMARY KEY,
    froute varchar(50) NOT NULL CONSTRAINT UQ_routes_froute UNIQUE
)
GO
-- A collection sheet: its Ref#, date, route and agent (employees.employeeId). The form reports a
-- "UQ" violation as a duplicate Ref#.
CREATE TABLE finDailyCollectionMaster (
    srcId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_finDailyCollectionMaster PRIMARY KEY,
    entryNo varchar(25) NOT NULL CONSTRAINT UQ_finDailyCollectionMaster_entryNo UNIQUE,
    fdate datetime NOT NULL,
    routeId smallint NULL,
    empId int NULL,
    remarks varchar(200) NOT NULL DEFAULT 'NA',
    lmyUserId smallint NOT NULL,
    lmyDateId int NOT NULL DEFAULT 0
)
GO
-- A sheet's lines: the amount and bill number collected on the loan mainRefId
-- (pledgeMaster.srcId) of the type typeId, from its member subRefId (customerGroup.slNo, 1 for
-- a loan to one customer). closed 'Y' marks a line credited to a regular receipt; a sheet
-- with such a line can't be removed.
CREATE TABLE finDailyCollectionSub (
    srcId int NOT NULL,
    typeId smallint NOT NULL,
    mainRefId int NOT NULL,
    subRefId smallint NOT NULL,
    billNo varchar(25) NOT NULL DEFAULT '',
    amount decimal(12,2) NOT NULL,
    closed char(1) NOT NULL DEFAULT 'N',
    CONSTRAINT PK_finDailyCollectionSub PRIMARY KEY (srcId, mainRefId, subRefId)
)
GO

INSERT INTO routes (froute) VALUES ('ROUTE 1')
INSERT INTO routes (froute) VALUES ('ROUTE 2')
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('dcRefNo', 1, 'DC0', 1)
GO

-- The routes offered on the collection sheet.
CREATE PROCEDURE select_routes_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT froute FROM routes ORDER BY froute
END
GO
-- The collection agents offered on the collection sheet: the employees (not their dependents).
CREATE PROCEDURE select_employees_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT employee FROM employees WHERE parentId = 0 ORDER BY employee
END
GO
