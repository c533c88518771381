/* Tables of the message and incident registry services (042), called by the communicator and the
   system parameters (026): the units' availability that the message server keeps, and the
   availability count table's configuration (one row per key and position). */

CREATE TABLE "SWD_MSG_AVAILABLE_OU" (
  "OU_ID" BIGINT NOT NULL PRIMARY KEY,
  "F_AVAILABLE" CHAR(1) DEFAULT 'N' NOT NULL,
  "LAST_AVAILABLE" TIMESTAMP
);

CREATE TABLE "SWD_INC_AVAIL_TABLE_CONF" (
  "CONF_KEY" VARCHAR(100) NOT NULL,
  "POS" INTEGER NOT NULL,
  "ID_VALUE" BIGINT NOT NULL,
  PRIMARY KEY ("CONF_KEY", "POS")
);

COMMIT;
