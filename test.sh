#!/usr/bin/env bash
# Pipes one script of lines into the built repl and compares its whole standard output.
dotnet build repl.csproj -o out >/dev/null || exit 1
exp=$(printf '> 2 open\n     0> unpaired ]\n     2> > unpaired )\n     2> ')
got=$(printf '{(\n)}]\nQUIT\n)\n' | timeout 60 dotnet out/repl.dll 2>/dev/null)
if [ $? = 0 ] && [ "$got" = "$exp" ]
then
	echo "1 passed, 0 failed"
else
	echo "$got"
	echo "0 passed, 1 failed"
	exit 1
fi
