-- Views and stored procedures of electron_local, loaded after tables.sql. Procedures that
-- MySql.Data calls with CommandType.StoredProcedure are bound by parameter name: the names and
-- their order are those the C# callers add.
USE electron_local;

-- Layout of one production record as the test form keeps it (dtChecklistOfAll,
-- FormChannels.ChecklistAndRelays1To3.cs): read by name by FormMain, FormChannels and the reports.
CREATE VIEW vProduction AS
SELECT p.IDAgent, p.IDAgent AS IDAgentPR, p.NumeroSerie, p.OrderPR, p.DataNascimento,
    p.DataCalibracao, p.TipoTeste, t.Description AS StatusTeste, p.VersaoHardware,
    p.VersaoFirmware, p.TipoEquipamento, e.Description AS Equipamento, p.TipoProduto,
    d.Description AS Produto, u.`Full Name` AS NomeUsuario, u.Login AS Usuario, p.Active,
    p.pr_burning_time, p.pr_button1, p.pr_button2, p.pr_button3, p.pr_button4, p.pr_relay1_na,
    p.pr_relay2_na, p.pr_relay3_na, p.pr_relay4_na, p.pr_relay1_nf, p.pr_relay2_nf, p.pr_relay3_nf,
    p.pr_relay4_nf, p.pr_current_00ma, p.pr_current_04ma, p.pr_current_10ma, p.pr_current_20ma,
    p.pr_current_adma, p.pr_output_00ma, p.pr_output_04ma, p.pr_output_10ma, p.pr_output_20ma,
    p.pr_output_adma, p.pr_sensor1_test000_calibration, p.pr_sensor2_test000_calibration,
    p.pr_sensor3_test000_calibration, p.pr_sensor4_test000_calibration,
    p.pr_sensor1_test200_calibration, p.pr_sensor2_test200_calibration,
    p.pr_sensor3_test200_calibration, p.pr_sensor4_test200_calibration,
    p.pr_sensor1_value000_calibration, p.pr_sensor2_value000_calibration,
    p.pr_sensor3_value000_calibration, p.pr_sensor4_value000_calibration,
    p.pr_sensor1_value200_calibration, p.pr_sensor2_value200_calibration,
    p.pr_sensor3_value200_calibration, p.pr_sensor4_value200_calibration, p.pr_sensor1_test000,
    p.pr_sensor2_test000, p.pr_sensor3_test000, p.pr_sensor4_test000, p.pr_sensor1_test070,
    p.pr_sensor2_test070, p.pr_sensor3_test070, p.pr_sensor4_test070, p.pr_sensor1_test170,
    p.pr_sensor2_test170, p.pr_sensor3_test170, p.pr_sensor4_test170, p.pr_sensor1_test200,
    p.pr_sensor2_test200, p.pr_sensor3_test200, p.pr_sensor4_test200, p.pr_sensor1_value000,
    p.pr_sensor2_value000, p.pr_sensor3_value000, p.pr_sensor4_value000, p.pr_sensor1_value070,
    p.pr_sensor2_value070, p.pr_sensor3_value070, p.pr_sensor4_value070, p.pr_sensor1_value170,
    p.pr_sensor2_value170, p.pr_sensor3_value170, p.pr_sensor4_value170, p.pr_sensor1_value200,
    p.pr_sensor2_value200, p.pr_sensor3_value200, p.pr_sensor4_value200, p.pr_leds_test,
    p.pr_display0_test, p.pr_display1_test, p.pr_display2_test, p.pr_leds_value,
    p.pr_display0_value, p.pr_display1_value, p.pr_display2_value,
    p.CodigoProduto, p.RelatorioGravado, p.AdjustedValues
FROM production p
LEFT JOIN tests t ON t.IDAgent = p.TipoTeste
LEFT JOIN equipments e ON e.IDAgent = p.TipoEquipamento
LEFT JOIN products d ON d.IDAgent = p.TipoProduto
LEFT JOIN users u ON u.IDAgent = p.IDUsuario;

