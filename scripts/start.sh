#!/bin/bash
# Starts MariaDB and loads the schema, starts the SMS and mail stand-ins (their output goes to
# /tmp/touchbase/sms.log and mail.log), builds and runs the service on the listenUrl setting.
set -e
cd "$(dirname "$0")/.."
bash scripts/setup.sh
mkdir -p /tmp/touchbase/Upload /tmp/touchbase/Documents
python3 stubs/sms_gateway.py 9025 >> /tmp/touchbase/sms.log 2>&1 &
python3 stubs/mail_sink.py 2525 >> /tmp/touchbase/mail.log 2>&1 &
dotnet build src -v q -nologo
exec mono src/bin/Debug/net48/TouchBaseWebAPI.exe
