-- Database electron_local of the test bench: the local server of ClassModule.Registry.cs
-- IsRemoteConnection(false). db/start.sh loads this file first, then procedures.sql and seed.sql.
-- Whole numbers are INT: ClassModule.CompareDates.cs compareDates unboxes (int), and MySql.Data
-- reads a TINYINT(1) as Boolean.
DROP DATABASE IF EXISTS electron_local;
CREATE DATABASE electron_local CHARACTER SET utf8mb4;
USE electron_local;

-- One id series for every "agent" (user, test, equipment, product, production record), so
-- pDeleteForAllTables can remove an IDAgent from all tables at once. The seed takes ids below 100.
CREATE SEQUENCE sq_agents START WITH 100;

-- One row: the general settings that compareDates keeps in step with the registry. The column
-- names and order are those pGetConfiguration returns.
CREATE TABLE config (
    `Directory` VARCHAR(255) NOT NULL,
    `Relatory` INT NOT NULL,
    `Show Active` INT NOT NULL,
    `Update Date` DATETIME NOT NULL,
    `Burning Time` INT NOT NULL,
    `Burning Unity` INT NOT NULL,
    `LT - Buttons` INT NOT NULL,
    `Return Lever` INT NOT NULL,
    `Agroups Buttons` INT NOT NULL,
    `LT - Relay` INT NOT NULL,
    `LT - Current Output` INT NOT NULL,
    `00mA` INT NOT NULL,
    `04mA` INT NOT NULL,
    `10mA` INT NOT NULL,
    `20mA` INT NOT NULL,
    `ADmA` INT NOT NULL,
    `00mA Variation` INT NOT NULL,
    `04mA Variation` INT NOT NULL,
    `10mA Variation` INT NOT NULL,
    `20mA Variation` INT NOT NULL,
    `ADmA Variation` INT NOT NULL,
    `LT - Sensors Calibration` INT NOT NULL,
    `T000_S1` INT NOT NULL,
    `T000_S2` INT NOT NULL,
    `T000_S3` INT NOT NULL,
    `T000_S4` INT NOT NULL,
    `T070_S1` INT NOT NULL,
    `T070_S2` INT NOT NULL,
    `T070_S3` INT NOT NULL,
    `T070_S4` INT NOT NULL,
    `T170_S1` INT NOT NULL,
    `T170_S2` INT NOT NULL,
    `T170_S3` INT NOT NULL,
    `T170_S4` INT NOT NULL,
    `T200_S1` INT NOT NULL,
    `T200_S2` INT NOT NULL,
    `T200_S3` INT NOT NULL,
    `T200_S4` INT NOT NULL,
    `Temperature Variation` INT NOT NULL,
    `Temperature1` INT NOT NULL,
    `Temperature2` INT NOT NULL,
    `Temperature3` INT NOT NULL,
    `Temperature4` INT NOT NULL,
    `AdjustedValues` INT NOT NULL
);

CREATE TABLE privileges (
    `Code Privilege` INT PRIMARY KEY,
    Description VARCHAR(50) NOT NULL
);

CREATE TABLE users (
    IDAgent INT PRIMARY KEY DEFAULT (NEXT VALUE FOR sq_agents),
    `Full Name` VARCHAR(100) NOT NULL,
    Login VARCHAR(40) NOT NULL,
    Password VARCHAR(40) NOT NULL,
    `Code Privilege Front-End` INT NOT NULL,
    `Code Privilege Back-End` INT NOT NULL,
    Gender VARCHAR(20) NULL,
    `Register Date` DATETIME NULL,
    Active INT NOT NULL DEFAULT 1
);

-- Test statuses; InternalCode 0 not tested, 1 approved, 2 failed, 3 needs burning
-- (FormChannels.SaveAndEasy.cs).
CREATE TABLE tests (
    IDAgent INT PRIMARY KEY DEFAULT (NEXT VALUE FOR sq_agents),
    Description VARCHAR(50) NOT NULL,
    InternalCode INT NOT NULL
);

CREATE TABLE equipments (
    IDAgent INT PRIMARY KEY DEFAULT (NEXT VALUE FOR sq_agents),
    Sigla VARCHAR(10) NOT NULL,
    NumeroEquipamento INT NOT NULL,
    Description VARCHAR(50) NOT NULL
);

CREATE TABLE products (
    IDAgent INT PRIMARY KEY DEFAULT (NEXT VALUE FOR sq_agents),
    Description VARCHAR(50) NOT NULL
);

