-- ValsaTor database: journal vouchers (JournalInput, AccountInCategory, AccountsManagement) and the
-- transaction summary (TransactionSummary): seed rows and procedures. The tables are in 01_core.sql, the
-- chart of heads and the system accounts in 08_ledger.sql.

INSERT INTO registryTable (fentry, entryValue) VALUES ('singleRtBook', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('todaysOpCashBalance', '0')
GO

-- JournalInput: the accounts of a category marked for the Rcpt/Pymnt pages.
CREATE PROCEDURE select_accounts_all_on_account_Category_4journal @pCategory varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.account FROM accounts a JOIN accountVsCategory v ON a.accId = v.accId JOIN accountCategories c ON v.catId = c.catId
    WHERE c.fcategory = @pCategory AND v.rpAccount = 'Y' ORDER BY v.dp, a.account
END
GO
-- The journal entries of a category: both accounts (or a missing side, 0) are in it.
CREATE PROCEDURE count_select_journal_entries_between_dates @pFrom smalldatetime, @pTo smalldatetime, @pCategory varchar(75), @pTt char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCatId smallint
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    SELECT COUNT(*) FROM journal j JOIN sources s ON j.srcId = s.srcId
    WHERE s.fdate BETWEEN @pFrom AND @pTo AND s.tt = @pTt
        AND (j.debitAccId = 0 OR j.debitAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
        AND (j.creditAccId = 0 OR j.creditAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
END
GO
CREATE PROCEDURE select_journal_entries_between_dates_4journal @pFrom smalldatetime, @pTo smalldatetime, @pCategory varchar(75), @pTt char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCatId smallint
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    SELECT j.journalId, ISNULL(a1.account, '') 'particulars', ISNULL(a2.account, '') 'particulars2', s.entryNo2, j.amount,
        replace(convert(varchar, s.fdate, 103), '/', '-') 'tranDate', s.entryNo, ISNULL(u.usar, '') 'usar'
    FROM journal j JOIN sources s ON j.srcId = s.srcId LEFT JOIN accounts a1 ON j.debitAccId = a1.accId
        LEFT JOIN accounts a2 ON j.creditAccId = a2.accId LEFT JOIN users u ON j.usarId = u.userId
    WHERE s.fdate BETWEEN @pFrom AND @pTo AND s.tt = @pTt
        AND (j.debitAccId = 0 OR j.debitAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
        AND (j.creditAccId = 0 OR j.creditAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
    ORDER BY s.fdate, j.slNo
END
GO
-- By Ref#, full or partial.
CREATE PROCEDURE count_select_journal_entries_on_receiptNo @pEntryNo varchar(50), @pCategory varchar(75), @pTt char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCatId smallint
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    SELECT COUNT(*) FROM journal j JOIN sources s ON j.srcId = s.srcId
    WHERE s.entryNo LIKE '%' + @pEntryNo + '%' AND s.tt = @pTt
        AND (j.debitAccId = 0 OR j.debitAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
        AND (j.creditAccId = 0 OR j.creditAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
END
GO
CREATE PROCEDURE select_journal_entries_on_receiptNo_4journal @pEntryNo varchar(50), @pCategory varchar(75), @pTt char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCatId smallint
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    SELECT j.journalId, ISNULL(a1.account, '') 'particulars', ISNULL(a2.account, '') 'particulars2', s.entryNo2, j.amount,
        replace(convert(varchar, s.fdate, 103), '/', '-') 'tranDate', s.entryNo, ISNULL(u.usar, '') 'usar'
    FROM journal j JOIN sources s ON j.srcId = s.srcId LEFT JOIN accounts a1 ON j.debitAccId = a1.accId
        LEFT JOIN accounts a2 ON j.creditAccId = a2.accId LEFT JOIN users u ON j.usarId = u.userId
    WHERE s.entryNo LIKE '%' + @pEntryNo + '%' AND s.tt = @pTt
        AND (j.debitAccId = 0 OR j.debitAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
        AND (j.creditAccId = 0 OR j.creditAccId IN (SELECT accId FROM accountVsCategory WHERE catId = @pCatId))
    ORDER BY s.fdate, j.slNo
END
GO
-- The source goes with its journal row unless another row still uses it.
CREATE PROCEDURE delete_journal_Sorces_on_journalId @pJournalId int, @pSrcId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM journal WHERE journalId = @pJournalId
    DELETE FROM sources WHERE srcId = @pSrcId AND srcId NOT IN (SELECT srcId FROM journal)
END
GO

-- AccountInCategory: @pAll 'Y' takes the cash counter's 'Receipt/Payment' too.
CREATE PROCEDURE select_account_catogories_all @pAll char(1)
AS
BEGIN
    SET NOCOUNT ON
    SELECT catId, fcategory FROM accountCategories WHERE @pAll = 'Y' OR fcategory <> 'Receipt/Payment' ORDER BY catId
END
GO
-- Every account (without customers and suppliers unless @pShowAll is 'Y'), Y under Type when it
-- is in the category; the members first, in their display order.
CREATE PROCEDURE select_accounts_on_category @pCategory varchar(75), @pShowAll char(1), @pOrderByAc char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pCatId smallint
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    SELECT ISNULL(v.dp, 0) 'S#', a.accId, a.account 'A/c Name', CASE WHEN v.accId IS NULL THEN 'N' ELSE 'Y' END 'Type[Y/N]',
        ISNULL(v.rpAccount, 'N') 'Rcpt/Pymnt[Y/N]'
    FROM accounts a LEFT JOIN accountVsCategory v ON v.accId = a.accId AND v.catId = @pCatId
    WHERE @pShowAll = 'Y' OR a.accId NOT IN (SELECT accId FROM customers)
    ORDER BY CASE WHEN @pOrderByAc = 'Y' THEN a.account ELSE '' END, CASE WHEN v.accId IS NULL THEN 1 ELSE 0 END, v.dp, a.account
END
GO
CREATE PROCEDURE delete_accounts_on_category @pCategory varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM accountVsCategory WHERE catId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
END
GO
CREATE PROCEDURE add_AccountVsCategory @pAccId smallint, @pCatId smallint, @pRpAccount char(1), @pDp smallint
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO accountVsCategory (accId, catId, rpAccount, dp) VALUES (@pAccId, @pCatId, @pRpAccount, @pDp)
END
GO

-- AccountsManagement.
CREATE PROCEDURE select_heads_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT headId, head, headType FROM heads ORDER BY headType, slno, head
END
GO
CREATE PROCEDURE select_accounts_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.accId, a.account 'A/c Name', ISNULL(m.head, '') 'Main Head', ISNULL(s.head, '') 'Sub Head',
        CASE WHEN a.balanceType = 2 THEN 'Cr' ELSE 'Dr' END 'Dr/Cr'
    FROM accounts a LEFT JOIN heads m ON a.mainHeadId = m.headId AND m.headType = 'M'
        LEFT JOIN heads s ON a.subHeadId = s.headId AND s.headType = 'U'
    ORDER BY a.account
END
GO
-- A new account when @pAccId is 0, else that one changed; then put into @pCategory (a name not
-- found, e.g. '-Select One-', puts it nowhere) for the Rcpt/Pymnt pages.
CREATE PROCEDURE add_edit_accounts @pAccId smallint, @pAccount varchar(75), @pMainHead varchar(75), @pSubHead varchar(75),
    @pBalanceType smallint, @pCategory varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pMainHeadId smallint, @pSubHeadId smallint, @pCatId smallint
    SET @pMainHeadId = (SELECT headId FROM heads WHERE head = @pMainHead AND headType = 'M')
    SET @pSubHeadId = (SELECT headId FROM heads WHERE head = @pSubHead AND headType = 'U')
    IF @pSubHeadId IS NULL SET @pSubHeadId = 0
    IF @pAccId = 0
    BEGIN
        INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES (@pAccount, @pMainHeadId, @pSubHeadId, @pBalanceType)
        SET @pAccId = SCOPE_IDENTITY()
    END
    ELSE
        UPDATE accounts SET account = @pAccount, mainHeadId = @pMainHeadId, subHeadId = @pSubHeadId, balanceType = @pBalanceType WHERE accId = @pAccId
    SET @pCatId = (SELECT catId FROM accountCategories WHERE fcategory = @pCategory)
    IF @pCatId IS NOT NULL AND NOT EXISTS (SELECT accId FROM accountVsCategory WHERE accId = @pAccId AND catId = @pCatId)
        INSERT INTO accountVsCategory (accId, catId, rpAccount, dp) VALUES (@pAccId, @pCatId, 'Y', 0)
END
GO

-- TransactionSummary tab 1: the accounts of a category but Cash with their receipts (the account
-- credited) and payments (debited) in the period, by one user or all ('NA').
CREATE PROCEDURE select_accounts_summary_on_category @pCategory varchar(75), @pFrom smalldatetime, @pTo smalldatetime, @pUsar varchar(40)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.accId, a.account, SUM(CASE WHEN t.creditAccId = a.accId THEN t.amount ELSE 0 END) 'receipt',
        SUM(CASE WHEN t.debitAccId = a.accId THEN t.amount ELSE 0 END) 'payment'
    FROM accountVsCategory v JOIN accountCategories c ON v.catId = c.catId JOIN accounts a ON v.accId = a.accId
        LEFT JOIN (SELECT j.debitAccId, j.creditAccId, j.amount FROM journal j JOIN sources s ON j.srcId = s.srcId
            JOIN users u ON j.usarId = u.userId WHERE s.fdate BETWEEN @pFrom AND @pTo AND (@pUsar = 'NA' OR u.usar = @pUsar)) t
            ON t.debitAccId = a.accId OR t.creditAccId = a.accId
    WHERE c.fcategory = @pCategory AND a.accId <> 1
    GROUP BY a.accId, a.account, v.dp
    ORDER BY v.dp, a.account
END
GO
-- The entries of one account, by the same rule: receipt 'Y' when the account is credited.
CREATE PROCEDURE select_count_journal_entries_between_dates_on_accId @pAccId int, @pFrom smalldatetime, @pTo smalldatetime, @pUsar varchar(40)
AS
BEGIN
    SET NOCOUNT ON
    SELECT COUNT(*) FROM journal j JOIN sources s ON j.srcId = s.srcId JOIN users u ON j.usarId = u.userId
    WHERE (j.debitAccId = @pAccId OR j.creditAccId = @pAccId) AND s.fdate BETWEEN @pFrom AND @pTo AND (@pUsar = 'NA' OR u.usar = @pUsar)
END
GO
CREATE PROCEDURE select_journal_entries_between_dates_on_accId @pAccId int, @pFrom smalldatetime, @pTo smalldatetime, @pUsar varchar(40)
AS
BEGIN
    SET NOCOUNT ON
    SELECT ISNULL(a.account, '') + CASE WHEN s.entryNo <> 'NA' AND s.entryNo <> '' THEN ' [' + s.entryNo + ']' ELSE '' END
        + CASE WHEN s.entryNo2 <> 'NA' AND s.entryNo2 <> '' THEN ' ' + s.entryNo2 ELSE '' END 'Particulars',
        CASE WHEN j.creditAccId = @pAccId THEN 'Y' ELSE 'N' END 'receipt', j.amount, convert(varchar, s.fdate, 103) 'tranDate', u.usar
    FROM journal j JOIN sources s ON j.srcId = s.srcId JOIN users u ON j.usarId = u.userId
        LEFT JOIN accounts a ON a.accId = CASE WHEN j.creditAccId = @pAccId THEN j.debitAccId ELSE j.creditAccId END
    WHERE (j.debitAccId = @pAccId OR j.creditAccId = @pAccId) AND s.fdate BETWEEN @pFrom AND @pTo AND (@pUsar = 'NA' OR u.usar = @pUsar)
    ORDER BY s.fdate, j.slNo
END
GO

-- Read by TransactionSummary (the cash summary, tab 2); owned by later areas (loans, redemptions,
-- re-pledges), created here empty with the columns these queries read.
CREATE TABLE pledgeMaster (
    srcId int NOT NULL CONSTRAINT PK_pledgeMaster PRIMARY KEY,
    entryNo varchar(25) NOT NULL,
    pledgeDate smalldatetime NOT NULL,
    amount float NOT NULL,
    svcCollected char(1) NULL,
    svcCharges float NOT NULL DEFAULT 0,
    lmyUserId smallint NOT NULL,
    custId int NOT NULL,
    closed char(1) NULL,
    closeddate smalldatetime NULL
)
GO
CREATE TABLE pledgesub (
    srcId int NOT NULL,
    qty int NOT NULL,
    weight float NOT NULL
)
GO
CREATE TABLE pledgePayment (
    srcId int NOT NULL CONSTRAINT PK_pledgePayment PRIMARY KEY,
    entryNo varchar(25) NOT NULL,
    tranDate smalldatetime NOT NULL,
    principalDue float NOT NULL DEFAULT 0,
    principalPaid float NOT NULL DEFAULT 0,
    interestpaid float NOT NULL DEFAULT 0,
    expensePaid float NOT NULL DEFAULT 0,
    svcCharges float NOT NULL DEFAULT 0,
    xtraIncPaid float NOT NULL DEFAULT 0,
    lmyUserId smallint NOT NULL,
    loanSrcId int NOT NULL
)
GO
CREATE TABLE localbanks (
    bankId smallint NOT NULL CONSTRAINT PK_localbanks PRIMARY KEY,
    bank varchar(75) NOT NULL
)
GO
CREATE TABLE localPledgeMaster (
    srcId int NOT NULL CONSTRAINT PK_localPledgeMaster PRIMARY KEY,
    entryNo varchar(25) NOT NULL,
    fdate smalldatetime NOT NULL,
    amount float NOT NULL,
    releasedate smalldatetime NULL,
    released char(1) NULL,
    interest float NOT NULL DEFAULT 0,
    bankId smallint NOT NULL
)
GO
