-- Report web stock/kanban reports: columns the reports read that the first schema lacks.

-- When and by whom an inner-kanban request was printed (内看板要货信息: PRINTDATE/PRINTTIME/PRINTUSER).
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS PRINTDATE DATETIME NULL;
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS PRINTUSER VARCHAR(36);

-- Supplier and carrier of a kanban request (看板删除/看板基础信息查询/到货及时性: Supplier, LIFNR_MAKE, CARRIER, ChunYun).
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS LIFNR_MAKE VARCHAR(10);
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS CARRIER VARCHAR(20);

-- Stock movements (StoragDynamic, DYNAMICSTATUS = DynamicTypeEnum code: 3 stock-in, 4 stock-out, 8 move): who booked them,
-- the quantity, batch and supplier (入库信息查询/出库查询/移库记录/看板基础信息查询).
ALTER TABLE StoragDynamic ADD COLUMN IF NOT EXISTS CREATEUSER VARCHAR(36);
ALTER TABLE StoragDynamic ADD COLUMN IF NOT EXISTS MATCOUNT INT NOT NULL DEFAULT 0;
ALTER TABLE StoragDynamic ADD COLUMN IF NOT EXISTS BATCH VARCHAR(30);
ALTER TABLE StoragDynamic ADD COLUMN IF NOT EXISTS LIFNR_MAKE VARCHAR(10);
-- The workstation (工位) a movement was booked for (入库信息查询: WORKSTATIONNO).
ALTER TABLE StoragDynamic ADD COLUMN IF NOT EXISTS WORKSTATIONNO VARCHAR(10);

-- 备货及时率: when a request's material was made ready (备货确认), and the time limits per warehouse (MD_BACKUP, minutes;
-- BHTIME request -> ready, SXTIME ready -> line confirm). A warehouse without a row has no limit.
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS BHDATE DATETIME NULL;
CREATE TABLE IF NOT EXISTS MD_BACKUP (
  CORPID VARCHAR(36) NOT NULL PRIMARY KEY,
  BHTIME INT NOT NULL DEFAULT 0,
  SXTIME INT NOT NULL DEFAULT 0
) DEFAULT CHARSET=utf8mb4;

-- Stock per handling unit: its quantity, plant, line, batch and dynamic state (库存报表, 高低储报警).
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS MATCOUNT INT NOT NULL DEFAULT 0;
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS WERKSID VARCHAR(36);
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS WERKSNO VARCHAR(4);
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS LINEID VARCHAR(36);
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS LINENO VARCHAR(4);
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS BATCH VARCHAR(30);
ALTER TABLE Stock ADD COLUMN IF NOT EXISTS DYNAMICSTATUS VARCHAR(1);
