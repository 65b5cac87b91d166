#!/bin/bash
# Installs from Debian what SearchDemo lacks, starts MariaDB, loads the schema and lets root sign in
# over TCP with the password of the connection string in SqlHelper.
set -e
cd "$(dirname "$0")"
packages="mono-devel mono-fastcgi-server4 nginx-light mariadb-server"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update; DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
service mariadb start
mysql < src/App_Data/schema.sql
mysql -e "ALTER USER root@localhost IDENTIFIED VIA mysql_native_password USING PASSWORD('YOUR_PASSWORD') OR unix_socket"