-- The 20 columns of FormMain's production grid, read by index (2 serial, 3 order, 6 test id,
-- 10 equipment id). Every list procedure returns this layout, since FormMain merges them all
-- into one table.
CREATE VIEW vProductionGrid AS
SELECT p.IDAgent, p.IDAgent AS IDAgentPR, p.NumeroSerie, p.OrderPR, p.DataNascimento,
    p.DataCalibracao, p.TipoTeste, t.Description AS StatusTeste, p.VersaoHardware,
    p.VersaoFirmware, p.TipoEquipamento, e.Description AS Equipamento, p.TipoProduto,
    d.Description AS Produto, p.IDUsuario, u.`Full Name` AS NomeUsuario, p.CodigoProduto,
    p.RelatorioGravado, t.InternalCode AS ResultadoTeste,
    (SELECT COUNT(*) FROM production r JOIN tests rt ON rt.IDAgent = r.TipoTeste
     WHERE r.NumeroSerie = p.NumeroSerie AND rt.InternalCode = 2) AS QtdReprovacoes
FROM production p
LEFT JOIN tests t ON t.IDAgent = p.TipoTeste
LEFT JOIN equipments e ON e.IDAgent = p.TipoEquipamento
LEFT JOIN products d ON d.IDAgent = p.TipoProduto
LEFT JOIN users u ON u.IDAgent = p.IDUsuario;

DELIMITER $$

-- Connection probe (ClassConnection, ClassModule.CompareDates): any column will do.
CREATE PROCEDURE pGetConnection()
BEGIN
    SELECT 1 AS Connected;
END$$

CREATE PROCEDURE pGetConfiguration()
BEGIN
    SELECT * FROM config;
END$$

-- ClassModule.Identification.cs UpdateRecord.
CREATE PROCEDURE pUpdateConfiguration(
    sDirectory VARCHAR(255), iRelatory INT, bShowActive INT, dtUpdateDate DATETIME, iTimeBR INT,
    iUnityBR INT, iTestsBT INT, iReturnBT INT, bAgroupBT INT, iTestsRL INT, iTestsCO INT,
    i00mA INT, i04mA INT, i10mA INT, i20mA INT, iADmA INT, iVar00mA INT, iVar04mA INT,
    iVar10mA INT, iVar20mA INT, iVarADmA INT, iTestsSC INT, iT000_S1 INT, iT000_S2 INT,
    iT000_S3 INT, iT000_S4 INT, iT070_S1 INT, iT070_S2 INT, iT070_S3 INT, iT070_S4 INT,
    iT170_S1 INT, iT170_S2 INT, iT170_S3 INT, iT170_S4 INT, iT200_S1 INT, iT200_S2 INT,
    iT200_S3 INT, iT200_S4 INT, iVarTemp INT, iTemperature1 INT, iTemperature2 INT,
    iTemperature3 INT, iTemperature4 INT, iAdjustedValues INT)
BEGIN
    UPDATE config SET
        `Directory` = sDirectory, `Relatory` = iRelatory, `Show Active` = bShowActive,
        `Update Date` = dtUpdateDate, `Burning Time` = iTimeBR, `Burning Unity` = iUnityBR,
        `LT - Buttons` = iTestsBT, `Return Lever` = iReturnBT, `Agroups Buttons` = bAgroupBT,
        `LT - Relay` = iTestsRL, `LT - Current Output` = iTestsCO, `00mA` = i00mA, `04mA` = i04mA,
        `10mA` = i10mA, `20mA` = i20mA, `ADmA` = iADmA, `00mA Variation` = iVar00mA,
        `04mA Variation` = iVar04mA, `10mA Variation` = iVar10mA, `20mA Variation` = iVar20mA,
        `ADmA Variation` = iVarADmA, `LT - Sensors Calibration` = iTestsSC, `T000_S1` = iT000_S1,
        `T000_S2` = iT000_S2, `T000_S3` = iT000_S3, `T000_S4` = iT000_S4, `T070_S1` = iT070_S1,
        `T070_S2` = iT070_S2, `T070_S3` = iT070_S3, `T070_S4` = iT070_S4, `T170_S1` = iT170_S1,
        `T170_S2` = iT170_S2, `T170_S3` = iT170_S3, `T170_S4` = iT170_S4, `T200_S1` = iT200_S1,
        `T200_S2` = iT200_S2, `T200_S3` = iT200_S3, `T200_S4` = iT200_S4,
        `Temperature Variation` = iVarTemp, `Temperature1` = iTemperature1,
        `Temperature2` = iTemperature2, `Temperature3` = iTemperature3,
        `Temperature4` = iTemperature4, `AdjustedValues` = iAdjustedValues;
END$$

