-- The program's database: every table that its SQL names, with the columns it uses.
CREATE TABLE IF NOT EXISTS tblgwipserver (
    RecID integer PRIMARY KEY,
    IPServerName varchar(100),
    IPServerURL varchar(200),
    IPServerAccount varchar(50),
    IPServerPassword varchar(50),
    IsEnabled integer NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tblusruserbasis (
    USERNO varchar(50) PRIMARY KEY,
    PASSWORD varchar(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS tblusrgroupbasis (
    GROUPNO varchar(50) PRIMARY KEY,
    GROUPNAME varchar(100)
);

CREATE TABLE IF NOT EXISTS tblusrusergroup (
    USERNO varchar(50) NOT NULL REFERENCES tblusruserbasis (USERNO),
    GROUPNO varchar(50) NOT NULL REFERENCES tblusrgroupbasis (GROUPNO),
    PRIMARY KEY (USERNO, GROUPNO)
);

CREATE TABLE IF NOT EXISTS TBLWIPCONT_PARTIALOUT (
    LotNo varchar(50) NOT NULL,
    OPNo varchar(50),
    EventTime timestamp NOT NULL,
    InputQty numeric(18, 4),
    GOODQTY numeric(18, 4),
    SCRAPQTY numeric(18, 4),
    UserNo varchar(50)
);

CREATE TABLE IF NOT EXISTS tbleqpparameterbasis (
    EquipmentNo varchar(50) NOT NULL,
    ParameterNo varchar(50) NOT NULL,
    ParameterValue numeric(18, 4),
    EQPParamDate timestamp,
    RecipeNo varchar(50),
    RecipeVersion varchar(50),
    report_stus varchar(10),
    abnormal_no varchar(50),
    PRIMARY KEY (EquipmentNo, ParameterNo)
);

CREATE TABLE IF NOT EXISTS tbleqpparameterbasislog (
    EquipmentNo varchar(50) NOT NULL,
    ParameterNo varchar(50) NOT NULL,
    EQPParamDate timestamp NOT NULL,
    ParameterValue numeric(18, 4),
    RecipeNo varchar(50),
    RecipeVersion varchar(50),
    report_stus varchar(10),
    abnormal_no varchar(50),
    REVISEDATE timestamp
);

CREATE TABLE IF NOT EXISTS tblemsequipmentstate (
    EQUIPMENTNO varchar(50) PRIMARY KEY,
    EQUIPMENTSTATE integer,
    STARTTIME timestamp,
    UserNo varchar(50)
);

CREATE TABLE IF NOT EXISTS tblemsequipmentstatelog (
    EQPSERIALNO varchar(30) NOT NULL,
    EQUIPMENTNO varchar(50) NOT NULL,
    EQUIPMENTSTATE integer,
    STARTTIME timestamp,
    ENDTIME timestamp,
    UserNo varchar(50)
);