-- One row per test run of a unit: OrderPR counts the runs of a serial number (1, 2, ...).
-- EP3 runs leave the EP4-only results (relay 4, current output, sensor 4) NULL.
CREATE TABLE production (
    IDAgent INT PRIMARY KEY DEFAULT (NEXT VALUE FOR sq_agents),
    NumeroSerie INT NOT NULL,
    OrderPR INT NOT NULL,
    DataNascimento DATETIME NULL,
    DataCalibracao DATETIME NULL,
    TipoTeste INT NOT NULL,
    VersaoHardware DECIMAL(6,2) NULL,
    VersaoFirmware DECIMAL(6,2) NULL,
    TipoEquipamento INT NULL,
    TipoProduto INT NULL,
    IDUsuario INT NULL,
    pr_burning_time INT NULL,
    pr_button1 INT NULL,
    pr_button2 INT NULL,
    pr_button3 INT NULL,
    pr_button4 INT NULL,
    pr_relay1_na INT NULL,
    pr_relay2_na INT NULL,
    pr_relay3_na INT NULL,
    pr_relay4_na INT NULL,
    pr_relay1_nf INT NULL,
    pr_relay2_nf INT NULL,
    pr_relay3_nf INT NULL,
    pr_relay4_nf INT NULL,
    pr_current_00ma INT NULL,
    pr_current_04ma INT NULL,
    pr_current_10ma INT NULL,
    pr_current_20ma INT NULL,
    pr_current_adma INT NULL,
    pr_output_00ma INT NULL,
    pr_output_04ma INT NULL,
    pr_output_10ma INT NULL,
    pr_output_20ma INT NULL,
    pr_output_adma INT NULL,
    pr_sensor1_test000_calibration INT NULL,
    pr_sensor2_test000_calibration INT NULL,
    pr_sensor3_test000_calibration INT NULL,
    pr_sensor4_test000_calibration INT NULL,
    pr_sensor1_test200_calibration INT NULL,
    pr_sensor2_test200_calibration INT NULL,
    pr_sensor3_test200_calibration INT NULL,
    pr_sensor4_test200_calibration INT NULL,
    pr_sensor1_value000_calibration INT NULL,
    pr_sensor2_value000_calibration INT NULL,
    pr_sensor3_value000_calibration INT NULL,
    pr_sensor4_value000_calibration INT NULL,
    pr_sensor1_value200_calibration INT NULL,
    pr_sensor2_value200_calibration INT NULL,
    pr_sensor3_value200_calibration INT NULL,
    pr_sensor4_value200_calibration INT NULL,
    pr_sensor1_test000 INT NULL,
    pr_sensor2_test000 INT NULL,
    pr_sensor3_test000 INT NULL,
    pr_sensor4_test000 INT NULL,
    pr_sensor1_test070 INT NULL,
    pr_sensor2_test070 INT NULL,
    pr_sensor3_test070 INT NULL,
    pr_sensor4_test070 INT NULL,
    pr_sensor1_test170 INT NULL,
    pr_sensor2_test170 INT NULL,
    pr_sensor3_test170 INT NULL,
    pr_sensor4_test170 INT NULL,
    pr_sensor1_test200 INT NULL,
    pr_sensor2_test200 INT NULL,
    pr_sensor3_test200 INT NULL,
    pr_sensor4_test200 INT NULL,
    pr_sensor1_value000 INT NULL,
    pr_sensor2_value000 INT NULL,
    pr_sensor3_value000 INT NULL,
    pr_sensor4_value000 INT NULL,
    pr_sensor1_value070 INT NULL,
    pr_sensor2_value070 INT NULL,
    pr_sensor3_value070 INT NULL,
    pr_sensor4_value070 INT NULL,
    pr_sensor1_value170 INT NULL,
    pr_sensor2_value170 INT NULL,
    pr_sensor3_value170 INT NULL,
    pr_sensor4_value170 INT NULL,
    pr_sensor1_value200 INT NULL,
    pr_sensor2_value200 INT NULL,
    pr_sensor3_value200 INT NULL,
    pr_sensor4_value200 INT NULL,
    pr_leds_test INT NULL,
    pr_display0_test INT NULL,
    pr_display1_test INT NULL,
    pr_display2_test INT NULL,
    pr_leds_value VARCHAR(100) NULL,
    pr_display0_value VARCHAR(100) NULL,
    pr_display1_value VARCHAR(100) NULL,
    pr_display2_value VARCHAR(100) NULL,
    CodigoProduto VARCHAR(100) NULL,
    RelatorioGravado INT NOT NULL DEFAULT 0,
    AdjustedValues INT NOT NULL DEFAULT 0,
    Active INT NOT NULL DEFAULT 1,
    KEY (NumeroSerie)
);

-- ClassSegurityLog: who entered or left the program, where and when.
CREATE TABLE segurity_log (
    IDLog INT AUTO_INCREMENT PRIMARY KEY,
    `Date Time` DATETIME NOT NULL,
    IDUser INT NOT NULL,
    Station VARCHAR(100) NULL,
    Login VARCHAR(40) NULL,
    Action VARCHAR(100) NULL
);
