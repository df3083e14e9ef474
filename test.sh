#!/usr/bin/env bash
# Builds the whole solution and runs every test project under tests/ with the xunit console runner on Mono.
# Ends with a line "N passed, N failed"; exits non-zero when the build or a test fails.
set -u
cd "$(dirname "$0")"
dotnet build MELTETIX.sln -c Release -nologo -v:q || { echo "0 passed, 1 failed"; exit 1; }
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
passed=0; failed=0; status=0
for proj in $(dotnet sln MELTETIX.sln list | tr '\\' / | grep '^tests/.*\.csproj$'); do
    name=$(basename "$proj" .csproj)
    dll=$(ls "$(dirname "$proj")"/bin/Release/net48/"$name".dll 2>/dev/null | head -n 1)
    [ -n "$dll" ] || { echo "no test assembly for $proj"; failed=$((failed + 1)); status=1; continue; }
    # The runner sits beside the test assembly, so the program's files copied there (SqlMap.config, sql/, db/) are its
    # base directory; HOME is a new folder, so the program's data (My Documents) starts empty and stays out of the user's,
    # and so does Mono's file-backed machine registry (MONO_REGISTRY_PATH), which the KFTC registration writes.
    cp -u "$(dirname "$runner")"/xunit.* "$(dirname "$dll")"/
    # Test classes marked [Trait("process", "own")] run a window on a UI thread of their own (as Program.Main runs
    # FormMain); Mono's WinForms keeps one window list for every thread, so they run in a process of their own. Each
    # pass has an Xvfb of its own, as start.sh starts it (xvfb-run -a now and then gave a display that could not be
    # opened). A pass that hangs is stopped after 20 minutes, and counts as failed. Mono did not always end after the
    # summary while such a window thread was busy: a minute after the summary, the pass's processes are stopped and
    # the summary counts.
    for pass in "-notrait process=own" "-trait process=own"; do
        home=$(mktemp -d)
        display=99
        while [ -e "/tmp/.X$display-lock" ]; do display=$((display + 1)); done
        Xvfb ":$display" -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
        xvfb=$!
        for _ in $(seq 50); do [ -e "/tmp/.X11-unix/X$display" ] && break; sleep 0.1; done
        DISPLAY=":$display" HOME="$home" MONO_REGISTRY_PATH="$home/registry" MONO_IOMAP=all setsid timeout -k 10 1200 mono "$(dirname "$dll")/xunit.console.exe" "$dll" -noappdomain -parallel none $pass > "$home/out" 2>&1 &
        pid=$!
        until ! kill -0 $pid 2>/dev/null || grep -qs 'Total: [0-9]' "$home/out"; do sleep 1; done
        for _ in $(seq 60); do kill -0 $pid 2>/dev/null || break; sleep 1; done
        if kill -0 $pid 2>/dev/null; then
            kill -TERM -- -$pid; sleep 2; kill -KILL -- -$pid 2>/dev/null; wait $pid; rc=0
        else
            wait $pid; rc=$?
        fi
        kill $xvfb; wait $xvfb
        out=$(cat "$home/out")
        rm -rf "$home"
        echo "$out"
        line=$(echo "$out" | grep -E 'Total: [0-9]+' | tail -n 1)
        if [ -z "$line" ]; then failed=$((failed + 1)); status=1; continue; fi
        echo "$line" | grep -qE 'Total: 0$' && continue
        total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
        fail=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); skip=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
        passed=$((passed + total - fail - skip - errors)); failed=$((failed + fail + errors))
        [ "$rc" -eq 0 ] || status=1
    done
done
echo "$passed passed, $failed failed"
exit $status
