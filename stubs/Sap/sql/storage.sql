-- SAP R/3 stand-in, storage master data: what TELVENEX posts of its bins, delivery places,
-- workstations and workstation fixtures (SAP_STORAGEPOST, one row per record, last posting kept),
-- and the records SAP holds locked (SAP_STORAGELOCK: a posting of a locked record is refused).
CREATE TABLE IF NOT EXISTS SAP_STORAGEPOST (
  KIND VARCHAR(20) NOT NULL,
  KEYNO VARCHAR(100) NOT NULL,
  DATA TEXT,
  POSTDATE DATETIME NULL,
  PRIMARY KEY (KIND, KEYNO)
) DEFAULT CHARSET=utf8mb4;

CREATE TABLE IF NOT EXISTS SAP_STORAGELOCK (
  KIND VARCHAR(20) NOT NULL,
  KEYNO VARCHAR(100) NOT NULL,
  PRIMARY KEY (KIND, KEYNO)
) DEFAULT CHARSET=utf8mb4;
