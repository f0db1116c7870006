#!/usr/bin/env bash
# TELVENEX: build, start, stop and test the three web apps.
#   bash run.sh build   dotnet build TELVENEX.sln (each app's dlls land in <webroot>/bin/)
#   bash run.sh start   MariaDB + database telvenex (TELVENEX.Service/sql, then stubs/*/sql), one fastcgi-mono-server4 per app, nginx; prints the URLs
#   bash run.sh stop    stops what start started (MariaDB only when run.sh started it)
#   bash run.sh test [xunit args]   build, start, run tests/bin/TELVENEX.Tests.dll, stop what it started
# Overrides: TELVENEX_RUN (run dir, default /tmp/telvenex-run), TELVENEX_APPS ("webroot:port ..."),
#            TELVENEX_SLN, TELVENEX_SQL (schema folder), TELVENEX_WAIT (seconds), XUNIT_CONSOLE,
#            TELVENEX_FRESH_DB=1 (drop and reload the database at start).
set -u
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
RUN=${TELVENEX_RUN:-/tmp/telvenex-run}
APPS=${TELVENEX_APPS:-"001_TELVENEX:8081 002_TELVENEXMDWeb:8082 003_TELVENEXReportWeb:8083"}
SLN=${TELVENEX_SLN:-$ROOT/TELVENEX.sln}
SQL_DIR=${TELVENEX_SQL:-$ROOT/TELVENEX.Service/sql}
DB=telvenex
export MONO_IOMAP=all DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
STARTED=()   # what this invocation started: db, fcgi-<port>, nginx

