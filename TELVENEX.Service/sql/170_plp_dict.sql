-- PLP web: the warehouses given to a user (GetUserCorp, GetLineUserByCorpID).
CREATE TABLE IF NOT EXISTS UserCorp (
  USERNAME VARCHAR(50) NOT NULL,
  CORPID VARCHAR(36) NOT NULL,
  PRIMARY KEY (USERNAME, CORPID)
) DEFAULT CHARSET=utf8mb4;

-- The organizations the sample users belong to (GetOrganComboxDataSource).
CREATE TABLE IF NOT EXISTS Organ (
  ORGANID VARCHAR(36) NOT NULL PRIMARY KEY,
  ORGANNAME VARCHAR(50),
  FLGDEL VARCHAR(1)
) DEFAULT CHARSET=utf8mb4;
