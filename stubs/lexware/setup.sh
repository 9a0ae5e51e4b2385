#!/usr/bin/env bash
# Stand-in for Lexware's database server and installation (see README): starts PostgreSQL 15,
# creates the roles and the databases (global "LXGlobal", company "F1"), loads schema and seed,
# writes Lexware's registry keys (Mono's registry) and creates the picture folder.
# Run again to reset the databases to the seed. Needs root (apt packages postgresql, mono-complete).
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
LX_DATA=${LX_DATA:-/var/tmp/lexware/daten}
LX_CLIENT=${LX_CLIENT:-/var/tmp/lexware/client}

if ! pg_lsclusters -h | grep -q '^15 *main .*online'; then
    pg_ctlcluster 15 main start
fi
psql() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q "$@"; }

# Lexware's login password of the database (user Supervisor) and one user of its own
psql -d postgres <<'SQL'
DO $$
BEGIN
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'Supervisor') THEN
        CREATE ROLE "Supervisor" LOGIN PASSWORD 'lexware';
    END IF;
    IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'Buchhalter') THEN
        CREATE ROLE "Buchhalter" LOGIN PASSWORD 'geheim';
    END IF;
END $$;
DROP DATABASE IF EXISTS "LXGlobal" WITH (FORCE);
DROP DATABASE IF EXISTS "F1" WITH (FORCE);
CREATE DATABASE "LXGlobal" OWNER "Supervisor";
CREATE DATABASE "F1" OWNER "Supervisor";
SQL
for db in LXGlobal F1; do
    sql=$here/company.sql
    [ "$db" = LXGlobal ] && sql=$here/global.sql
    psql -d "$db" -c 'SET ROLE "Supervisor"' -f "$sql" \
        -c 'GRANT ALL ON ALL TABLES IN SCHEMA public TO "Buchhalter"' \
        -c 'GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO "Buchhalter"'
done

mkdir -p "$LX_DATA/faktura pro/Bilder/F1" "$LX_CLIENT"
csharp -e "var k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Lexware\\Lexware\"); k.SetValue(\"ClientPath\", \"$LX_CLIENT\"); k.SetValue(\"DataPath\", \"$LX_DATA\"); k.Close();" >/dev/null
