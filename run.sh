#!/bin/bash
# The project's commands (see README.md): ./run.sh test | start | example
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
run=/tmp/sqlflashcards
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1 PGPASSWORD=sqlflashcards PGOPTIONS="-c client_min_messages=warning"

setup() {
    packages="mono-complete mono-fastcgi-server4 nginx-light postgresql"
    if ! dpkg -s $packages >/dev/null 2>&1; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -yq $packages
    fi
    # Ask the server itself: a machine may keep the pid and socket lock files of a server that is gone,
    # and another process may since have taken that pid.
    ready=0
    pg_isready -q || ready=$?
    if [ $ready = 2 ]; then
        rm -f /var/run/postgresql/.s.PGSQL.5432.lock
        pg_ctlcluster 15 main start
    fi
    for i in $(seq 60); do pg_isready -q && break; sleep 1; done
    runuser -u postgres -- psql -q <<'SQL'
SELECT 'CREATE ROLE sqlflashcards LOGIN PASSWORD ''sqlflashcards''' WHERE NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'sqlflashcards')\gexec
SELECT 'CREATE DATABASE ' || d || ' OWNER sqlflashcards' FROM unnest(ARRAY['sqlflashcards', 'sqlflashcardsmodels']) d WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = d)\gexec
SQL
    psql -q -h localhost -U sqlflashcards -d sqlflashcards -f 001_sqlflashcards/schema.sql
    psql -q -h localhost -U sqlflashcards -d sqlflashcardsmodels -f 002_sqlflashcardsModels/schema.sql
    dotnet build -v q -nologo sqlflashcards.slnx
}

serve() {
    mkdir -p $run
    cat > $run/nginx.conf <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:8080;
        root $root/001_sqlflashcards/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:9123;
        }
    }
}
CONF
    fastcgi-mono-server4 /socket=tcp:127.0.0.1:9123 /applications=/:$root/001_sqlflashcards/src/ >$run/fastcgi.log 2>&1 &
    nginx -p $run -c $run/nginx.conf &
    trap 'kill $(jobs -p) 2>/dev/null' EXIT
    for i in $(seq 120); do
        curl -so /dev/null http://127.0.0.1:8080/Home/List && return
        sleep 1
    done
    echo "the web app did not answer; see $run" >&2
    exit 1
}

case "${1:-}" in
    test)
        setup
        serve
        dotnet test --no-build sqlflashcards.slnx
        ;;
    start)
        setup
        serve
        echo "Serving http://127.0.0.1:8080/ (Ctrl+C stops)"
        wait
        ;;
    example)
        setup
        mono 002_sqlflashcardsModels/example/bin/Debug/net48/Example.exe
        ;;
    *)
        echo "usage: $0 test|start|example" >&2
        exit 2
        ;;
esac
