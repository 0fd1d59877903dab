#!/usr/bin/env bash
# Installs from Debian's packages what building, running and testing JALRETEC CMS need, skipping what is there.
# The .NET SDK (net48 reference assemblies come from NuGet at build time) is expected on the machine.
set -euo pipefail
need=()
for p in mono-fastcgi-server4 mono-mcs libmono-sqlite4.0-cil libmono-system-management4.0-cil libgdiplus nginx-light sqlite3 fonts-dejavu-core; do
  dpkg-query -W -f='${Status}' "$p" 2>/dev/null | grep -q "install ok installed" || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y "${need[@]}"
fi
