-- ValsaTor database: ledger and trial balance (LedgerReport, TrialBalanceReport).
-- The chart of heads, the system accounts and settings the two reports read, and their procedure.

-- Source ids of the entries a trial balance search or a year-end run is about to delete.
CREATE TABLE tempSrcIds (
    srcId int NOT NULL
)
GO

-- Main heads (M) in trial-balance order. Real accounts (carried into the next year) sit under
-- 11-18, 26, 27 and 50; an account of 11, 13, 15, 17 with a credit balance, or of 12, 16, 18 with
-- a debit balance, moves at the year end to the dual head. Sub heads (U) the cash reports name.
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (27, 'CAPITAL ACCOUNT', 'M', 1, NULL)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (26, 'FIXED ASSETS', 'M', 2, NULL)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (11, 'CURRENT ASSETS', 'M', 3, 12)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (12, 'CURRENT LIABILITIES', 'M', 4, 11)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (13, 'LOANS AND ADVANCES', 'M', 5, 12)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (15, 'SUNDRY DEBTORS', 'M', 6, 16)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (16, 'SUNDRY CREDITORS', 'M', 7, 15)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (17, 'BANK ACCOUNTS', 'M', 8, 18)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (18, 'BANK OD ACCOUNTS', 'M', 9, 17)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (50, 'CASH-IN-HAND', 'M', 10, NULL)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (31, 'INCOMES', 'M', 11, NULL)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (33, 'EXPENSES', 'M', 12, NULL)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (40, 'PROFIT & LOSS', 'M', 13, NULL)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (61, 'CASH AT BANK', 'U', 1, 62)
INSERT INTO heads (headId, head, headType, slno, dualHeadId) VALUES (62, 'BANK WITH OVERDRAFT', 'U', 2, 61)

-- The system accounts the trial balance reads by id, and CASH under its head.
UPDATE accounts SET mainHeadId = 50 WHERE accId = 1
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('PROFIT & LOSS A/C', 40, 0, 2)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('CAPITAL A/C', 27, 0, 2)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('STOCK IN TRADE', 11, 0, 1)
INSERT INTO accounts (account, mainHeadId, subHeadId, balanceType) VALUES ('CASH BOOK ADJUSTMENT', 12, 0, 2)
INSERT INTO registryTable (fentry, entryValue) SELECT 'pAndLaccId', convert(varchar, accId) FROM accounts WHERE account = 'PROFIT & LOSS A/C'
INSERT INTO registryTable (fentry, entryValue) SELECT 'capitalAccId', convert(varchar, accId) FROM accounts WHERE account = 'CAPITAL A/C'
INSERT INTO registryTable (fentry, entryValue) SELECT 'stockInTradeAccId', convert(varchar, accId) FROM accounts WHERE account = 'STOCK IN TRADE'
INSERT INTO registryTable (fentry, entryValue) SELECT 'cbAdjustAccId', convert(varchar, accId) FROM accounts WHERE account = 'CASH BOOK ADJUSTMENT'
INSERT INTO accountVsCategory (accId, catId, rpAccount, dp) SELECT accId, 1, 'Y', accId FROM accounts WHERE accId = 1 OR account IN ('PROFIT & LOSS A/C', 'CAPITAL A/C', 'STOCK IN TRADE', 'CASH BOOK ADJUSTMENT')

-- The last trial-balance period (dd-MM-yyyy; the form keeps it inside the financial year), and
-- the date up to which opening balances are one-sided entries: the ledger lists one-sided entries
-- in a financial year that begins before it.
INSERT INTO registryTable (fentry, entryValue) VALUES ('trialBalanceFrom', '01-04-2015')
INSERT INTO registryTable (fentry, entryValue) VALUES ('trialBalanceTo', '31-03-2016')
INSERT INTO registryTable (fentry, entryValue) VALUES ('osBalanceCutoffDate', '31-03-2099')
GO

-- The accounts of a category by name (the ledger's account list).
CREATE PROCEDURE get_accounts_on_category_specific @pCategory varchar(75)
AS
BEGIN
    SET NOCOUNT ON
    SELECT a.account FROM accounts a JOIN accountVsCategory v ON a.accId = v.accId
        JOIN accountCategories c ON v.catId = c.catId
    WHERE c.fcategory = @pCategory ORDER BY v.dp, a.account
END
GO
