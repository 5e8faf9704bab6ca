#!/usr/bin/env bash
# Builds IxneTor.slnx, then runs a command beside the two stand-ins of stubs/, which are not part of the
# program: the SQL Server stand-in (stubs/SqlServer) on 127.0.0.1:1433 and the Merkez web service
# stand-in (stubs/Merkez) on 127.0.0.1:8085, the addresses in src/App.config. Their files go to $VERI
# (default: a new temporary folder): IxneTor.db, the local database, and hareketler.txt, the movements
# that reached the Merkez. Both stop when the command ends.
# Usage, from anywhere: bash stubs/standins.sh COMMAND... (paths in COMMAND are from the project's top)
set -eu
cd "$(dirname "$0")/.."
export VERI=${VERI:-$(mktemp -d)}
mkdir -p "$VERI"
dotnet build IxneTor.slnx -nologo -v q
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 1433 "$VERI/IxneTor.db" src/IxneTor.sql &
sql=$!
dotnet stubs/Merkez/bin/Debug/net10.0/Merkez.dll 8085 stubs/Merkez/Merkez.xml "$VERI/hareketler.txt" &
merkez=$!
trap 'kill $sql $merkez 2>/dev/null' EXIT
for port in 1433 8085; do
  for i in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done
done
"$@"
