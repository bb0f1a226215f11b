#!/usr/bin/env bash
# Builds getStorageStatus and runs it under Mono as a user does, comparing the line it prints.
cd "$(dirname "$0")/.." || exit 1
dotnet build src/IAStorCli-master/IAStorCli-master/Commands/VB/getStorageStatus/getStorageStatus/getStorageStatus.csproj -o build -nologo -v q || exit 1
passed=0
failed=0

# check EXPECTED "VARIABLE=VALUE ..." ARGUMENT...
check()
{
    local want=$1 vars=$2
    shift 2
    local got
    got=$(env -u IASTOR_STATUS -u IASTOR_VERSION -u IASTOR_BUSY $vars mono build/getStorageStatus.exe "$@" 2>&1)
    if [ "$got" = "$want" ]; then
        passed=$((passed + 1))
    else
        failed=$((failed + 1))
        echo "FAIL: $vars, arguments '$*': expected '$want', got '$got'"
    fi
}

# one case per job
check WARNING "IASTOR_STATUS=warning"
check ERROR "IASTOR_STATUS=ERROR" STATUS
check 12.8.0.1016 "IASTOR_STATUS=NORMAL IASTOR_VERSION=12.8.0.1016" VERSION
check TRUE "IASTOR_STATUS=NORMAL IASTOR_BUSY=true" BUSY
check "NO SERVICE" "" STATUS

# STATUS: each name, and a value outside them
check NORMAL "IASTOR_STATUS=NORMAL" STATUS
check WARNING "IASTOR_STATUS=WARNING" STATUS
check "UNKNOWN STATUS" "IASTOR_STATUS=7" STATUS

# BUSY when the service is idle
check FALSE "IASTOR_STATUS=NORMAL" BUSY

# arguments: any case, unknown ones ignored, the last match wins
check 1.0 "IASTOR_STATUS=NORMAL IASTOR_VERSION=1.0" version
check ERROR "IASTOR_STATUS=ERROR" HELP
check 1.0 "IASTOR_STATUS=NORMAL IASTOR_VERSION=1.0" BUSY VERSION

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
