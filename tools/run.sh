#!/usr/bin/env bash
# tools/run.sh test              starts PostgreSQL if needed, loads the schema, builds and runs the tests
# tools/run.sh start CMD [MAIL]  the same database, then the example host on a fresh copy of example/mailbox
#                                (CMD: udalost, posta, dokumenty, agenda or zpracuj; MAIL: an .eml file name)
set -e
cd "$(dirname "$0")/.."
export MONO_IOMAP=all PGOPTIONS="-c client_min_messages=warning"
read -r ver cluster _ status _ < <(pg_lsclusters -h | head -1)
[ "$status" = online ] || pg_ctlcluster "$ver" "$cluster" start
user=$(id -un)
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='$user'\"" | grep -q 1 || su postgres -c "createuser -s $user"
psql -lqt -d postgres | cut -d'|' -f1 | grep -qw evneliasql || createdb evneliasql
psql -q -v ON_ERROR_STOP=1 -d evneliasql -f stubs/PVConnectorLib/schema.sql
case "$1" in
test)
    timeout 1800 xvfb-run -a dotnet test tests/Tests.csproj ;;
start)
    psql -q -v ON_ERROR_STOP=1 -v user="$user" -d evneliasql -f example/data.sql
    dotnet build example/Example.csproj -o example/bin/out
    rm -rf /tmp/evnelia-mailbox && cp -r example/mailbox /tmp/evnelia-mailbox
    shift
    mono example/bin/out/Example.exe /tmp/evnelia-mailbox/* "$@" ;;
*)
    echo "usage: tools/run.sh test | start CMD [MAIL]"; exit 2 ;;
esac
