#!/bin/bash
# Sets up the stand-ins for the OCS server (MariaDB, database SLOJLIB, from ocs.sql) and the hospital
# database (PostgreSQL, database mcc, from mcc.sql) on Debian 12. Run as root, from anywhere, as often as
# needed: it installs what is missing, starts both servers, and reloads the sample data every run.
set -e
cd "$(dirname "$(readlink -f "$0")")"

missing=""
for p in mono-complete xvfb fonts-nanum mariadb-server postgresql unixodbc odbc-mariadb odbc-postgresql; do
  dpkg -s "$p" 2>/dev/null | grep -q '^Status: install ok installed' || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

# The program connects with Driver={MariaDB Unicode} and Driver={PostgreSQL Unicode}.
odbcinst -q -d -n "MariaDB Unicode" >/dev/null 2>&1 ||
  printf '[MariaDB Unicode]\nDriver=libmaodbc.so\nDescription=MariaDB Connector/ODBC(Unicode)\n' | odbcinst -i -d -r
odbcinst -q -d -n "PostgreSQL Unicode" >/dev/null 2>&1 ||
  printf '[PostgreSQL Unicode]\nDriver=psqlodbcw.so\nDescription=PostgreSQL ODBC driver (Unicode version)\n' | odbcinst -i -d -r

mariadb-admin ping >/dev/null 2>&1 || service mariadb start
read -r pgver pgname _ pgstatus _ < <(pg_lsclusters -h | head -n 1) || true
[ "$pgstatus" = online ] || pg_ctlcluster "$pgver" "$pgname" start

# OCS stand-in: user ocs/ocs with every right on SLOJLIB (EXECUTE included, for CALL), then the data.
mariadb -e "CREATE USER IF NOT EXISTS 'ocs'@'localhost' IDENTIFIED BY 'ocs';
            ALTER USER 'ocs'@'localhost' IDENTIFIED BY 'ocs';
            GRANT ALL PRIVILEGES ON SLOJLIB.* TO 'ocs'@'localhost';"
mariadb --default-character-set=utf8mb4 < ocs.sql

# Hospital database: role mcc/mcc owning database mcc, then the table loaded as mcc over TCP.
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -d postgres <<'SQL'
SELECT 'CREATE ROLE mcc' WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = 'mcc')\gexec
ALTER ROLE mcc LOGIN PASSWORD 'mcc';
SELECT 'CREATE DATABASE mcc OWNER mcc ENCODING ''UTF8'' TEMPLATE template0'
 WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = 'mcc')\gexec
SQL
PGPASSWORD=mcc psql -q -v ON_ERROR_STOP=1 -h localhost -U mcc -d mcc -f mcc.sql
echo "stand-ins ready: MariaDB SLOJLIB (ocs/ocs), PostgreSQL mcc (mcc/mcc)"