-- ClassLogin.ViewData: one row for an active user with this login and password hash
-- (ClassModule.SHA1), none otherwise.
CREATE PROCEDURE pGetLogin(sLogin VARCHAR(40), sPwd VARCHAR(40))
BEGIN
    SELECT IDAgent, Login, `Full Name`, `Code Privilege Front-End`, `Code Privilege Back-End`
    FROM users WHERE Login = sLogin AND Password = sPwd AND Active = 1;
END$$

CREATE PROCEDURE pUpdateChangePassword(iIDUser INT, sPwd VARCHAR(40))
BEGIN
    UPDATE users SET Password = sPwd WHERE IDAgent = iIDUser;
END$$

CREATE PROCEDURE pInsertSegurityLog(dDateTime DATETIME, iIDUser INT, sStation VARCHAR(100),
    sLogin VARCHAR(40), sAction VARCHAR(100))
BEGIN
    INSERT INTO segurity_log (`Date Time`, IDUser, Station, Login, Action)
    VALUES (dDateTime, iIDUser, sStation, sLogin, sAction);
END$$

CREATE PROCEDURE pGetEquipments()
BEGIN
    SELECT IDAgent, Sigla, NumeroEquipamento, Description FROM equipments ORDER BY IDAgent;
END$$

CREATE PROCEDURE pGetPrivilege()
BEGIN
    SELECT `Code Privilege`, Description FROM privileges ORDER BY `Code Privilege`;
END$$

-- FormMain fills its test combo from these rows: the row index is the InternalCode that
-- pGetProductionOneStatus receives.
CREATE PROCEDURE pGetTests()
BEGIN
    SELECT IDAgent, Description, InternalCode FROM tests ORDER BY InternalCode;
END$$

-- bShowActive 1: active users only; 0: all users.
CREATE PROCEDURE pGetUsers(bShowActive INT)
BEGIN
    SELECT IDAgent, Active, `Full Name`, Login, Password, `Code Privilege Front-End`,
        `Code Privilege Back-End`, Gender, `Register Date`
    FROM users WHERE bShowActive = 0 OR Active = 1 ORDER BY `Full Name`;
END$$

CREATE PROCEDURE pInsertUsers(sFullName VARCHAR(100), cLogin VARCHAR(40), cPassword VARCHAR(40),
    iPrivilege INT, cGender VARCHAR(20), dDateRegistration DATETIME)
BEGIN
    INSERT INTO users (`Full Name`, Login, Password, `Code Privilege Front-End`,
        `Code Privilege Back-End`, Gender, `Register Date`, Active)
    VALUES (sFullName, cLogin, cPassword, iPrivilege, iPrivilege, cGender, dDateRegistration, 1);
END$$

-- An empty cPassword keeps the stored one (ClassUsers.ChangeRecord).
CREATE PROCEDURE pUpdateUsers(iIDAgent INT, sFullName VARCHAR(100), cLogin VARCHAR(40),
    cPassword VARCHAR(40), iPrivilege INT, bActive INT)
BEGIN
    UPDATE users SET `Full Name` = sFullName, Login = cLogin,
        Password = IF(cPassword = '', Password, cPassword),
        `Code Privilege Front-End` = iPrivilege, Active = bActive
    WHERE IDAgent = iIDAgent;
END$$

CREATE PROCEDURE pDeleteForAllTables(iIDAgent INT)
BEGIN
    DELETE FROM users WHERE IDAgent = iIDAgent;
    DELETE FROM production WHERE IDAgent = iIDAgent;
    DELETE FROM tests WHERE IDAgent = iIDAgent;
    DELETE FROM equipments WHERE IDAgent = iIDAgent;
    DELETE FROM products WHERE IDAgent = iIDAgent;
END$$

-- Filter 1: every test run, newest first.
CREATE PROCEDURE pGetProduction()
BEGIN
    SELECT * FROM vProductionGrid ORDER BY IDAgent DESC;
END$$

-- Filter 2: the latest run of each serial number.
CREATE PROCEDURE pGetProductionSlim()
BEGIN
    SELECT * FROM vProductionGrid g
    WHERE g.OrderPR = (SELECT MAX(OrderPR) FROM production WHERE NumeroSerie = g.NumeroSerie)
    ORDER BY IDAgent DESC;
END$$

