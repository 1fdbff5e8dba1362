#!/usr/bin/env bash
# Builds and runs the tests. Each test class runs in a process of its own: the game's state is static, so a
# class's tests share one game, started fresh for that class.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Game.Tests -nologo -v:q || exit 1
failed=0
for c in $(sed -n 's/^ *public class \([A-Za-z]*Tests\)\b.*/\1/p' tests/Game.Tests/*.cs); do
    dotnet test tests/Game.Tests --no-build -nologo --filter "FullyQualifiedName~Game.Tests.$c." || failed=1
done
exit $failed
