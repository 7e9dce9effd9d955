-- The hospital's own database (PostgreSQL) with its result table INTERFACE_RESULT: the hospital writes
-- each order (INSUCODE .. ORD_NAME), the laboratory writes the result (EXAM_NO .. STAT 'N', UDAT), the
-- chart takes it (STAT 'Y', CDAT). The sample orders match the sample orders of 24065 and 53203 in ocs.sql.
SET client_encoding = 'UTF8';
SET client_min_messages = warning;
DROP TABLE IF EXISTS INTERFACE_RESULT;
CREATE TABLE INTERFACE_RESULT (
  INSUCODE    varchar(20)   NOT NULL DEFAULT '',  -- institution no (B01HPNO)
  CHART_NO    varchar(20)   NOT NULL DEFAULT '',  -- chart no (B01CHNO)
  RECEPT_NO   varchar(30)   NOT NULL DEFAULT '',  -- visit no (C15FIL1)
  ORD_DATE    varchar(8)    NOT NULL DEFAULT '',  -- order date yyyyMMdd (T13CHDT1)
  ORD_SEQ     varchar(10)   NOT NULL DEFAULT '',  -- order seq (C15FIL3)
  H_ORD_CD    varchar(30)   NOT NULL DEFAULT '',  -- hospital order code (C15FIL6 without "_G")
  SPC_NO      varchar(20)   NOT NULL DEFAULT '',  -- specimen no (C15SBNO)
  PAT_NAME    varchar(50)   NOT NULL DEFAULT '',
  ORD_NAME    varchar(100)  NOT NULL DEFAULT '',
  EXAM_NO     varchar(30)   NOT NULL DEFAULT '',
  EXAM_CD     varchar(30)   NOT NULL DEFAULT '',
  RESULT      varchar(100)  NOT NULL DEFAULT '',
  HL_FLAG     varchar(5)    NOT NULL DEFAULT '',
  REF_VALUE   varchar(200)  NOT NULL DEFAULT '',
  RESULT_TEXT varchar(4000) NOT NULL DEFAULT '',
  REMARK      varchar(4000) NOT NULL DEFAULT '',
  UNIT        varchar(30)   NOT NULL DEFAULT '',
  REPORT_DATE varchar(8)    NOT NULL DEFAULT '',
  REPORT_TIME varchar(6)    NOT NULL DEFAULT '',
  STAT        varchar(1)    NOT NULL DEFAULT '',  -- '' no result, 'N' sent, 'Y' taken by the chart
  UDAT        timestamp     NULL,                 -- sent by the laboratory
  CDAT        timestamp     NULL                  -- taken by the chart
);

INSERT INTO INTERFACE_RESULT (INSUCODE, CHART_NO, RECEPT_NO, ORD_DATE, ORD_SEQ, H_ORD_CD, SPC_NO, PAT_NAME, ORD_NAME) VALUES
  ('11100001', '0000123', 'V001', '20261210', '1', 'H0001', 'S10001', '홍길동', '공복혈당'),
  ('11100001', '0000123', 'V001', '20261210', '2', 'H0002', 'S10001', '홍길동', '일반혈액검사'),
  ('11100001', '0000123', 'V001', '20261210', '3', 'H0003', 'S10001', '홍길동', '갑상선자극호르몬'),
  ('11100001', '0000456', 'V002', '20261210', '1', 'H0001', 'S10002', '김영희', '공복혈당'),
  ('22200002', '0000789', 'V003', '20261210', '1', 'H0001', 'S10003', '이철수', '공복혈당');
