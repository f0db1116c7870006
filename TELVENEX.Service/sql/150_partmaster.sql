-- Part master pages of the MD web: the cart relation keeps the name of its opening side,
-- which its list shows (MotherSonRelationModel.CAROPENNAME).
ALTER TABLE MotherSonRelation ADD COLUMN IF NOT EXISTS CAROPENNAME VARCHAR(20);
