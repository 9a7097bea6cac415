-- ValsaTor database: customers and groups (CustomerRegistration), their lookups and photos, and
-- the trading customers of CustomersReport; seed rows and procedures. Countries, states, places,
-- idProofs, customerJobs, maritalStatus and relations are in 02_masters.sql.

CREATE TABLE cities (
    cityId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_cities PRIMARY KEY,
    city varchar(50) NOT NULL,
    stateId int NOT NULL,
    CONSTRAINT UQ_cities UNIQUE (city, stateId)
)
GO
CREATE TABLE incomes (
    incomeId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_incomes PRIMARY KEY,
    income varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE customerStatus (
    statusId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_customerStatus PRIMARY KEY,
    fstatus varchar(50) NOT NULL UNIQUE
)
GO
-- Persons (gc 'N') and groups (gc 'Y'). A group row carries its leader's details. The same
-- name, date of birth and guardian twice is refused by the primary key, which the form words as
-- "same Name, Age & Guardian"; a customer number twice by the UQ key.
CREATE TABLE customerMaster (
    custId int IDENTITY(1,1) NOT NULL,
    ucrNo varchar(25) NOT NULL CONSTRAINT UQ_customerMaster_ucrNo UNIQUE,
    ucrNoF varchar(25) NULL,
    ucrNoN int NOT NULL DEFAULT 0,
    ucrNoC varchar(10) NULL,
    fname varchar(100) NOT NULL,
    guardian varchar(100) NOT NULL DEFAULT 'NA',
    careOf varchar(20) NULL,
    dob smalldatetime NOT NULL,
    sex char(1) NOT NULL DEFAULT 'M',
    regDate smalldatetime NOT NULL,
    adress varchar(250) NOT NULL DEFAULT 'NA',
    cityId int NULL REFERENCES cities(cityId),
    stateId int NULL REFERENCES states(stateId),
    countryId int NULL REFERENCES countries(countryId),
    placeId int NULL REFERENCES places(placeId),
    poId int NULL REFERENCES places(placeId),
    pobId int NULL REFERENCES places(placeId),
    pin varchar(10) NOT NULL DEFAULT 'NA',
    phoneNo varchar(30) NOT NULL DEFAULT 'NA',
    mobileNo varchar(30) NOT NULL DEFAULT 'NA',
    remarks varchar(200) NOT NULL DEFAULT 'NA',
    statusId int NOT NULL REFERENCES customerStatus(statusId),
    proofId int NULL REFERENCES idProofs(proofId),
    proofNo varchar(50) NOT NULL DEFAULT 'NA',
    proofExpiry smalldatetime NULL,
    jobId int NULL REFERENCES customerJobs(jobId),
    incomeId int NULL REFERENCES incomes(incomeId),
    mgStatusId int NULL REFERENCES maritalStatus(mgStatusId),
    shares smallint NOT NULL DEFAULT 1,
    shareValue float NOT NULL DEFAULT 10,
    pan varchar(20) NOT NULL DEFAULT 'NA',
    adhar varchar(20) NOT NULL DEFAULT 'NA',
    nominee varchar(100) NOT NULL DEFAULT 'NA',
    gc char(1) NOT NULL DEFAULT 'N',
    lmyUserId smallint NOT NULL,
    lmyDateId int NOT NULL,
    CONSTRAINT PK_customerMaster PRIMARY KEY (fname, dob, guardian, gc),
    CONSTRAINT UQ_customerMaster_custId UNIQUE (custId)
)
GO
CREATE TABLE customerPhotoSub (
    custId int NOT NULL REFERENCES customerMaster(custId) ON DELETE CASCADE,
    photofile image NOT NULL
)
GO
-- The members (subCustId) of a group (custId, its gc 'Y' row); slNo 1 is the leader.
CREATE TABLE customerGroup (
    custId int NOT NULL REFERENCES customerMaster(custId),
    subCustId int NOT NULL REFERENCES customerMaster(custId),
    slNo smallint NOT NULL,
    CONSTRAINT PK_customerGroup PRIMARY KEY (custId, subCustId)
)
GO
-- Trading customers and suppliers (csb 'C' customer, 'S' supplier, 'B' both) of
-- CustomersReport, each with its account; accId 1 is the cash account.
CREATE TABLE customers (
    accId smallint NOT NULL CONSTRAINT PK_customers PRIMARY KEY,
    custNo varchar(25) NOT NULL,
    customer varchar(100) NOT NULL,
    phone varchar(30) NOT NULL DEFAULT 'NA',
    adress varchar(250) NOT NULL DEFAULT 'NA',
    placeId int NULL REFERENCES places(placeId),
    csb char(1) NOT NULL DEFAULT 'C'
)
GO
CREATE TABLE salesMaster (
    salesId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_salesMaster PRIMARY KEY,
    accId smallint NOT NULL,
    salesDate smalldatetime NOT NULL
)
GO

INSERT INTO cities (city, stateId) VALUES ('ERNAKULAM', 1)
INSERT INTO places (place, stateId) VALUES ('KOCHI', 1)
INSERT INTO incomes (income) VALUES ('BELOW 1 LAKH')
INSERT INTO incomes (income) VALUES ('1 - 5 LAKHS')
INSERT INTO incomes (income) VALUES ('ABOVE 5 LAKHS')
INSERT INTO customerStatus (fstatus) VALUES ('Regd Only')
INSERT INTO customerStatus (fstatus) VALUES ('Active')
INSERT INTO idProofs (proof) VALUES ('Adhar Card')
INSERT INTO idProofs (proof) VALUES ('Voters ID')
INSERT INTO idProofs (proof) VALUES ('Driving Licence')
INSERT INTO customerJobs (job) VALUES ('BUSINESS')
INSERT INTO customerJobs (job) VALUES ('SALARIED')
INSERT INTO customerJobs (job) VALUES ('FARMER')
-- Customer numbers 1001, 1002 ... (a group takes as members only numbers of 3 characters or
-- more); group numbers G1, G2 ...
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('ucrNo', 1, '0', 1001)
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('ucrNog', 1, 'G0', 1)
-- The registration settings (ImUserSettings2) and the defaults of a new customer, by id.
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfMedicalDeptId', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfStateId', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfCityId', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfPlaceId', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfPobId', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfPostOfficeId', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfPin', '682001')
INSERT INTO registryTable (fentry, entryValue) VALUES ('ShowPinOrPbNo', 'Pin')
INSERT INTO registryTable (fentry, entryValue) VALUES ('ShowStateOrPcNo', 'State')
INSERT INTO registryTable (fentry, entryValue) VALUES ('caseEnabledInRegn', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('idProofMust', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('microFinace', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfjobId', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfIncomeId', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('maleCustomers', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('jobMust', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfCustomerAge', '18')
INSERT INTO registryTable (fentry, entryValue) VALUES ('askB4SavingIm', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfCustNo', '0')
GO

CREATE PROCEDURE get_idProofs_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT proof FROM idProofs ORDER BY proof
END
GO
CREATE PROCEDURE get_customerJobs_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT job FROM customerJobs ORDER BY job
END
GO
CREATE PROCEDURE get_customerStatus_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT fstatus FROM customerStatus ORDER BY statusId
END
GO
CREATE PROCEDURE select_incomes_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT income FROM incomes ORDER BY incomeId
END
GO
-- The numbers of the persons, to find the groups one belongs to.
CREATE PROCEDURE get_ucrNo_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT ucrNo FROM customerMaster WHERE gc = 'N' ORDER BY custId
END
GO
CREATE PROCEDURE select_states_all_on_country @pCountry varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT s.fstate FROM states s JOIN countries c ON s.countryId = c.countryId WHERE c.country = @pCountry ORDER BY s.fstate
END
GO
CREATE PROCEDURE select_cities_all_on_state @pState varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.city FROM cities c JOIN states s ON c.stateId = s.stateId WHERE s.fstate = @pState ORDER BY c.city
END
GO
CREATE PROCEDURE select_places_all_on_state @pState varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT p.place FROM places p JOIN states s ON p.stateId = s.stateId WHERE s.fstate = @pState ORDER BY p.place
END
GO
CREATE PROCEDURE select_places_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT place FROM places ORDER BY place
END
GO
-- 'N' when neither number is another person's, else the clash as a caption. 'NA' is no number;
-- on an edit (@pAdd 'N') the customer's own row (@pUcrNo) does not count.
CREATE PROCEDURE check_duplicate_phone_or_mobile_no_in_customerMaster @pPhoneNo varchar(30), @pMobileNo varchar(30), @pUcrNo varchar(25), @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @ucrNo varchar(25)
    SET @ucrNo = (SELECT MIN(ucrNo) FROM customerMaster WHERE gc = 'N' AND @pPhoneNo <> 'NA' AND phoneNo = @pPhoneNo AND (@pAdd = 'Y' OR ucrNo <> @pUcrNo))
    IF @ucrNo IS NOT NULL
        SELECT 'Phone No ' + @pPhoneNo + ' exists for Customer No ' + @ucrNo
    ELSE
    BEGIN
        SET @ucrNo = (SELECT MIN(ucrNo) FROM customerMaster WHERE gc = 'N' AND @pMobileNo <> 'NA' AND mobileNo = @pMobileNo AND (@pAdd = 'Y' OR ucrNo <> @pUcrNo))
        IF @ucrNo IS NOT NULL
            SELECT 'Mobile No ' + @pMobileNo + ' exists for Customer No ' + @ucrNo
        ELSE
            SELECT 'N'
    END
END
GO
-- Saves a person (@pCustId 0 adds) and returns its custId. The lists come as the names shown on
-- the form: '-Select One-' or an unknown name is no value, except that a city, place, post
-- office or birthplace typed under a known state is added to that state.
CREATE PROCEDURE add_Edit_customerMaster @pCustId int, @pUcrNo varchar(25), @pRegDate smalldatetime, @pPhoneNo varchar(30), @pName varchar(100),
    @pDob smalldatetime, @pSex varchar(1), @pGuardian varchar(100), @pAdress varchar(250), @pCity varchar(50), @pPlace varchar(50), @pState varchar(50),
    @pCountry varchar(50), @pPin varchar(10), @pRemarks varchar(200), @pStatus varchar(50), @pLmyUserId smallint, @pLmyDateId int, @pMobileNo varchar(30),
    @pPostOffice varchar(50), @pPob varchar(50), @pProof varchar(50), @pProofNo varchar(50), @pJob varchar(50), @pCareof varchar(20), @pUcrNoF varchar(25),
    @pUcrNoN int, @pUcrNoC varchar(10), @pShares smallint, @pShareValue float, @pPan varchar(20), @pAdhar varchar(20), @pIncome varchar(50),
    @pMgStatus varchar(50), @pProofExpiry smalldatetime, @pNominee varchar(100)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @stateId int
    SET @stateId = (SELECT stateId FROM states WHERE fstate = @pState)
    IF @stateId IS NOT NULL AND @pCity <> '-Select One-' AND @pCity <> '' AND NOT EXISTS (SELECT cityId FROM cities WHERE city = @pCity AND stateId = @stateId)
        INSERT INTO cities (city, stateId) VALUES (@pCity, @stateId)
    IF @stateId IS NOT NULL AND @pPlace <> '-Select One-' AND @pPlace <> '' AND NOT EXISTS (SELECT placeId FROM places WHERE place = @pPlace AND stateId = @stateId)
        INSERT INTO places (place, stateId) VALUES (@pPlace, @stateId)
    IF @stateId IS NOT NULL AND @pPostOffice <> '-Select One-' AND @pPostOffice <> '' AND NOT EXISTS (SELECT placeId FROM places WHERE place = @pPostOffice AND stateId = @stateId)
        INSERT INTO places (place, stateId) VALUES (@pPostOffice, @stateId)
    IF @stateId IS NOT NULL AND @pPob <> '-Select One-' AND @pPob <> '' AND NOT EXISTS (SELECT placeId FROM places WHERE place = @pPob AND stateId = @stateId)
        INSERT INTO places (place, stateId) VALUES (@pPob, @stateId)
    IF @pCustId = 0
    BEGIN
        INSERT INTO customerMaster (ucrNo, ucrNoF, ucrNoN, ucrNoC, fname, guardian, careOf, dob, sex, regDate, adress, lmyUserId, lmyDateId, statusId, gc)
            VALUES (@pUcrNo, @pUcrNoF, @pUcrNoN, @pUcrNoC, @pName, @pGuardian, @pCareof, @pDob, @pSex, @pRegDate, @pAdress, @pLmyUserId, @pLmyDateId,
            (SELECT statusId FROM customerStatus WHERE fstatus = @pStatus), 'N')
        SET @pCustId = SCOPE_IDENTITY()
    END
    UPDATE customerMaster SET ucrNo = @pUcrNo, ucrNoF = @pUcrNoF, ucrNoN = @pUcrNoN, ucrNoC = @pUcrNoC, fname = @pName, guardian = @pGuardian,
        careOf = @pCareof, dob = @pDob, sex = @pSex, regDate = @pRegDate, adress = @pAdress,
        cityId = (SELECT cityId FROM cities WHERE city = @pCity AND stateId = @stateId),
        stateId = @stateId,
        countryId = (SELECT countryId FROM countries WHERE country = @pCountry),
        placeId = (SELECT placeId FROM places WHERE place = @pPlace AND stateId = @stateId),
        poId = (SELECT placeId FROM places WHERE place = @pPostOffice AND stateId = @stateId),
        pobId = (SELECT placeId FROM places WHERE place = @pPob AND stateId = @stateId),
        pin = @pPin, phoneNo = @pPhoneNo, mobileNo = @pMobileNo, remarks = @pRemarks,
        statusId = (SELECT statusId FROM customerStatus WHERE fstatus = @pStatus),
        proofId = (SELECT proofId FROM idProofs WHERE proof = @pProof), proofNo = @pProofNo, proofExpiry = @pProofExpiry,
        jobId = (SELECT jobId FROM customerJobs WHERE job = @pJob),
        incomeId = (SELECT incomeId FROM incomes WHERE income = @pIncome),
        mgStatusId = (SELECT mgStatusId FROM maritalStatus WHERE mgStatus = @pMgStatus),
        shares = @pShares, shareValue = @pShareValue, pan = @pPan, adhar = @pAdhar, nominee = @pNominee,
        lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId
        WHERE custId = @pCustId
    SELECT @pCustId
END
GO
-- A person by number (@pGc 'Y': a loan's, a group or a single person), with the names of its lists.
CREATE PROCEDURE get_customerMaster_on_custNo @pUcrNo varchar(25) = NULL, @pGc varchar(1) = 'N'
AS
BEGIN
    SET NOCOUNT ON
    SELECT cm.fname, cm.dob, cm.regDate, cm.phoneNo, cm.mobileNo, cm.custId, st.fstatus, cm.guardian, cm.careOf, cm.adress, cm.sex,
        ISNULL(pr.proof, '-Select One-') AS proof, cm.proofNo, ISNULL(j.job, '-Select One-') AS job, co.country, p.place,
        po.place AS postOffice, pb.place AS pob, s.fstate, cm.pin, cm.remarks, cm.shares, cm.shareValue, cm.pan, cm.adhar, cm.nominee,
        i.income, m.mgStatus, cm.proofExpiry, c.city
    FROM customerMaster cm
    LEFT JOIN customerStatus st ON cm.statusId = st.statusId
    LEFT JOIN idProofs pr ON cm.proofId = pr.proofId
    LEFT JOIN customerJobs j ON cm.jobId = j.jobId
    LEFT JOIN countries co ON cm.countryId = co.countryId
    LEFT JOIN states s ON cm.stateId = s.stateId
    LEFT JOIN cities c ON cm.cityId = c.cityId
    LEFT JOIN places p ON cm.placeId = p.placeId
    LEFT JOIN places po ON cm.poId = po.placeId
    LEFT JOIN places pb ON cm.pobId = pb.placeId
    LEFT JOIN incomes i ON cm.incomeId = i.incomeId
    LEFT JOIN maritalStatus m ON cm.mgStatusId = m.mgStatusId
    WHERE cm.ucrNo = @pUcrNo AND (cm.gc = @pGc OR @pGc = 'Y')
END
GO
CREATE PROCEDURE delete_customerPhotoSub @pCustId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM customerPhotoSub WHERE custId = @pCustId
END
GO
CREATE PROCEDURE add_customerPhotoSub @pCustId int, @pPhotoFile image
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO customerPhotoSub (custId, photofile) VALUES (@pCustId, @pPhotoFile)
END
GO
CREATE PROCEDURE get_customerPhotoSub_on_custId @pCustId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT photofile FROM customerPhotoSub WHERE custId = @pCustId
END
GO
-- Saves a group (@pCustId 0 adds) with its leader's details (@pSubCustId) and returns its
-- custId; its members are then added again one by one (add_Edit_customerGroup).
CREATE PROCEDURE add_Edit_customerGroup_main @pCustId int, @pSubCustId int, @pUcrNo varchar(25), @pRegDate smalldatetime, @pAdress varchar(250),
    @pLmyUserId smallint, @pLmyDateId int, @pRemarks varchar(200), @pStatus varchar(50), @pUcrNoF varchar(25), @pUcrNoN int, @pUcrNoC varchar(10)
AS
BEGIN
    SET NOCOUNT ON
    IF @pCustId = 0
    BEGIN
        INSERT INTO customerMaster (ucrNo, fname, guardian, careOf, dob, sex, regDate, cityId, stateId, countryId, placeId, poId, pobId, pin, phoneNo,
            mobileNo, statusId, proofId, proofNo, proofExpiry, jobId, incomeId, mgStatusId, pan, adhar, nominee, gc, lmyUserId, lmyDateId)
            SELECT @pUcrNo, fname, guardian, careOf, dob, sex, @pRegDate, cityId, stateId, countryId, placeId, poId, pobId, pin, phoneNo,
            mobileNo, statusId, proofId, proofNo, proofExpiry, jobId, incomeId, mgStatusId, pan, adhar, nominee, 'Y', @pLmyUserId, @pLmyDateId
            FROM customerMaster WHERE custId = @pSubCustId
        SET @pCustId = SCOPE_IDENTITY()
    END
    ELSE
    BEGIN
        UPDATE g SET g.fname = l.fname, g.guardian = l.guardian, g.careOf = l.careOf, g.dob = l.dob, g.sex = l.sex, g.cityId = l.cityId,
            g.stateId = l.stateId, g.countryId = l.countryId, g.placeId = l.placeId, g.poId = l.poId, g.pobId = l.pobId, g.pin = l.pin,
            g.phoneNo = l.phoneNo, g.mobileNo = l.mobileNo FROM customerMaster g JOIN customerMaster l ON l.custId = @pSubCustId WHERE g.custId = @pCustId
        DELETE FROM customerGroup WHERE custId = @pCustId
    END
    UPDATE customerMaster SET ucrNo = @pUcrNo, ucrNoF = @pUcrNoF, ucrNoN = @pUcrNoN, ucrNoC = @pUcrNoC, regDate = @pRegDate, adress = @pAdress,
        remarks = @pRemarks, statusId = (SELECT statusId FROM customerStatus WHERE fstatus = @pStatus), lmyUserId = @pLmyUserId,
        lmyDateId = @pLmyDateId WHERE custId = @pCustId
    SELECT @pCustId
END
GO
CREATE PROCEDURE add_Edit_customerGroup @pCustId int, @pSubCustId int, @pSlNo smallint
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO customerGroup (custId, subCustId, slNo) VALUES (@pCustId, @pSubCustId, @pSlNo)
END
GO
-- The members of a group, leader (S# 1) first, as the customer list shows them; the last column
-- is the group's address.
CREATE PROCEDURE get_sub_customer_List_on_groupNo @pUcrNo varchar(25)
AS
BEGIN
    SET NOCOUNT ON
    SELECT cg.slNo 'S#', cm.custId, cm.ucrNo 'Cust#', cm.fname + ', ' + cm.careOf + ' ' + cm.guardian 'Name',
        cm.sex + ' ' + convert(varchar, datediff(year, cm.dob, current_timestamp)) 'Age', cm.phoneNo 'Phone', cm.mobileNo 'Mobile',
        CONVERT(varchar, cm.regDate, 3) 'Reg Date',
        cm.adress + ',' + p.place + ',' + p2.place + ' PO Dist:' + c.city + ', Pin:' + cm.pin 'Full Address', st.fstatus 'Status', g.adress 'Address'
    FROM customerMaster g
    JOIN customerGroup cg ON cg.custId = g.custId
    JOIN customerMaster cm ON cg.subCustId = cm.custId
    LEFT JOIN customerStatus st ON cm.statusId = st.statusId
    LEFT JOIN places p ON cm.placeId = p.placeId
    LEFT JOIN places p2 ON cm.poId = p2.placeId
    LEFT JOIN cities c ON cm.cityId = c.cityId
    WHERE g.ucrNo = @pUcrNo AND g.gc = 'Y'
    ORDER BY cg.slNo
END
GO