say() { echo "run.sh: $*"; }
die() { echo "run.sh: $*" >&2; exit 1; }
# alive PIDFILE WORD: the pid in the file runs and its command line holds WORD (guards against reused pids)
alive() { local p; p=$(cat "$1" 2>/dev/null) && [ -n "$p" ] && grep -qa -- "$2" "/proc/$p/cmdline" 2>/dev/null; }
busy() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }   # something listens on the port
webroot() { case $1 in /*) echo "${1%/}" ;; *) echo "$ROOT/${1%/}" ;; esac; }
stop_pid() { # PIDFILE WORD: TERM, wait up to 15 s, then KILL
  if alive "$1" "$2"; then
    local p i; p=$(cat "$1"); kill "$p" 2>/dev/null
    for i in $(seq 30); do alive "$1" "$2" || break; sleep 0.5; done   # (a zombie counts as gone)
    kill -9 "$p" 2>/dev/null
  fi
  rm -f "$1"
}

# ---- MariaDB: the server, the database (schema loaded when it is created) and the app user
db_up() { mariadb-admin -uroot ping >/dev/null 2>&1; }   # 0 whenever the server answers
start_db() {
  if ! db_up; then
    [ "$(id -u)" = 0 ] || die "MariaDB is not running; start it or run as root"
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    if [ ! -d /var/lib/mysql/mysql ]; then
      mariadb-install-db --user=mysql --datadir=/var/lib/mysql >"$RUN/mariadb-install.log" 2>&1 ||
        die "mariadb-install-db failed, see $RUN/mariadb-install.log"
    fi
    (exec setsid mysqld_safe --user=mysql </dev/null >"$RUN/mariadb.log" 2>&1) &
    echo $! >"$RUN/mariadb.pid"; STARTED+=(db)   # the pid file marks "run.sh started MariaDB"
    local i; for i in $(seq 60); do db_up && break; sleep 1; done
    db_up || die "MariaDB did not start, see $RUN/mariadb.log and /var/log/mysql"
  fi
  local sql=(mariadb -uroot --default-character-set=utf8mb4)
  # TELVENEX_FRESH_DB=1 (CI): the database is made anew, so the schema is the tree's own
  [ -n "${TELVENEX_FRESH_DB:-}" ] && "${sql[@]}" -e "DROP DATABASE IF EXISTS $DB"
  if [ -z "$("${sql[@]}" -N -e "SHOW DATABASES LIKE '$DB'")" ]; then
    say "creating database $DB"
    "${sql[@]}" -e "CREATE DATABASE $DB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci" || die "cannot create database $DB"
    local f
    while IFS= read -r f; do   # every sql/*.sql, in name order
      [ -n "$f" ] || continue
      say "  loading ${f#"$ROOT"/}"
      "${sql[@]}" "$DB" <"$f" || { "${sql[@]}" -e "DROP DATABASE $DB"; die "loading $f failed (database dropped)"; }
    done < <(shopt -s nullglob; printf '%s\n' "$SQL_DIR"/*.sql | LC_ALL=C sort; printf '%s\n' "$ROOT"/stubs/*/sql/*.sql | LC_ALL=C sort)
  fi
  "${sql[@]}" -e "CREATE USER IF NOT EXISTS '$DB'@'127.0.0.1' IDENTIFIED BY '$DB';
    CREATE USER IF NOT EXISTS '$DB'@'localhost' IDENTIFIED BY '$DB';
    GRANT ALL PRIVILEGES ON $DB.* TO '$DB'@'127.0.0.1', '$DB'@'localhost';" || die "cannot create user $DB"
}

# ---- one fastcgi-mono-server4 per app, on tcp 127.0.0.1:<port + 1000>, working dir = web root
start_app() { # WEBROOT PORT
  alive "$RUN/fcgi-$2.pid" fastcgi && return 0
  [ -f "$1/Web.config" ] || die "$1/Web.config missing"
  [ -d "$1/bin" ] || die "$1/bin missing: run 'bash run.sh build' first"
  local p; for p in "$2" $(($2 + 1000)); do busy "$p" && die "port $p is taken by a process this run dir ($RUN) did not start"; done
  (cd "$1" && exec setsid fastcgi-mono-server4 /applications=/:"$1"/ /socket=tcp:127.0.0.1:$(($2 + 1000)) \
    /logfile="$RUN/fcgi-$2.log" /loglevels=Standard </dev/null >"$RUN/fcgi-$2.out" 2>&1) &
  echo $! >"$RUN/fcgi-$2.pid"; STARTED+=("fcgi-$2")
}

# ---- nginx with its own config (deploy/*.conf.in), everything under the run dir
start_nginx() {
  alive "$RUN/nginx.pid" nginx && return 0
  mkdir -p "$RUN/nginx-tmp"; : >"$RUN/nginx-servers.conf"
  local app
  for app in $APPS; do
    sed -e "s|@PORT@|${app##*:}|g; s|@FCGI@|$((${app##*:} + 1000))|g; s|@WEBROOT@|$(webroot "${app%:*}")|g" \
      "$ROOT/deploy/nginx-app.conf.in" >>"$RUN/nginx-servers.conf"
  done
  sed -e "s|@RUN@|$RUN|g; s|@SERVERS@|$RUN/nginx-servers.conf|g" "$ROOT/deploy/nginx.conf.in" >"$RUN/nginx.conf"
  nginx -p "$RUN/" -e "$RUN/nginx-error.log" -c "$RUN/nginx.conf" || die "nginx did not start, see $RUN/nginx-error.log"
  STARTED+=(nginx)
}

http_code() { # PORT: status code of GET / (000 when nothing answers); plain bash, no curl needed
  local line="" code
  { exec 3<>"/dev/tcp/127.0.0.1/$1"; } 2>/dev/null || { echo 000; return; }
  printf 'GET / HTTP/1.0\r\nHost: 127.0.0.1:%s\r\n\r\n' "$1" >&3
  read -r -t 120 line <&3; exec 3<&-
  code=$(echo "$line" | awk '{print $2}'); echo "${code:-000}"
}
wait_apps() { # poll each app (up to TELVENEX_WAIT s each: the first request compiles) and print the URLs
  local deadline app port code
  for app in $APPS; do
    port=${app##*:} deadline=$((SECONDS + ${TELVENEX_WAIT:-180}))
    while :; do
      code=$(http_code "$port")
      case $code in 000 | 502 | 503 | 504) ;; *) break ;; esac
      alive "$RUN/fcgi-$port.pid" fastcgi || die "fastcgi for port $port died, see $RUN/fcgi-$port.{out,log}"
      [ $SECONDS -lt $deadline ] || die "http://127.0.0.1:$port/ gave no answer in time (last: $code), see $RUN/"
      sleep 2
    done
    echo "  http://127.0.0.1:$port/    ($(basename "${app%:*}"), GET / -> HTTP $code)"
  done
}

cmd_build() { (cd "$ROOT" && dotnet build "$SLN" -c Debug -nologo "$@"); }
cmd_start() {
  mkdir -p "$RUN"
  start_db
  local app; for app in $APPS; do start_app "$(webroot "${app%:*}")" "${app##*:}"; done
  start_nginx
  [ ${#STARTED[@]} -eq 0 ] && say "already running" || say "started: ${STARTED[*]} (logs in $RUN)"
  wait_apps
}
stop_db() { # only when run.sh started it
  alive "$RUN/mariadb.pid" mysqld_safe || { rm -f "$RUN/mariadb.pid"; return 0; }
  mariadb-admin -uroot shutdown 2>/dev/null; stop_pid "$RUN/mariadb.pid" mysqld_safe
}
stop_some() { # db | nginx | fcgi-<port> ...
  local x
  for x in "$@"; do case $x in
    nginx) stop_pid "$RUN/nginx.pid" nginx ;;
    fcgi-*) stop_pid "$RUN/$x.pid" fastcgi ;;
    db) stop_db ;;
  esac; done
}
stop_started() { local i; for ((i = ${#STARTED[@]} - 1; i >= 0; i--)); do stop_some "${STARTED[i]}"; done; }
cmd_stop() {
  local f fc=()
  for f in "$RUN"/fcgi-*.pid; do [ -e "$f" ] && fc+=("$(basename "$f" .pid)"); done
  stop_some nginx "${fc[@]}" db; say "stopped"
}
cmd_test() {
  cmd_build --disable-build-servers || exit $?   # no build servers left running after CI
  trap stop_started EXIT; trap 'exit 130' INT TERM
  cmd_start
  local runner=${XUNIT_CONSOLE:-${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe}
  [ -f "$runner" ] || die "xunit runner not found: $runner"
  mono "$runner" "$ROOT/tests/bin/TELVENEX.Tests.dll" "$@" 2>&1 | tee "$RUN/xunit.log"
  local rc=${PIPESTATUS[0]}
  # xunit.console summary: "Total: X, Errors: E, Failed: F, Skipped: S" (last one = grand total)
  grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$RUN/xunit.log" | tail -n 1 |
    awk -F'[:,] *' '{t=$2; e=$4; f=$6; s=$8} END {printf "%d passed, %d failed\n", t-f-s, f+e}'
  exit "$rc"
}

case ${1:-} in
  build) shift; cmd_build "$@" ;;
  start) cmd_start ;;
  stop) cmd_stop ;;
  test) shift; cmd_test "$@" ;;
  *) echo "usage: bash run.sh build|start|stop|test [xunit args]" >&2; exit 2 ;;
esac
