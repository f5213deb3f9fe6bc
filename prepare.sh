#!/usr/bin/env bash
# Prepares a machine for MT0528: the Debian packages, PostgreSQL started, the role and
# database made, MT0528.sql and the sample rows loaded. Running it again does no harm.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
apt-get update -qq
apt-get install -y -qq mono-devel libmono-system-windows-forms4.0-cil libgdiplus xvfb xauth fonts-ipafont-gothic poppler-utils postgresql >/dev/null
service postgresql start
sql() { runuser -u postgres -- psql -tAc "$1"; }
[ "$(sql "select 1 from pg_roles where rolname = 'mt0528'")" = 1 ] || sql "create role mt0528 login password 'mt0528'"
[ "$(sql "select 1 from pg_database where datname = 'mt0528'")" = 1 ] || sql "create database mt0528 owner mt0528"
PGPASSWORD=mt0528 PGOPTIONS="-c client_min_messages=warning" psql -q -h localhost -U mt0528 -d mt0528 -v ON_ERROR_STOP=1 -f src/MT0528/MT0528/MT0528.sql -f tests/sample.sql
