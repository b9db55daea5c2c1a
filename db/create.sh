#!/bin/bash
# (Re)creates the ZalveVel database on the local PostgreSQL and loads db/postgresql/*.sql in order.
# Usage: db/create.sh [database]   (default: $PGDATABASE, else zalvevel)
# The client's login role (ZALVEVEL_USER / ZALVEVEL_PASSWORD, default zalvevel / zalvevel) is
# created or given that password, owns the database, and is the user to put in the site file.
# Runs psql as the postgres OS user over the local socket.
set -euo pipefail

DB="${1:-${PGDATABASE:-zalvevel}}"
APP_USER="${ZALVEVEL_USER:-zalvevel}"
APP_PASSWORD="${ZALVEVEL_PASSWORD:-zalvevel}"
SQL_DIR="$(cd "$(dirname "$0")" && pwd)/postgresql"

# psql as the postgres OS user; the SQL comes on stdin, so the files need not be readable by it.
pg() {
    local cmd=(psql -X -q -v ON_ERROR_STOP=1 "$@")
    if [ "$(id -un)" = postgres ]; then
        "${cmd[@]}"
    elif [ "$(id -u)" -eq 0 ]; then
        su postgres -s /bin/bash -c "$(printf '%q ' "${cmd[@]}")"
    else
        sudo -u postgres "${cmd[@]}"
    fi
}

pg -d postgres -v db="$DB" -v usr="$APP_USER" -v pwd="$APP_PASSWORD" <<'SQL'
SET client_min_messages = warning;
SELECT format('CREATE ROLE %I LOGIN', :'usr')
 WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'usr') \gexec
ALTER ROLE :"usr" LOGIN PASSWORD :'pwd';
DROP DATABASE IF EXISTS :"db" WITH (FORCE);
CREATE DATABASE :"db" OWNER :"usr" ENCODING 'UTF8' TEMPLATE template0;
SQL

# The objects belong to the client's role.
for f in "$SQL_DIR"/*.sql; do
    echo "loading $(basename "$f")"
    { echo "SET ROLE \"$APP_USER\";"; cat "$f"; } | pg -d "$DB" -1 -f -
done
echo "database $DB ready (login role $APP_USER)"
