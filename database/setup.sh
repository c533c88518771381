#!/usr/bin/env bash
# Installs (if missing) and starts Debian's Firebird 3 server, sets the account that the code's
# Firebird 2.5 path logs in with (026 SystemSequence: SWD2), and creates the program's database
# from the scripts beside this file (NN_*.sql, in name order): schema, procedures, seed.
# Idempotent: the loaded database is kept while the scripts stay the same; when they change (or
# with --recreate) it is dropped and loaded again.
# Prints the database's address at the end. Run as root.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
DB_USER=SWD2
DB_PASS='<FB25_DB_PASSWORD>'
DB_PATH="${OBVETOR_DB_PATH:-/var/lib/firebird/3.0/data/obvetor.fdb}"
RUN=/var/run/firebird3.0

if ! command -v isql-fb >/dev/null || [ ! -x /usr/sbin/fbguard ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq firebird3.0-server firebird3.0-utils >/dev/null
fi

# SYSDBA's password is the one the package set (Debian keeps it in SYSDBA.password). Where the
# package could not start the server it set none: set one as the package would, through the
# security database while the server is down.
ISC_PASSWORD=""
[ -f /etc/firebird/3.0/SYSDBA.password ] && . /etc/firebird/3.0/SYSDBA.password
if [ -z "$ISC_PASSWORD" ]; then
  if pidof fbguard >/dev/null; then
    start-stop-daemon --stop --quiet --oknodo --retry 10 --exec /usr/sbin/fbguard
    start-stop-daemon --stop --quiet --oknodo --retry 15 --exec /usr/sbin/firebird
  fi
  ISC_PASSWORD=$(cut -c 1-8 /proc/sys/kernel/random/uuid)
  echo "create or alter user sysdba password '$ISC_PASSWORD';" | isql-fb -q -user sysdba /var/lib/firebird/3.0/system/security3.fdb
  chown -R firebird:firebird /var/lib/firebird/3.0
  printf 'ISC_USER=sysdba\nISC_PASSWORD="%s"\n' "$ISC_PASSWORD" > /etc/firebird/3.0/SYSDBA.password
  chmod 0600 /etc/firebird/3.0/SYSDBA.password
fi

# No init system here: start the guardian (it starts and watches the server) as user firebird.
if ! pidof fbguard >/dev/null; then
  mkdir -p "$RUN" && chown firebird:firebird "$RUN" && chmod 0770 "$RUN"
  rm -f "$RUN/firebird.pid"
  start-stop-daemon --start --quiet --chuid firebird --pidfile "$RUN/firebird.pid" \
    --exec /usr/sbin/fbguard -- -daemon -forever -pidfile "$RUN/firebird.pid"
fi
for _ in $(seq 1 30); do
  (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break
  sleep 1
done

# The account may create databases (Firebird 3 lets a server admin do so, with role RDB$ADMIN):
# the tests create their own from these scripts.
users=$(gsec -user sysdba -password "$ISC_PASSWORD" -display "$DB_USER")
if echo "$users" | grep -qi "^$DB_USER "; then
  gsec -user sysdba -password "$ISC_PASSWORD" -modify "$DB_USER" -pw "$DB_PASS" -admin yes
else
  gsec -user sysdba -password "$ISC_PASSWORD" -add "$DB_USER" -pw "$DB_PASS" -admin yes
fi

# The scripts are UTF-8; the database keeps WIN1250, the character set the client uses.
isql() { isql-fb -q -bail -ch UTF8 -user "$DB_USER" -password "$DB_PASS" "$@"; }

# The database is loaded again when the scripts have changed since it was loaded, or on --recreate.
sum=$(cat "$here"/[0-9][0-9]_*.sql | sha1sum | cut -d' ' -f1)
stamp="$DB_PATH.sha1"
if [ -f "$DB_PATH" ] && [ "${1:-}" != "--recreate" ] && [ "$(cat "$stamp" 2>/dev/null)" = "$sum" ] \
   && echo "SELECT COUNT(*) FROM SWD_AUTH_USERS;" | isql "localhost:$DB_PATH" >/dev/null 2>&1; then
  echo "database already loaded"
else
  # Loaded beside the old one, which takes its place: a database still in use by running programs
  # can't be dropped (it is unlinked; they keep it until they end) nor made again under its name.
  rm -f "$DB_PATH.new"
  echo "CREATE DATABASE 'localhost:$DB_PATH.new' PAGE_SIZE 16384 DEFAULT CHARACTER SET WIN1250;" | isql -role 'RDB$ADMIN'
  for f in "$here"/[0-9][0-9]_*.sql; do
    isql "localhost:$DB_PATH.new" -i "$f"
  done
  if [ -f "$DB_PATH" ]; then
    echo "DROP DATABASE;" | isql -role 'RDB$ADMIN' "localhost:$DB_PATH" || rm -f "$DB_PATH"
  fi
  mv "$DB_PATH.new" "$DB_PATH"
  echo "$sum" > "$stamp"
fi
echo "database: localhost:$DB_PATH (user $DB_USER)"
