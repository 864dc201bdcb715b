#!/usr/bin/env bash
# Starts the main program (bin/PipeData.exe, built first if missing) with what it needs here:
# - MariaDB on 127.0.0.1:3306 (the update server's Sicasmaster and the member databases), its data
#   kept in ~/.pipedata/db; the first start makes it with the root password the program uses, no
#   anonymous accounts (they would shadow the member accounts for a local connection) and
#   the Sicasmaster schema;
# - the stand-in for the sign-in and billing server (stubs/SignIn) on 127.0.0.1:2010 with the
#   accounts of stubs/SignIn/accounts.txt;
# - the stand-in for the web browser (stubs/Browser) on PATH; the URLs it is asked to open are
#   appended to ~/.pipedata/browser.log; the same for the folder window (stubs/Explorer,
#   ~/.pipedata/explorer.log);
# - CUPS with a cups-pdf printer (PDF) as the printer of the print screens.
# The two servers stay up when the program ends (the updater it may start, and the program the
# updater starts again, need them); the next start uses them. Stop them: kill $(cat ~/.pipedata/*.pid)
set -u
cd "$(dirname "$0")"
top=$(pwd)
data="$HOME/.pipedata"
mkdir -p "$data"
export MONO_IOMAP=all

if [ ! -f bin/PipeData.exe ] || [ ! -f bin/SignIn.exe ]; then
  dotnet build PipeData.slnx -nologo -v q || exit 1
fi

alive() { [ -f "$1" ] && kill -0 "$(cat "$1")" 2>/dev/null; }

# MariaDB
if ! alive "$data/mysqld.pid"; then
  first=
  if [ ! -d "$data/db/mysql" ]; then
    mkdir -p "$data/db"
    mariadb-install-db --no-defaults --datadir="$data/db" --user="$(id -un)" --auth-root-authentication-method=normal \
      >"$data/install.log" 2>&1 || { cat "$data/install.log"; exit 1; }
    first=1
  fi
  setsid /usr/sbin/mariadbd --no-defaults --datadir="$data/db" --user="$(id -un)" --bind-address=127.0.0.1 --port=3306 \
    --socket="$data/mysqld.sock" --pid-file="$data/mysqld.pid" --skip-log-bin --old-mode=NO_NULL_COLLATION_IDS --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >>"$data/mysqld.log" 2>&1 &
  for i in $(seq 1 60); do
    mariadb-admin --no-defaults --socket="$data/mysqld.sock" ping >/dev/null 2>&1 && alive "$data/mysqld.pid" && break
    sleep 1
  done
  alive "$data/mysqld.pid" || { echo "MariaDB did not start, see $data/mysqld.log"; exit 1; }
  if [ -n "$first" ]; then
    mariadb --no-defaults -uroot --socket="$data/mysqld.sock" <<SQL || exit 1
ALTER USER root@localhost IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
CREATE USER IF NOT EXISTS root@'127.0.0.1' IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
GRANT ALL ON *.* TO root@'127.0.0.1' WITH GRANT OPTION;
DELETE FROM mysql.global_priv WHERE User='';
FLUSH PRIVILEGES;
SOURCE $top/001_AutoUpdate/Sicasmaster.sql;
SQL
    # each account's member database, as the sign-up on the real server makes it
    grep -v '^#' stubs/SignIn/accounts.txt | while read -r id pwd rest; do
      [ -n "$id" ] && csharp -r:bin/PipeData.exe -e "print(ElmeLix.GUI.FrmManageRptNet.GetCreateDBQuery(\"$id\", \"$id\", \"$pwd\"));" |
        mariadb --no-defaults -uroot -pDB_PASSWORD_PLACEHOLDER --socket="$data/mysqld.sock"
    done
  fi
fi

# sign-in and billing server stand-in
if ! alive "$data/signin.pid"; then
  setsid mono bin/SignIn.exe 127.0.0.1 2010 stubs/SignIn/accounts.txt >"$data/signin.log" 2>&1 &
  echo $! >"$data/signin.pid"
  for i in $(seq 1 30); do (echo >/dev/tcp/127.0.0.1/2010) 2>/dev/null && break; sleep 0.5; done
  alive "$data/signin.pid" || { echo "the sign-in stand-in did not start, see $data/signin.log"; exit 1; }
fi

# a printer for the print screens: CUPS with a cups-pdf queue as the default destination
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF

# browser and folder window stand-ins
export PATH="$top/stubs/Browser:$top/stubs/Explorer:$PATH"
export BROWSER_LOG="$data/browser.log"
export EXPLORER_LOG="$data/explorer.log"

mono bin/PipeData.exe
