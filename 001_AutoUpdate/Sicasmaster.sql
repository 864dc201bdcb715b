-- Update server schema: the files AutoUpdate downloads and FrmMain.CheckUpdate counts.
CREATE DATABASE IF NOT EXISTS Sicasmaster DEFAULT CHARACTER SET utf8;
CREATE TABLE IF NOT EXISTS Sicasmaster.updatefile (
  lang INT NOT NULL,
  regdate BIGINT NOT NULL,
  filename VARCHAR(100) NOT NULL,
  folderpath VARCHAR(200) NOT NULL DEFAULT '',
  image LONGBLOB
) ENGINE=InnoDB DEFAULT CHARSET=utf8;
