-- Issue 11 (Report web stock/kanban reports): columns the reports read that the first schema lacks.

-- When and by whom an inner-kanban request was printed (内看板要货信息: PRINTDATE/PRINTTIME/PRINTUSER).
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS PRINTDATE DATETIME NULL;
ALTER TABLE RequestMaterial ADD COLUMN IF NOT EXISTS PRINTUSER VARCHAR(36);
