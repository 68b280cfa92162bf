-- Example data (README): one employee, attributes of each type, the Parametro rows the panel reads
INSERT INTO [Funciona] VALUES (1001, '099 123 456', 11300, 'Montevideo', 'Av. 18 de Julio', 'esq. Ejido', 'jperez@correo.uy',
  'jperez@intendencia.uy', 'Centro', '1453', '702', '2901 2345', 'A', NULL);
INSERT INTO [FunAtrib] VALUES (1, 'Apodo', 'AN', 20, 0, '', 'N', 'N', 'F', '', '', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (2, 'Matrícula del vehículo', 'AN', 8, 0, ' (en mayúsculas)', 'S', 'N', 'F', '', '', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (3, 'Donante de órganos', 'CH', 1, 0, '', 'S', 'N', 'F', '', 'N', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (4, 'Fecha de casamiento', 'FE', 10, 0, ' (dd/mm/aaaa)', 'N', 'N', 'F', '', '', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (5, 'Altura en metros', 'NU', 4, 2, '', 'N', 'N', 'F', '', '', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (6, 'Contacto de emergencia', 'AN', 40, 0, ' (obligatorio)', 'N', 'S', 'F', '', '', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (7, 'Grupo sanguíneo', 'AN', 3, 0, ' (elija de la lista)', 'S', 'N', 'F', '', '', 'S', 'S');
INSERT INTO [FunAtrib] VALUES (8, 'Observaciones de RRHH', 'AN', 100, 0, '', 'N', 'N', 'F', '', '', 'N', 'N');
INSERT INTO [FunAtrib] VALUES (9, 'Talle de camisa', 'AN', 4, 0, '', 'S', 'N', 'F', '', 'M', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (10, 'Cantidad de hijos', 'NU', 2, 0, '', 'N', 'N', 'F', '', '0', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (11, 'Vencimiento del carné de salud', 'FE', 10, 0, '', 'N', 'N', 'F', '', '', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (12, 'Usa lentes', 'CH', 1, 0, '', 'S', 'N', 'F', '', 'N', 'N', 'S');
INSERT INTO [FunAtrib] VALUES (13, 'Teléfono de emergencia', 'AN', 20, 0, ' (solo números)', 'N', 'N', 'F', '^[0-9 ]+$', '', 'N', 'S');
INSERT INTO [AtrCod] VALUES (7, 'A+', 'A positivo'), (7, 'A-', 'A negativo'), (7, 'B+', 'B positivo'), (7, 'B-', 'B negativo'),
  (7, 'AB+', 'AB positivo'), (7, 'AB-', 'AB negativo'), (7, 'O+', 'O positivo'), (7, 'O-', 'O negativo');
INSERT INTO [FunAtrVa] VALUES (1001, 0, 1, 'Pepe', NULL, NULL), (1001, 0, 5, '1.75', NULL, 1.75), (1001, 0, 6, 'María 099 000 111', NULL, NULL),
  (1001, 0, 7, 'O+', NULL, NULL), (1001, 0, 8, 'no se muestra', NULL, NULL);
INSERT INTO [Parametro] VALUES ('GENTEAG', 'CAMOBLIG', 1, 0, 'S'), ('GENTEAG', 'CAMOBLIG', 2, 0, 'A'), ('GENTEAG', 'CAMOBLIG', 3, 0, 'A'),
  ('GENTEAG', 'AUTENTRAID', 0, 0, ''), ('ENTRAID', 'nombreArchivoAzure', 0, 0, 'azureadsettings'), ('ENTRAID', 'logsActivos', 0, 0, 'N');
