-- Schema of the template project file DB/pipedata.mdb.org (Access type names). The build makes
-- the file from this text with the sqlite3 command (the Access stand-in reads SQLite files).
-- Tables, columns and keys as FrmManageRptNet.GetCreateDBQuery gives them; 보고서정보 also keeps
-- 위도 and 경도, which ReportOutList.CreateLatAndLngCols drops at start-up (its four coordinate
-- columns are here already, so a new file made from the template takes the reports as they are).

CREATE TABLE 사업정보 (
    사업코드 TEXT(20) NOT NULL,
    사업명 TEXT(25),
    발주처 TEXT(25),
    사업시작일 DATETIME,
    사업완료일 DATETIME,
    CONSTRAINT PK_사업정보 PRIMARY KEY (사업코드)
);

CREATE TABLE 보고서정보 (
    사업코드 TEXT(20) NOT NULL,
    보고서번호 TEXT(30) NOT NULL,
    관로번호 TEXT(30),
    도엽번호 TEXT(15),
    조사목적 TEXT(15),
    조사일자 DATETIME,
    조사자 TEXT(20),
    시공자 TEXT(20),
    처리구역 TEXT(25),
    배수구역 TEXT(25),
    배수분구 TEXT(25),
    배수방식 TEXT(10),
    시군구 TEXT(15),
    읍면동리 TEXT(15),
    지번 TEXT(10),
    관종 TEXT(15),
    규격 TEXT(15),
    형태 TEXT(15),
    배수체계 TEXT(15),
    맨홀번호 TEXT(15),
    맨홀형태 TEXT(15),
    맨홀뚜껑 TEXT(15),
    맨홀EL SINGLE,
    맨홀관저고 SINGLE,
    맨홀깊이 SINGLE,
    맨홀인버트 TEXT(15),
    맨홀유향 TEXT(15),
    맨홀번호2 TEXT(15),
    맨홀형태2 TEXT(15),
    맨홀뚜껑2 TEXT(15),
    맨홀EL2 SINGLE,
    맨홀관저고2 SINGLE,
    맨홀깊이2 SINGLE,
    맨홀인버트2 TEXT(15),
    맨홀유향2 TEXT(15),
    연장 SINGLE,
    총주행거리 SINGLE,
    미주행발생지점 SINGLE,
    미주행사유 TEXT(20),
    미주행비고 TEXT(50),
    미주행발생지점2 SINGLE,
    미주행사유2 TEXT(20),
    미주행비고2 TEXT(50),
    비고 TEXT(100),
    CD번호 TEXT(15),
    동영상파일 TEXT(100),
    위도 DOUBLE,
    경도 DOUBLE,
    시작맨홀위도 DOUBLE DEFAULT 0,
    시작맨홀경도 DOUBLE DEFAULT 0,
    끝맨홀위도 DOUBLE DEFAULT 0,
    끝맨홀경도 DOUBLE DEFAULT 0,
    CONSTRAINT PK_보고서정보 PRIMARY KEY (보고서번호),
    CONSTRAINT FK_BIZCODE FOREIGN KEY (사업코드) REFERENCES 사업정보 (사업코드) ON DELETE CASCADE ON UPDATE CASCADE
);

CREATE INDEX IX_BIZCODE ON 보고서정보 (사업코드);

CREATE TABLE 이상정보 (
    보고서번호 TEXT(30) NOT NULL,
    이상번호 TEXT(36) NOT NULL,
    주행방향 TEXT(10),
    거리 SINGLE NOT NULL,
    등급 TEXT(1),
    이상항목 TEXT(20),
    사분면 TEXT(10),
    비고 TEXT(50),
    이상그림 IMAGE,
    이상그림위치 TEXT(10),
    CONSTRAINT PK_이상정보 PRIMARY KEY (이상번호),
    CONSTRAINT FK_REPORTNO FOREIGN KEY (보고서번호) REFERENCES 보고서정보 (보고서번호) ON DELETE CASCADE ON UPDATE CASCADE
);

CREATE INDEX IX_REPORTNO ON 이상정보 (보고서번호);