-- Filter 3: runs with one status; iTestType is the InternalCode (= index in FormMain's combo).
CREATE PROCEDURE pGetProductionOneStatus(iTestType INT)
BEGIN
    SELECT * FROM vProductionGrid WHERE ResultadoTeste = iTestType ORDER BY IDAgent DESC;
END$$

-- Filter 4: the runs of one serial number.
CREATE PROCEDURE pGetProductionSerialNumber(iSerialNumber INT)
BEGIN
    SELECT * FROM vProductionGrid WHERE NumeroSerie = iSerialNumber ORDER BY OrderPR;
END$$

CREATE PROCEDURE pGetSpecificProduct(iSerialNumber INT)
BEGIN
    SELECT * FROM vProductionGrid WHERE NumeroSerie = iSerialNumber ORDER BY OrderPR;
END$$

-- The EP3 and EP4 reads take the record by serial number and order whatever the equipment:
-- FormChannels.SaveAndEasy.cs reads the EP4 form for every unit, and FormMain's report runs the
-- EP4 read last when the grid row and the last detected device differ.
CREATE PROCEDURE pGetProductionEP3(iSerialNumber INT, iOrder INT)
BEGIN
    SELECT * FROM vProduction WHERE NumeroSerie = iSerialNumber AND OrderPR = iOrder;
END$$

CREATE PROCEDURE pGetProductionEP4(iSerialNumber INT, iOrder INT)
BEGIN
    SELECT * FROM vProduction WHERE NumeroSerie = iSerialNumber AND OrderPR = iOrder;
END$$

-- Newest run first: the callers read Rows[0].
CREATE PROCEDURE pGetProductionEP3Last(iSerialNumber INT)
BEGIN
    SELECT * FROM vProduction WHERE NumeroSerie = iSerialNumber ORDER BY OrderPR DESC;
END$$

CREATE PROCEDURE pGetProductionEP4Last(iSerialNumber INT)
BEGIN
    SELECT * FROM vProduction WHERE NumeroSerie = iSerialNumber ORDER BY OrderPR DESC;
END$$

-- The inserts get no order number: each run of a serial number takes the next OrderPR. The
-- values come as SaveInDatabase sends them (NULL, year-0001 dates, zeros); a missing report or
-- adjusted-values flag is stored as 0.
-- ClassProduction.SaveNew, 11 parameters.
CREATE PROCEDURE pInsertProduction(iSerialNumber INT, dCalibrationDate DATETIME,
    dBirthDate DATETIME, dVersionHardware DECIMAL(6,2), dVersionFirmware DECIMAL(6,2),
    iIDTpEquipment INT, iIDTpProduct INT, iIDUser INT, iIDTest INT, sProductCode VARCHAR(100),
    iReportSaved INT)
BEGIN
    INSERT INTO production (OrderPR, NumeroSerie, DataCalibracao, DataNascimento,
        VersaoHardware, VersaoFirmware, TipoEquipamento, TipoProduto, IDUsuario, TipoTeste,
        CodigoProduto, RelatorioGravado)
    SELECT IFNULL(MAX(OrderPR), 0) + 1, iSerialNumber, dCalibrationDate, dBirthDate,
        dVersionHardware, dVersionFirmware, iIDTpEquipment, iIDTpProduct, iIDUser, iIDTest,
        sProductCode, IFNULL(iReportSaved, 0)
    FROM production WHERE NumeroSerie = iSerialNumber;
END$$

-- ClassProduction.SaveNewWithEP3, 67 parameters.
CREATE PROCEDURE pInsertProductionEP3(
    iSerialNumber INT, dCalibrationDate DATETIME, dBirthDate DATETIME,
    dVersionHardware DECIMAL(6,2), dVersionFirmware DECIMAL(6,2), iIDTpEquipment INT,
    iIDTpProduct INT, iIDUser INT, iIDTest INT, iBurningTime INT, iButton1 INT, iButton2 INT,
    iButton3 INT, iButton4 INT, iRelay1NA INT, iRelay2NA INT, iRelay3NA INT, iRelay1NF INT,
    iRelay2NF INT, iRelay3NF INT, iSensor1Test000Calibration INT, iSensor2Test000Calibration INT,
    iSensor3Test000Calibration INT, iSensor1Test200Calibration INT, iSensor2Test200Calibration INT,
    iSensor3Test200Calibration INT, dSensor1Value000Calibration INT,
    dSensor2Value000Calibration INT, dSensor3Value000Calibration INT,
    dSensor1Value200Calibration INT, dSensor2Value200Calibration INT,
    dSensor3Value200Calibration INT, iSensor1Test000 INT, iSensor2Test000 INT, iSensor3Test000 INT,
    iSensor1Test070 INT, iSensor2Test070 INT, iSensor3Test070 INT, iSensor1Test170 INT,
    iSensor2Test170 INT, iSensor3Test170 INT, iSensor1Test200 INT, iSensor2Test200 INT,
    iSensor3Test200 INT, dSensor1Value000 INT, dSensor2Value000 INT, dSensor3Value000 INT,
    dSensor1Value070 INT, dSensor2Value070 INT, dSensor3Value070 INT, dSensor1Value170 INT,
    dSensor2Value170 INT, dSensor3Value170 INT, dSensor1Value200 INT, dSensor2Value200 INT,
    dSensor3Value200 INT, iLEDsTest INT, iDisplay0Test INT, iDisplay1Test INT, iDisplay2Test INT,
    sLEDsValue VARCHAR(100), sDisplay0Value VARCHAR(100), sDisplay1Value VARCHAR(100),
    sDisplay2Value VARCHAR(100), sProductCode VARCHAR(100), iReportSaved INT, iAdjustedValues INT)
BEGIN
    INSERT INTO production (OrderPR,
        NumeroSerie, DataCalibracao, DataNascimento, VersaoHardware, VersaoFirmware,
        TipoEquipamento, TipoProduto, IDUsuario, TipoTeste, pr_burning_time, pr_button1,
        pr_button2, pr_button3, pr_button4, pr_relay1_na, pr_relay2_na, pr_relay3_na, pr_relay1_nf,
        pr_relay2_nf, pr_relay3_nf, pr_sensor1_test000_calibration, pr_sensor2_test000_calibration,
        pr_sensor3_test000_calibration, pr_sensor1_test200_calibration,
        pr_sensor2_test200_calibration, pr_sensor3_test200_calibration,
        pr_sensor1_value000_calibration, pr_sensor2_value000_calibration,
        pr_sensor3_value000_calibration, pr_sensor1_value200_calibration,
        pr_sensor2_value200_calibration, pr_sensor3_value200_calibration, pr_sensor1_test000,
        pr_sensor2_test000, pr_sensor3_test000, pr_sensor1_test070, pr_sensor2_test070,
        pr_sensor3_test070, pr_sensor1_test170, pr_sensor2_test170, pr_sensor3_test170,
        pr_sensor1_test200, pr_sensor2_test200, pr_sensor3_test200, pr_sensor1_value000,
        pr_sensor2_value000, pr_sensor3_value000, pr_sensor1_value070, pr_sensor2_value070,
        pr_sensor3_value070, pr_sensor1_value170, pr_sensor2_value170, pr_sensor3_value170,
        pr_sensor1_value200, pr_sensor2_value200, pr_sensor3_value200, pr_leds_test,
        pr_display0_test, pr_display1_test, pr_display2_test, pr_leds_value, pr_display0_value,
        pr_display1_value, pr_display2_value, CodigoProduto, RelatorioGravado, AdjustedValues)
    SELECT IFNULL(MAX(OrderPR), 0) + 1,
        iSerialNumber, dCalibrationDate, dBirthDate, dVersionHardware, dVersionFirmware,
        iIDTpEquipment, iIDTpProduct, iIDUser, iIDTest, iBurningTime, iButton1, iButton2, iButton3,
        iButton4, iRelay1NA, iRelay2NA, iRelay3NA, iRelay1NF, iRelay2NF, iRelay3NF,
        iSensor1Test000Calibration, iSensor2Test000Calibration, iSensor3Test000Calibration,
        iSensor1Test200Calibration, iSensor2Test200Calibration, iSensor3Test200Calibration,
        dSensor1Value000Calibration, dSensor2Value000Calibration, dSensor3Value000Calibration,
        dSensor1Value200Calibration, dSensor2Value200Calibration, dSensor3Value200Calibration,
        iSensor1Test000, iSensor2Test000, iSensor3Test000, iSensor1Test070, iSensor2Test070,
        iSensor3Test070, iSensor1Test170, iSensor2Test170, iSensor3Test170, iSensor1Test200,
        iSensor2Test200, iSensor3Test200, dSensor1Value000, dSensor2Value000, dSensor3Value000,
        dSensor1Value070, dSensor2Value070, dSensor3Value070, dSensor1Value170, dSensor2Value170,
        dSensor3Value170, dSensor1Value200, dSensor2Value200, dSensor3Value200, iLEDsTest,
        iDisplay0Test, iDisplay1Test, iDisplay2Test, sLEDsValue, sDisplay0Value, sDisplay1Value,
        sDisplay2Value, sProductCode, IFNULL(iReportSaved, 0), IFNULL(iAdjustedValues, 0)
    FROM production WHERE NumeroSerie = iSerialNumber;
END$$

-- ClassProduction.SaveNewWithEP4, 91 parameters.
CREATE PROCEDURE pInsertProductionEP4(
    iSerialNumber INT, dCalibrationDate DATETIME, dBirthDate DATETIME,
    dVersionHardware DECIMAL(6,2), dVersionFirmware DECIMAL(6,2), iIDTpEquipment INT,
    iIDTpProduct INT, iIDUser INT, iIDTest INT, iBurningTime INT, iButton1 INT, iButton2 INT,
    iButton3 INT, iButton4 INT, iRelay1NA INT, iRelay2NA INT, iRelay3NA INT, iRelay4NA INT,
    iRelay1NF INT, iRelay2NF INT, iRelay3NF INT, iRelay4NF INT, iCurrent00mA INT, iCurrent04mA INT,
    iCurrent10mA INT, iCurrent20mA INT, iCurrentADmA INT, dOutput00mA INT, dOutput04mA INT,
    dOutput10mA INT, dOutput20mA INT, dOutputADmA INT, iSensor1Test000Calibration INT,
    iSensor2Test000Calibration INT, iSensor3Test000Calibration INT, iSensor4Test000Calibration INT,
    iSensor1Test200Calibration INT, iSensor2Test200Calibration INT, iSensor3Test200Calibration INT,
    iSensor4Test200Calibration INT, dSensor1Value000Calibration INT,
    dSensor2Value000Calibration INT, dSensor3Value000Calibration INT,
    dSensor4Value000Calibration INT, dSensor1Value200Calibration INT,
    dSensor2Value200Calibration INT, dSensor3Value200Calibration INT,
    dSensor4Value200Calibration INT, iSensor1Test000 INT, iSensor2Test000 INT, iSensor3Test000 INT,
    iSensor4Test000 INT, iSensor1Test070 INT, iSensor2Test070 INT, iSensor3Test070 INT,
    iSensor4Test070 INT, iSensor1Test170 INT, iSensor2Test170 INT, iSensor3Test170 INT,
    iSensor4Test170 INT, iSensor1Test200 INT, iSensor2Test200 INT, iSensor3Test200 INT,
    iSensor4Test200 INT, dSensor1Value000 INT, dSensor2Value000 INT, dSensor3Value000 INT,
    dSensor4Value000 INT, dSensor1Value070 INT, dSensor2Value070 INT, dSensor3Value070 INT,
    dSensor4Value070 INT, dSensor1Value170 INT, dSensor2Value170 INT, dSensor3Value170 INT,
    dSensor4Value170 INT, dSensor1Value200 INT, dSensor2Value200 INT, dSensor3Value200 INT,
    dSensor4Value200 INT, iLEDsTest INT, iDisplay0Test INT, iDisplay1Test INT, iDisplay2Test INT,
    sLEDsValue VARCHAR(100), sDisplay0Value VARCHAR(100), sDisplay1Value VARCHAR(100),
    sDisplay2Value VARCHAR(100), sProductCode VARCHAR(100), iReportSaved INT, iAdjustedValues INT)
BEGIN
    INSERT INTO production (OrderPR,
        NumeroSerie, DataCalibracao, DataNascimento, VersaoHardware, VersaoFirmware,
        TipoEquipamento, TipoProduto, IDUsuario, TipoTeste, pr_burning_time, pr_button1,
        pr_button2, pr_button3, pr_button4, pr_relay1_na, pr_relay2_na, pr_relay3_na, pr_relay4_na,
        pr_relay1_nf, pr_relay2_nf, pr_relay3_nf, pr_relay4_nf, pr_current_00ma, pr_current_04ma,
        pr_current_10ma, pr_current_20ma, pr_current_adma, pr_output_00ma, pr_output_04ma,
        pr_output_10ma, pr_output_20ma, pr_output_adma, pr_sensor1_test000_calibration,
        pr_sensor2_test000_calibration, pr_sensor3_test000_calibration,
        pr_sensor4_test000_calibration, pr_sensor1_test200_calibration,
        pr_sensor2_test200_calibration, pr_sensor3_test200_calibration,
        pr_sensor4_test200_calibration, pr_sensor1_value000_calibration,
        pr_sensor2_value000_calibration, pr_sensor3_value000_calibration,
        pr_sensor4_value000_calibration, pr_sensor1_value200_calibration,
        pr_sensor2_value200_calibration, pr_sensor3_value200_calibration,
        pr_sensor4_value200_calibration, pr_sensor1_test000, pr_sensor2_test000,
        pr_sensor3_test000, pr_sensor4_test000, pr_sensor1_test070, pr_sensor2_test070,
        pr_sensor3_test070, pr_sensor4_test070, pr_sensor1_test170, pr_sensor2_test170,
        pr_sensor3_test170, pr_sensor4_test170, pr_sensor1_test200, pr_sensor2_test200,
        pr_sensor3_test200, pr_sensor4_test200, pr_sensor1_value000, pr_sensor2_value000,
        pr_sensor3_value000, pr_sensor4_value000, pr_sensor1_value070, pr_sensor2_value070,
        pr_sensor3_value070, pr_sensor4_value070, pr_sensor1_value170, pr_sensor2_value170,
        pr_sensor3_value170, pr_sensor4_value170, pr_sensor1_value200, pr_sensor2_value200,
        pr_sensor3_value200, pr_sensor4_value200, pr_leds_test, pr_display0_test, pr_display1_test,
        pr_display2_test, pr_leds_value, pr_display0_value, pr_display1_value, pr_display2_value,
        CodigoProduto, RelatorioGravado, AdjustedValues)
    SELECT IFNULL(MAX(OrderPR), 0) + 1,
        iSerialNumber, dCalibrationDate, dBirthDate, dVersionHardware, dVersionFirmware,
        iIDTpEquipment, iIDTpProduct, iIDUser, iIDTest, iBurningTime, iButton1, iButton2, iButton3,
        iButton4, iRelay1NA, iRelay2NA, iRelay3NA, iRelay4NA, iRelay1NF, iRelay2NF, iRelay3NF,
        iRelay4NF, iCurrent00mA, iCurrent04mA, iCurrent10mA, iCurrent20mA, iCurrentADmA,
        dOutput00mA, dOutput04mA, dOutput10mA, dOutput20mA, dOutputADmA,
        iSensor1Test000Calibration, iSensor2Test000Calibration, iSensor3Test000Calibration,
        iSensor4Test000Calibration, iSensor1Test200Calibration, iSensor2Test200Calibration,
        iSensor3Test200Calibration, iSensor4Test200Calibration, dSensor1Value000Calibration,
        dSensor2Value000Calibration, dSensor3Value000Calibration, dSensor4Value000Calibration,
        dSensor1Value200Calibration, dSensor2Value200Calibration, dSensor3Value200Calibration,
        dSensor4Value200Calibration, iSensor1Test000, iSensor2Test000, iSensor3Test000,
        iSensor4Test000, iSensor1Test070, iSensor2Test070, iSensor3Test070, iSensor4Test070,
        iSensor1Test170, iSensor2Test170, iSensor3Test170, iSensor4Test170, iSensor1Test200,
        iSensor2Test200, iSensor3Test200, iSensor4Test200, dSensor1Value000, dSensor2Value000,
        dSensor3Value000, dSensor4Value000, dSensor1Value070, dSensor2Value070, dSensor3Value070,
        dSensor4Value070, dSensor1Value170, dSensor2Value170, dSensor3Value170, dSensor4Value170,
        dSensor1Value200, dSensor2Value200, dSensor3Value200, dSensor4Value200, iLEDsTest,
        iDisplay0Test, iDisplay1Test, iDisplay2Test, sLEDsValue, sDisplay0Value, sDisplay1Value,
        sDisplay2Value, sProductCode, IFNULL(iReportSaved, 0), IFNULL(iAdjustedValues, 0)
    FROM production WHERE NumeroSerie = iSerialNumber;
END$$

CREATE PROCEDURE pUpdateReportSaved(iSerialNumber INT, iOrder INT, iValue INT)
BEGIN
    UPDATE production SET RelatorioGravado = iValue
    WHERE NumeroSerie = iSerialNumber AND OrderPR = iOrder;
END$$

DELIMITER ;
