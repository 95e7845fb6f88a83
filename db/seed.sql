-- Rows the program needs to start, loaded after procedures.sql.
USE electron_local;

-- "Update Date" is later than the registry default (31/10/2019, ClassModule.existRegistry), so
-- compareDates copies this row into the registry instead of writing the registry back. The
-- values are the registry defaults, scaled as compareDates stores them (variations x 1000,
-- reference temperatures x 10).
INSERT INTO config VALUES ('C:\\Electron', 0, 1, '2020-01-01 00:00:00',
    1, 1, 3, 1, 0, 3, 1,
    0, 150, 450, 900, 0,
    25, 25, 25, 25, 25,
    1,
    5, 5, 5, 5, 652, 652, 652, 652, 1577, 1577, 1577, 1577, 1983, 1983, 1983, 1983,
    10, 0, 65, 158, 200, 1);

-- Front-end levels as FormMain reads them: 1 and 2 may configure, 3 may not, 4 runs as a kiosk.
INSERT INTO privileges VALUES (1, 'Administrador'), (2, 'Supervisor'), (3, 'Operador'),
    (4, 'Quiosque');

-- Password = ClassModule.SHA1("admin"), which drops the leading zero of each byte.
INSERT INTO users VALUES (12, 'Administrador', 'admin', 'D033E22AE348AEB566FC214AEC3585C4DA997',
    1, 1, 'M', '2020-01-01 00:00:00', 1);

-- Ids used by the code: 19 new record (FormChannels.TestsSelectionAndGauging.cs), 20 approved,
-- 21 failed (the grid colours), in the order of their InternalCode.
INSERT INTO tests VALUES (19, 'PRODUÇÃO COMPLETO', 0), (20, 'APROVADO', 1),
    (21, 'VERIFICAÇÃO', 2), (22, 'QUEIMA', 3);

-- NumeroEquipamento is the device type read over Modbus (22 = EP3, 33 = EP4).
INSERT INTO equipments VALUES (13, 'EP3', 22, 'EP3'), (14, 'EP4', 33, 'EP4');

INSERT INTO products VALUES (15, 'EASY');
