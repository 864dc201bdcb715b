#!/usr/bin/env bash
# Builds everything and runs all tests: starts MariaDB on 127.0.0.1:3306 (root password as the
# program uses it, no anonymous accounts, with the Sicasmaster schema) and Xvfb, then runs the
# xunit console runner under Mono and prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
top=$(pwd)
export MONO_IOMAP=all
run=$(mktemp -d)

dotnet build PipeData.slnx -nologo -v q || exit 1

# MariaDB, fresh each run, in a scratch folder
mkdir -p "$run/db"
mariadb-install-db --no-defaults --datadir="$run/db" --user=root --auth-root-authentication-method=normal >"$run/install.log" 2>&1 || { cat "$run/install.log"; exit 1; }
/usr/sbin/mariadbd --no-defaults --datadir="$run/db" --user=root --bind-address=127.0.0.1 --port=3306 \
  --socket="$run/mysqld.sock" --pid-file="$run/mysqld.pid" --skip-log-bin --old-mode=NO_NULL_COLLATION_IDS --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$run/mysqld.log" 2>&1 &
for i in $(seq 1 60); do mariadb --no-defaults -uroot --socket="$run/mysqld.sock" -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
mariadb --no-defaults -uroot --socket="$run/mysqld.sock" <<SQL || exit 1
ALTER USER root@localhost IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
CREATE USER IF NOT EXISTS root@'127.0.0.1' IDENTIFIED BY 'DB_PASSWORD_PLACEHOLDER';
GRANT ALL ON *.* TO root@'127.0.0.1' WITH GRANT OPTION;
DELETE FROM mysql.global_priv WHERE User='';
FLUSH PRIVILEGES;
SOURCE $top/001_AutoUpdate/Sicasmaster.sql;
SQL

# a printer for the print screens: CUPS with a cups-pdf queue as the default destination
pgrep -x cupsd >/dev/null || /usr/sbin/cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
lpadmin -d PDF

# X display for the forms
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  xvfb=$!
  export DISPLAY=:97
  sleep 2
fi

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
mono "$runner" tests/bin/PipeData.Tests.dll -noshadow -parallel none ${TEST_FILTER:-} 2>&1 | tee "$run/xunit.log"
rc=${PIPESTATUS[0]}

[ -n "${xvfb:-}" ] && kill "$xvfb" 2>/dev/null
kill "$(cat "$run/mysqld.pid")" 2>/dev/null

total=$(grep -oE "Total: [0-9]+" "$run/xunit.log" | tail -1 | grep -oE "[0-9]+")
failed=$(grep -oE "Failed: [0-9]+" "$run/xunit.log" | tail -1 | grep -oE "[0-9]+")
errors=$(grep -oE "Errors: [0-9]+" "$run/xunit.log" | tail -1 | grep -oE "[0-9]+")
skipped=$(grep -oE "Skipped: [0-9]+" "$run/xunit.log" | tail -1 | grep -oE "[0-9]+")
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
echo "$(( total - failed - skipped )) passed, $failed failed"
[ "$total" -gt 0 ] && [ "$rc" -eq 0 ]
