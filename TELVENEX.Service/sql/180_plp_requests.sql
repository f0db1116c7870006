-- Issue 8 (PLP requests, send plans, returns, ...): what its service functions need beyond 010_plp.sql.
-- The user who deletes a request is a user name like REQUESTUSER (VARCHAR(36)), not 6 characters.
ALTER TABLE RequestMaterial MODIFY COLUMN DELREQUESTUSER VARCHAR(36);
-- Which list a posting difference belongs to: L = SAP (R3) posting, C = finance interface.
ALTER TABLE CWDiffDeal ADD COLUMN IF NOT EXISTS DIFFKIND VARCHAR(1);
