-- Stand-in for the management center (sign-in, users, organizations): the organizations it serves,
-- which the sample users' 组织 select (/Dict/GetOrganComboxDataSource) lists.
INSERT IGNORE INTO Organ (ORGANID, ORGANNAME, FLGDEL) VALUES
  ('ORG01', '物流部', '0'),
  ('ORG02', '仓储部', '0'),
  ('ORG03', '采购部', '0');
