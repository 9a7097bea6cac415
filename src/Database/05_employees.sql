-- ValsaTor database: employees and their dependents (EmployeeMaster), with their sub-tables, pick
-- lists, user accounts' permissions and duty sessions, the seed rows the form reads and its
-- procedures. Employees and dependents share the table employees (parentId 0 = an employee).

CREATE TABLE designations (
    designationId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_designations PRIMARY KEY,
    designation varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE hireTypes (
    hireTypeId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_hireTypes PRIMARY KEY,
    hireType varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE pobs (
    pobId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_pobs PRIMARY KEY,
    pob varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE qualifications (
    qualificationId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_qualifications PRIMARY KEY,
    qualification varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE departments (
    departmentId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_departments PRIMARY KEY,
    department varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE experiences (
    experienceId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_experiences PRIMARY KEY,
    experience varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE universities (
    universityId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_universities PRIMARY KEY,
    university varchar(100) NOT NULL UNIQUE
)
GO
CREATE TABLE sections (
    sectionId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_sections PRIMARY KEY,
    section varchar(50) NOT NULL UNIQUE
)
GO
-- Ascending ids: a dependent may be added while the parent's status lies from 'On Probation' up
-- to, not including, 'On Annual Leave'.
CREATE TABLE empStatuses (
    statusId int NOT NULL CONSTRAINT PK_empStatuses PRIMARY KEY,
    statuse varchar(30) NOT NULL UNIQUE
)
GO
CREATE TABLE employees (
    employeeId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_employees PRIMARY KEY,
    employeeNo varchar(50) NOT NULL CONSTRAINT UQ_employees_employeeNo UNIQUE,
    employee varchar(50) NOT NULL,
    middleName varchar(50) NOT NULL DEFAULT 'NA',
    lastName varchar(50) NOT NULL DEFAULT 'NA',
    gender char(1) NOT NULL DEFAULT 'M',
    dob smalldatetime NULL,
    parentId int NOT NULL DEFAULT 0,
    relation varchar(30) NOT NULL DEFAULT 'SELF',
    qualification varchar(50) NULL,
    experience varchar(50) NULL,
    designation varchar(50) NULL,
    country varchar(50) NULL,
    religion varchar(50) NULL,
    mgStatus varchar(50) NULL,
    pob varchar(50) NULL,
    citizen varchar(50) NULL,
    cvStatus varchar(50) NULL,
    specialisation varchar(100) NULL,
    department varchar(50) NULL,
    remarks varchar(200) NOT NULL DEFAULT 'NA',
    cvFile varchar(260) NOT NULL DEFAULT 'NA',
    dependents varchar(3) NOT NULL DEFAULT '0',
    slNo smallint NOT NULL DEFAULT 1,
    statusId int NOT NULL,
    statusDate smalldatetime NULL,
    joiningDate smalldatetime NULL,
    joiningTime varchar(5) NULL,
    location varchar(50) NULL,
    section varchar(50) NULL,
    supervisorNo varchar(50) NULL,
    salarywef smalldatetime NULL,
    swefAm char(1) NULL,
    lmyUserId smallint NOT NULL DEFAULT 0,
    lmyDateId int NOT NULL DEFAULT 0,
    lmyDate varchar(16) NULL
)
GO
CREATE TABLE employeeExpirySub (
    employeeId int NOT NULL CONSTRAINT PK_employeeExpirySub PRIMARY KEY,
    passportNo varchar(50) NOT NULL DEFAULT 'NA',
    ppExpiry smalldatetime NULL,
    visaNo varchar(50) NOT NULL DEFAULT 'NA',
    visaExpiry smalldatetime NULL,
    iqamaNo varchar(50) NOT NULL DEFAULT 'NA',
    iqExpiry smalldatetime NULL,
    insuranceNo varchar(50) NOT NULL DEFAULT 'NA',
    insExpiry smalldatetime NULL
)
GO
CREATE TABLE employeeDependentsSub (
    employeeId int NOT NULL CONSTRAINT PK_employeeDependentsSub PRIMARY KEY,
    details varchar(500) NOT NULL DEFAULT 'NA'
)
GO
-- ksa 'Y': the present address (first block), 'N': the address at home (second block).
CREATE TABLE employeeAddressSub (
    addressId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_employeeAddressSub PRIMARY KEY,
    employeeId int NOT NULL,
    faddress varchar(300) NOT NULL,
    phone varchar(30) NOT NULL DEFAULT 'NA',
    mobile varchar(30) NOT NULL DEFAULT 'NA',
    email varchar(100) NOT NULL DEFAULT 'NA',
    contactName varchar(50) NOT NULL DEFAULT 'NA',
    relation varchar(30) NULL,
    contactPhone varchar(30) NOT NULL DEFAULT 'NA',
    contactMobile varchar(30) NOT NULL DEFAULT 'NA',
    ksa char(1) NOT NULL
)
GO
CREATE TABLE employeePhotoSub (
    employeeId int NOT NULL CONSTRAINT PK_employeePhotoSub PRIMARY KEY,
    photofile varbinary(max) NOT NULL
)
GO
CREATE TABLE employeeSignatureSub (
    employeeId int NOT NULL CONSTRAINT PK_employeeSignatureSub PRIMARY KEY,
    signaturefile varbinary(max) NOT NULL
)
GO
CREATE TABLE employeePassportSub (
    employeeId int NOT NULL CONSTRAINT PK_employeePassportSub PRIMARY KEY,
    passportfile varbinary(max) NOT NULL,
    fFileName varchar(260) NOT NULL
)
GO
CREATE TABLE employeeVisaSub (
    employeeId int NOT NULL CONSTRAINT PK_employeeVisaSub PRIMARY KEY,
    visafile varbinary(max) NOT NULL,
    fFileName varchar(260) NOT NULL
)
GO
CREATE TABLE employeeIqamaSub (
    employeeId int NOT NULL CONSTRAINT PK_employeeIqamaSub PRIMARY KEY,
    Iqamafile varbinary(max) NOT NULL,
    fFileName varchar(260) NOT NULL
)
GO
-- degree: the level (Doctorate ... Others); certFile 'NA' = none.
CREATE TABLE employeeEducationSub (
    educationId int IDENTITY(1,1) NOT NULL CONSTRAINT PK_employeeEducationSub PRIMARY KEY,
    employeeId int NOT NULL,
    degree varchar(20) NOT NULL,
    university varchar(100) NOT NULL,
    fyear smallint NOT NULL,
    certFile varchar(260) NOT NULL DEFAULT 'NA',
    specificName varchar(100) NOT NULL DEFAULT 'NA',
    specialisation varchar(100) NOT NULL DEFAULT 'NA'
)
GO
-- checkedBy: the employeeNo of the employee who verified the certificates.
CREATE TABLE employeeEducationChecking (
    employeeId int NOT NULL CONSTRAINT PK_employeeEducationChecking PRIMARY KEY,
    checkedBy varchar(50) NOT NULL,
    fdate smalldatetime NOT NULL,
    remarks varchar(200) NOT NULL DEFAULT 'NA'
)
GO
-- The contract, probation and job card; a job card number becomes the employee's number.
CREATE TABLE employeeXtraSub (
    employeeId int NOT NULL CONSTRAINT PK_employeeXtraSub PRIMARY KEY,
    cardNo varchar(50) NOT NULL DEFAULT 'NA',
    contractwef smalldatetime NULL,
    contractexpiry smalldatetime NULL,
    fdate smalldatetime NULL,
    probationwef smalldatetime NULL,
    probationexpiry smalldatetime NULL,
    xtraRemarks varchar(200) NOT NULL DEFAULT 'NA',
    hireType varchar(50) NULL,
    familyStatus char(1) NOT NULL DEFAULT 'N',
    manager char(1) NOT NULL DEFAULT 'N',
    nameInIqama varchar(50) NOT NULL DEFAULT 'NA',
    dsgnInIqama varchar(50) NOT NULL DEFAULT 'NA'
)
GO
CREATE TABLE dutySessions (
    sessionId smallint NOT NULL CONSTRAINT PK_dutySessions PRIMARY KEY,
    dutySession varchar(30) NOT NULL UNIQUE,
    fromTime varchar(5) NOT NULL,
    toTime varchar(5) NOT NULL
)
GO
CREATE TABLE employeesVsDutySessions (
    employeeId int NOT NULL,
    sessionId smallint NOT NULL,
    CONSTRAINT PK_employeesVsDutySessions PRIMARY KEY (employeeId, sessionId)
)
GO
CREATE TABLE permissions (
    permissionId smallint NOT NULL CONSTRAINT PK_permissions PRIMARY KEY,
    permission varchar(50) NOT NULL UNIQUE
)
GO
CREATE TABLE userPermissions (
    userId smallint NOT NULL,
    permissionId smallint NOT NULL,
    CONSTRAINT PK_userPermissions PRIMARY KEY (userId, permissionId)
)
GO

INSERT INTO registryTable (fentry, entryValue) VALUES ('showPassportDetails', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('showDependancyDetails', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('hrFull', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('school', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('empNoAutoGenerated', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('showDeptInEmployee', '1')
INSERT INTO registryTable (fentry, entryValue) VALUES ('askB4SavingHr', '0')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dfEmpDesignationId', '4')
INSERT INTO registryTable (fentry, entryValue) VALUES ('employeeDfAge', '25')
INSERT INTO registryTable (fentry, entryValue) VALUES ('dependentDfAge', '10')
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('employeeNo', 1, 'EMP000', 1)
INSERT INTO locations (fentry, locationId, entryValue, slNoStartAt) VALUES ('dependentNo', 1, 'DEP000', 1)
INSERT INTO locationMaster (locationId, location) VALUES (2, 'HOSPITAL')
INSERT INTO designations (designation) VALUES ('DOCTOR')
INSERT INTO designations (designation) VALUES ('NURSE')
INSERT INTO designations (designation) VALUES ('PHARMACYST')
INSERT INTO designations (designation) VALUES ('OFFICE STAFF')
INSERT INTO designations (designation) VALUES ('DEPENDENT')
INSERT INTO departments (department) VALUES ('HUMAN RESOURCES')
INSERT INTO departments (department) VALUES ('MEDICAL')
INSERT INTO hireTypes (hireType) VALUES ('LOCAL HIRE')
INSERT INTO sections (section) VALUES ('GENERAL')
INSERT INTO empStatuses (statusId, statuse) VALUES (1, 'Not Joined')
INSERT INTO empStatuses (statusId, statuse) VALUES (2, 'On Probation')
INSERT INTO empStatuses (statusId, statuse) VALUES (3, 'On Regular')
INSERT INTO empStatuses (statusId, statuse) VALUES (4, 'On Annual Leave')
INSERT INTO empStatuses (statusId, statuse) VALUES (5, 'Resigned')
INSERT INTO dutySessions (sessionId, dutySession, fromTime, toTime) VALUES (1, 'DAY', '08:00', '17:00')
INSERT INTO permissions (permissionId, permission) VALUES (1, 'EMPLOYEE VERIFICATION')
INSERT INTO permissions (permissionId, permission) VALUES (2, 'EMPLOYEE JOINING DUTY')
INSERT INTO permissions (permissionId, permission) VALUES (3, 'CONSULTING ROOM')
INSERT INTO permissions (permissionId, permission) VALUES (4, 'SALES')
INSERT INTO permissions (permissionId, permission) VALUES (5, 'CHANGE PASSWORD')
INSERT INTO userPermissions (userId, permissionId) VALUES (1, 1)
INSERT INTO userPermissions (userId, permissionId) VALUES (1, 2)
INSERT INTO userPermissions (userId, permissionId) VALUES (1, 5)
GO

CREATE PROCEDURE select_hireTypes_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT hireType FROM hireTypes ORDER BY hireType
END
GO
CREATE PROCEDURE select_religions_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT religion FROM religions ORDER BY religion
END
GO
CREATE PROCEDURE pobs_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT pob FROM pobs ORDER BY pob
END
GO
CREATE PROCEDURE select_civilStatus_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT cvStatus FROM civilStatus ORDER BY cvStatus
END
GO
CREATE PROCEDURE select_qualifications_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT qualification FROM qualifications ORDER BY qualification
END
GO
CREATE PROCEDURE select_designations_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT designation FROM designations ORDER BY designation
END
GO
CREATE PROCEDURE select_specialisations_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT specialisation FROM specialisations ORDER BY specialisation
END
GO
CREATE PROCEDURE select_departments_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT department FROM departments ORDER BY department
END
GO
CREATE PROCEDURE select_Experiences_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT experience FROM experiences ORDER BY experience
END
GO
CREATE PROCEDURE select_university_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT university FROM universities ORDER BY university
END
GO
CREATE PROCEDURE select_degreeSpecifics_on_degreeName @pDegreeName varchar(20)
AS
BEGIN
    SET NOCOUNT ON
    SELECT specificName FROM degreeSpecifics WHERE degreeName = @pDegreeName ORDER BY specificName
END
GO
CREATE PROCEDURE select_sections_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT section FROM sections ORDER BY section
END
GO
CREATE PROCEDURE get_empStatus_all
AS
BEGIN
    SET NOCOUNT ON
    SELECT statusId, statuse FROM empStatuses ORDER BY statusId
END
GO
-- The employees marked manager in their contract details.
CREATE PROCEDURE get_managers_supervisors
AS
BEGIN
    SET NOCOUNT ON
    SELECT e.employeeNo FROM employees e JOIN employeeXtraSub x ON e.employeeId = x.employeeId WHERE x.manager = 'Y' ORDER BY e.employeeNo
END
GO
-- 'N' when the user lacks the permission; else '<employeeNo>;<employee>' of the user's own
-- employee (users.accId), or 'Y' for a user who is no employee.
CREATE PROCEDURE check_permission_on_userId @pPermission varchar(50), @pUserId smallint
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT up.userId FROM userPermissions up JOIN permissions p ON up.permissionId = p.permissionId
        WHERE up.userId = @pUserId AND p.permission = @pPermission)
        SELECT ISNULL((SELECT e.employeeNo + ';' + e.employee FROM users u JOIN employees e ON u.accId = e.employeeId WHERE u.userId = @pUserId), 'Y')
    ELSE
        SELECT 'N'
END
GO
-- The employees the user may name (as the one who verified certificates): all employees when the
-- user holds the permission, none otherwise.
CREATE PROCEDURE select_employees_on_permission @pPermission varchar(50), @pUserId smallint
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT up.userId FROM userPermissions up JOIN permissions p ON up.permissionId = p.permissionId
        WHERE up.userId = @pUserId AND p.permission = @pPermission)
        SELECT employeeNo FROM employees WHERE parentId = 0 ORDER BY employeeNo
    ELSE
        SELECT employeeNo FROM employees WHERE 1 = 0
END
GO
CREATE PROCEDURE select_employeeId_on_employeeNo @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT employeeId FROM employees WHERE employeeNo = @pEmployeeNo
END
GO
CREATE PROCEDURE select_employeeDetails_on_employeeNo @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT e.employeeId, e.employee, e.statusId, s.statuse FROM employees e LEFT JOIN empStatuses s ON e.statusId = s.statusId
        WHERE e.employeeNo = @pEmployeeNo
END
GO
CREATE PROCEDURE select_employeeDetails_on_employeeNo_Lastname_Seperate @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT e.employeeId, e.employee, e.joiningDate, e.salarywef AS Salarywef, e.swefAm AS SwefAm, e.qualification, e.experience,
        e.designation, s.statuse, e.gender, e.dob, e.remarks, e.cvFile, e.country, e.religion, e.lastName, e.mgStatus, e.pob,
        e.citizen, e.cvStatus, e.specialisation, e.department, e.dependents, e.joiningTime, e.location, e.section,
        CONVERT(varchar, e.slNo) AS slNo, e.middleName, e.supervisorNo, e.relation
    FROM employees e LEFT JOIN empStatuses s ON e.statusId = s.statusId WHERE e.employeeNo = @pEmployeeNo
END
GO
CREATE PROCEDURE select_employeeExpirySub_on_employeeNo @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT x.passportNo, x.ppExpiry, x.visaNo AS VisaNo, x.visaExpiry AS VisaExpiry, x.iqamaNo, x.iqExpiry, x.insuranceNo, x.insExpiry
    FROM employeeExpirySub x JOIN employees e ON x.employeeId = e.employeeId WHERE e.employeeNo = @pEmployeeNo
END
GO
CREATE PROCEDURE select_employeeDependentsSub_on_employeeId @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT details FROM employeeDependentsSub WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE select_employeeAddressSub_on_employeeId_ksa @pEmployeeId int, @pKsa char(1)
AS
BEGIN
    SET NOCOUNT ON
    SELECT phone, mobile, faddress, email, contactName, contactPhone AS contactphone, relation, contactMobile AS contactmobile
    FROM employeeAddressSub WHERE employeeId = @pEmployeeId AND ksa = @pKsa
END
GO
CREATE PROCEDURE select_employeeEducationSub_on_employeeId_degree @pEmployeeId int, @pDegree varchar(20)
AS
BEGIN
    SET NOCOUNT ON
    SELECT fyear, university, certFile, specificName, specialisation FROM employeeEducationSub
        WHERE employeeId = @pEmployeeId AND degree = @pDegree
END
GO
CREATE PROCEDURE select_employeeXtraSub_on_employeeId @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT cardNo, contractwef, contractexpiry, probationwef AS Probationwef, probationexpiry AS Probationexpiry, xtraRemarks,
        nameInIqama, dsgnInIqama AS designation, hireType, familyStatus, manager
    FROM employeeXtraSub WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE select_employeeEducationChecking_on_employeeId @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.checkedBy, e.employee, c.fdate, c.remarks FROM employeeEducationChecking c LEFT JOIN employees e ON e.employeeNo = c.checkedBy
        WHERE c.employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE get_employeePhotoSub_on_employeeId @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT photofile FROM employeePhotoSub WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE get_employeeSignatureSub_on_employeeId @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    SELECT signaturefile FROM employeeSignatureSub WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE get_employeePassportSub_on_employeeNo @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.passportfile, d.fFileName FROM employeePassportSub d JOIN employees e ON d.employeeId = e.employeeId WHERE e.employeeNo = @pEmployeeNo
END
GO
CREATE PROCEDURE get_employeeVisaSub_on_employeeNo @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.visafile, d.fFileName FROM employeeVisaSub d JOIN employees e ON d.employeeId = e.employeeId WHERE e.employeeNo = @pEmployeeNo
END
GO
CREATE PROCEDURE get_employeeIqamaSub_on_employeeNo @pEmployeeNo varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    SELECT d.Iqamafile, d.fFileName FROM employeeIqamaSub d JOIN employees e ON d.employeeId = e.employeeId WHERE e.employeeNo = @pEmployeeNo
END
GO
-- The dependents of an employee, read by column position: 0 S#, 1 employeeId, 2 employeeNo,
-- 3 first name, 4 last name, 5 joining date, 6 gender, 7 date of birth, 8 nationality, 9 place of
-- birth, 10 citizen, 11 civil status, 12-19 passport, visa, iqama and insurance numbers with
-- their expiry dates, 20 relation.
CREATE PROCEDURE select_employeeDependentDetails_on_parentId @pParentId varchar(25)
AS
BEGIN
    SET NOCOUNT ON
    SELECT 0 'S#', e.employeeId, e.employeeNo, e.employee 'Name', e.lastName 'Last Name', e.joiningDate 'Joined', e.gender 'Sex',
        e.dob 'DOB', e.country 'Nationality', e.pob 'Place of Birth', e.citizen 'Citizen', e.cvStatus 'Civil Status',
        ISNULL(x.passportNo, 'NA') 'Passport No', x.ppExpiry 'Passport Expiry', ISNULL(x.visaNo, 'NA') 'Visa No', x.visaExpiry 'Visa Expiry',
        ISNULL(x.iqamaNo, 'NA') 'Iqama No', x.iqExpiry 'Iqama Expiry', ISNULL(x.insuranceNo, 'NA') 'Insurance No', x.insExpiry 'Insurance Expiry',
        e.relation 'Relation'
    FROM employees e LEFT JOIN employeeExpirySub x ON e.employeeId = x.employeeId WHERE e.parentId = @pParentId ORDER BY e.employeeId
END
GO
-- Adds (@pEmployeeId 0) or changes an employee or dependent and returns its id. The same person
-- (names and date of birth) under the same parent is refused with 'duplicate_name'.
CREATE PROCEDURE add_Edit_Employees @pEmployeeId int, @pEmployeeNo varchar(50), @pEmployee varchar(50), @pQualification varchar(50),
    @pExperience varchar(50), @pDesignation varchar(50), @pGender varchar(1), @pDob smalldatetime, @pLmyUserId smallint, @pLmyDateId int,
    @pRemarks varchar(200), @pParentId varchar(25), @pCvfile varchar(260), @pCountry varchar(50), @pReligion varchar(50),
    @pLastName varchar(50), @pMgStatus varchar(50), @pPob varchar(50), @pCitizen varchar(50), @pCivilStatus varchar(50),
    @pSpecialisation varchar(100), @pDepartment varchar(50), @pDependents varchar(3), @pSlNo smallint, @pMiddleName varchar(50),
    @pRelation varchar(30)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT employeeId FROM employees WHERE employee = @pEmployee AND middleName = @pMiddleName AND lastName = @pLastName
        AND dob = @pDob AND parentId = @pParentId AND employeeId <> @pEmployeeId)
    BEGIN
        RAISERROR('duplicate_name', 16, 1)
        RETURN
    END
    IF @pEmployeeId = 0
    BEGIN
        INSERT INTO employees (employeeNo, employee, middleName, lastName, gender, dob, parentId, relation, qualification, experience,
            designation, country, religion, mgStatus, pob, citizen, cvStatus, specialisation, department, remarks, cvFile, dependents,
            slNo, statusId, statusDate, lmyUserId, lmyDateId)
        VALUES (@pEmployeeNo, @pEmployee, @pMiddleName, @pLastName, @pGender, @pDob, @pParentId, @pRelation, @pQualification, @pExperience,
            @pDesignation, @pCountry, @pReligion, @pMgStatus, @pPob, @pCitizen, @pCivilStatus, @pSpecialisation, @pDepartment, @pRemarks,
            @pCvfile, @pDependents, @pSlNo, (SELECT MIN(statusId) FROM empStatuses), GETDATE(), @pLmyUserId, @pLmyDateId)
        SELECT SCOPE_IDENTITY()
    END
    ELSE
    BEGIN
        UPDATE employees SET employeeNo = @pEmployeeNo, employee = @pEmployee, middleName = @pMiddleName, lastName = @pLastName,
            gender = @pGender, dob = @pDob, parentId = @pParentId, relation = @pRelation, qualification = @pQualification,
            experience = @pExperience, designation = @pDesignation, country = @pCountry, religion = @pReligion, mgStatus = @pMgStatus,
            pob = @pPob, citizen = @pCitizen, cvStatus = @pCivilStatus, specialisation = @pSpecialisation, department = @pDepartment,
            remarks = @pRemarks, cvFile = @pCvfile, dependents = @pDependents, slNo = @pSlNo, lmyUserId = @pLmyUserId, lmyDateId = @pLmyDateId
        WHERE employeeId = @pEmployeeId
        SELECT @pEmployeeId
    END
END
GO
CREATE PROCEDURE delete_employeeAddressSub @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM employeeAddressSub WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE add_employeeAddressSub @pEmployeeId int, @pAddress varchar(300), @pPhone varchar(30), @pMobile varchar(30), @pEmail varchar(100),
    @pContactName varchar(50), @pRelation varchar(30), @pContactPhone varchar(30), @pContactMobile varchar(30), @pKsa char(1)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO employeeAddressSub (employeeId, faddress, phone, mobile, email, contactName, relation, contactPhone, contactMobile, ksa)
        VALUES (@pEmployeeId, @pAddress, @pPhone, @pMobile, @pEmail, @pContactName, @pRelation, @pContactPhone, @pContactMobile, @pKsa)
END
GO
-- @pAdd 'Y' on an add, 'N' on an edit; an edit of an employee saved without these details adds them.
CREATE PROCEDURE add_Edit_EmployeeExpirySub @pEmployeeId int, @pPassportNo varchar(50), @pPpExpiry smalldatetime, @pVisaNo varchar(50),
    @pVisaExpiry smalldatetime, @pIqamaNo varchar(50), @pIqExpiry smalldatetime, @pInsuranceNo varchar(50), @pInsExpiry smalldatetime, @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT employeeId FROM employeeExpirySub WHERE employeeId = @pEmployeeId)
        UPDATE employeeExpirySub SET passportNo = @pPassportNo, ppExpiry = @pPpExpiry, visaNo = @pVisaNo, visaExpiry = @pVisaExpiry,
            iqamaNo = @pIqamaNo, iqExpiry = @pIqExpiry, insuranceNo = @pInsuranceNo, insExpiry = @pInsExpiry WHERE employeeId = @pEmployeeId
    ELSE
        INSERT INTO employeeExpirySub (employeeId, passportNo, ppExpiry, visaNo, visaExpiry, iqamaNo, iqExpiry, insuranceNo, insExpiry)
            VALUES (@pEmployeeId, @pPassportNo, @pPpExpiry, @pVisaNo, @pVisaExpiry, @pIqamaNo, @pIqExpiry, @pInsuranceNo, @pInsExpiry)
END
GO
CREATE PROCEDURE add_edit_employeeDependentsSub @pEmployeeId int, @pDetails varchar(500), @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT employeeId FROM employeeDependentsSub WHERE employeeId = @pEmployeeId)
        UPDATE employeeDependentsSub SET details = @pDetails WHERE employeeId = @pEmployeeId
    ELSE
        INSERT INTO employeeDependentsSub (employeeId, details) VALUES (@pEmployeeId, @pDetails)
END
GO
CREATE PROCEDURE delete_employeePhotoSub @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM employeePhotoSub WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE add_employeePhotoSub @pEmployeeId int, @pPhotoFile image
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO employeePhotoSub (employeeId, photofile) VALUES (@pEmployeeId, @pPhotoFile)
END
GO
-- Adds (@pUserId 0) or changes a user and returns its id; @pAccId is the user's employee and
-- @pLocation the location the user works at (the first one when it names none).
CREATE PROCEDURE add_edit_User @pUserId smallint, @pUser varchar(40), @pPazword varchar(100), @pAccId smallint, @pLocation varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    DECLARE @pLocationId int
    SET @pLocationId = ISNULL((SELECT locationId FROM locationMaster WHERE location = @pLocation), 1)
    IF @pUserId = 0
    BEGIN
        SET @pUserId = (SELECT ISNULL(MAX(userId), 0) + 1 FROM users)
        INSERT INTO users (userId, usar, pazword, accId, locationId) VALUES (@pUserId, @pUser, @pPazword, @pAccId, @pLocationId)
    END
    ELSE
        UPDATE users SET usar = @pUser, pazword = @pPazword, accId = @pAccId, locationId = @pLocationId WHERE userId = @pUserId
    SELECT @pUserId
END
GO
CREATE PROCEDURE assign_permission_to_user @pUserId smallint, @pPermission varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO userPermissions (userId, permissionId) SELECT @pUserId, permissionId FROM permissions WHERE permission = @pPermission
        AND permissionId NOT IN (SELECT permissionId FROM userPermissions WHERE userId = @pUserId)
END
GO
-- Grants the user every permission (the office staff of the short layout run the whole program).
CREATE PROCEDURE assign_all_permission_to_user @pUserId smallint, @pDesignation varchar(50)
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO userPermissions (userId, permissionId) SELECT @pUserId, permissionId FROM permissions
        WHERE permissionId NOT IN (SELECT permissionId FROM userPermissions WHERE userId = @pUserId)
END
GO
-- A new employee works every duty session until told otherwise.
CREATE PROCEDURE add_employeesVsDutySessions @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    INSERT INTO employeesVsDutySessions (employeeId, sessionId) SELECT @pEmployeeId, sessionId FROM dutySessions
END
GO
CREATE PROCEDURE delete_employeeEducationSub @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM employeeEducationSub WHERE employeeId = @pEmployeeId
END
GO
-- 'Y' (and nothing saved) when the certificate file is already kept for an education row, else 'N'.
CREATE PROCEDURE add_employeeEducationSub @pEmployeeId int, @pDegree varchar(20), @pUniversity varchar(100), @pYear smallint,
    @pCertFile varchar(260), @pDegreeSpecific varchar(100), @pSpecialisation varchar(100)
AS
BEGIN
    SET NOCOUNT ON
    IF @pCertFile <> 'NA' AND EXISTS (SELECT employeeId FROM employeeEducationSub WHERE certFile = @pCertFile)
        SELECT 'Y'
    ELSE
    BEGIN
        INSERT INTO employeeEducationSub (employeeId, degree, university, fyear, certFile, specificName, specialisation)
            VALUES (@pEmployeeId, @pDegree, @pUniversity, @pYear, @pCertFile, @pDegreeSpecific, @pSpecialisation)
        SELECT 'N'
    END
END
GO
CREATE PROCEDURE add_edit_employeeEducationChecking @pEmployeeId int, @pCheckedbyEmpNo varchar(50), @pfdate smalldatetime,
    @pRemarks varchar(200), @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT employeeId FROM employeeEducationChecking WHERE employeeId = @pEmployeeId)
        UPDATE employeeEducationChecking SET checkedBy = @pCheckedbyEmpNo, fdate = @pfdate, remarks = @pRemarks WHERE employeeId = @pEmployeeId
    ELSE
        INSERT INTO employeeEducationChecking (employeeId, checkedBy, fdate, remarks) VALUES (@pEmployeeId, @pCheckedbyEmpNo, @pfdate, @pRemarks)
END
GO
-- The contract details; a job card number (not 'NA') replaces the employee's temporary number,
-- so a card number already in use fails on UQ_employees_employeeNo.
CREATE PROCEDURE add_edit_employeeXtraSub @pEmployeeId int, @pCardNo varchar(50), @pContractwef smalldatetime, @pContractexpiry smalldatetime,
    @pfdate smalldatetime, @pXtraRemarks varchar(200), @pProbationWef smalldatetime, @pProbationExpiry smalldatetime, @pHireType varchar(50),
    @pFamilyStatus char(1), @pManager char(1), @pNameInIqama varchar(50), @pDsgnInIqama varchar(50), @pAdd char(1)
AS
BEGIN
    SET NOCOUNT ON
    IF EXISTS (SELECT employeeId FROM employeeXtraSub WHERE employeeId = @pEmployeeId)
        UPDATE employeeXtraSub SET cardNo = @pCardNo, contractwef = @pContractwef, contractexpiry = @pContractexpiry, fdate = @pfdate,
            xtraRemarks = @pXtraRemarks, probationwef = @pProbationWef, probationexpiry = @pProbationExpiry, hireType = @pHireType,
            familyStatus = @pFamilyStatus, manager = @pManager, nameInIqama = @pNameInIqama, dsgnInIqama = @pDsgnInIqama
        WHERE employeeId = @pEmployeeId
    ELSE
        INSERT INTO employeeXtraSub (employeeId, cardNo, contractwef, contractexpiry, fdate, xtraRemarks, probationwef, probationexpiry,
            hireType, familyStatus, manager, nameInIqama, dsgnInIqama)
        VALUES (@pEmployeeId, @pCardNo, @pContractwef, @pContractexpiry, @pfdate, @pXtraRemarks, @pProbationWef, @pProbationExpiry,
            @pHireType, @pFamilyStatus, @pManager, @pNameInIqama, @pDsgnInIqama)
    IF @pCardNo <> 'NA'
        UPDATE employees SET employeeNo = @pCardNo WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE update_employees_status_details @pEmployeeId int, @pLmyUserId smallint, @pLmyDate varchar(16), @pStatus varchar(30),
    @pStatusDate smalldatetime
AS
BEGIN
    SET NOCOUNT ON
    UPDATE employees SET statusId = (SELECT statusId FROM empStatuses WHERE statuse = @pStatus), statusDate = @pStatusDate,
        lmyUserId = @pLmyUserId, lmyDate = @pLmyDate WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE update_employees_joining_details @pEmployeeId int, @pLmyUserId smallint, @pLmyDate varchar(16), @pLocation varchar(50),
    @pJoiningDate smalldatetime, @pJoiningTime varchar(5), @pSupervisorNo varchar(50), @pSection varchar(50), @pSalarywef smalldatetime,
    @pSwefAm varchar(1)
AS
BEGIN
    SET NOCOUNT ON
    UPDATE employees SET location = @pLocation, joiningDate = @pJoiningDate, joiningTime = @pJoiningTime,
        supervisorNo = NULLIF(@pSupervisorNo, '-Select One-'), section = @pSection, salarywef = @pSalarywef, swefAm = @pSwefAm,
        lmyUserId = @pLmyUserId, lmyDate = @pLmyDate WHERE employeeId = @pEmployeeId
END
GO
CREATE PROCEDURE delete_employeeDetails @pEmployeeId int
AS
BEGIN
    SET NOCOUNT ON
    DELETE FROM employeeExpirySub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeDependentsSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeAddressSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeePhotoSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeSignatureSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeePassportSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeVisaSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeIqamaSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeEducationSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeeEducationChecking WHERE employeeId = @pEmployeeId
    DELETE FROM employeeXtraSub WHERE employeeId = @pEmployeeId
    DELETE FROM employeesVsDutySessions WHERE employeeId = @pEmployeeId
    DELETE FROM employees WHERE employeeId = @pEmployeeId
END
GO
