#!/bin/bash
# Runs the built Launcher.exe with mono from fresh install folders (stand-ins from stubs/) and checks its two jobs.
cd "$(dirname "$0")/.." && dotnet build src -o out -nologo -v q --disable-build-servers >&2 || exit 1
passed=0 failed=0
install() { dir=$(mktemp -d)/"install folder" && mkdir "$dir" && cp -r out/. stubs/. "$dir"; }
starts_the_application() {
  install && line=$(cd / && mono "$dir/Launcher.exe")
  [ "$line" = "cwd=$dir config=$dir/launcher.json settings={} no_user_site=1" ] || { echo "got: $line"; false; }
}
reports_a_broken_install() {
  install && rm "$dir/launcher.json" && cd / && timeout 60 xvfb-run -a bash -c 'mono "$1/Launcher.exe" &
    id=$(timeout 20 xdotool search --sync --limit 1 --name "could not start") || { kill $!; exit 1; }
    xdotool key --window "$id" Return && wait $!' _ "$dir" 2>/dev/null
}
for job in starts_the_application reports_a_broken_install; do
  if ( $job ); then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $job"; fi
done
echo "$passed passed, $failed failed"
[ "$failed" = 0 ]
