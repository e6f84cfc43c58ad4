#!/bin/bash
# Installs what is missing (Mono, MariaDB from Debian), starts MariaDB, makes the database and its
# user and loads the schema. "setup.sh fresh" drops the database first.
set -e
cd "$(dirname "$0")/.."
missing=""
command -v mono >/dev/null || missing="$missing mono-complete"
[ -x /usr/sbin/mariadbd ] || missing="$missing mariadb-server"
if [ -n "$missing" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
service mariadb status >/dev/null 2>&1 || service mariadb start >/dev/null
if [ "$1" = fresh ]; then mariadb -e "DROP DATABASE IF EXISTS touchbase"; fi
mariadb -e "CREATE DATABASE IF NOT EXISTS touchbase;
  CREATE USER IF NOT EXISTS 'touchbase'@'127.0.0.1' IDENTIFIED BY 'touchbase';
  GRANT ALL ON touchbase.* TO 'touchbase'@'127.0.0.1';"
mariadb touchbase < src/Database/touchbase.sql
