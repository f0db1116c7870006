-- PLP web, issue 7: the warehouses given to a user (GetUserCorp, GetLineUserByCorpID).
CREATE TABLE IF NOT EXISTS UserCorp (
  USERNAME VARCHAR(50) NOT NULL,
  CORPID VARCHAR(36) NOT NULL,
  PRIMARY KEY (USERNAME, CORPID)
) DEFAULT CHARSET=utf8mb4;
