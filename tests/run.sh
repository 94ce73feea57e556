#!/bin/sh
# Runs not.exe as the README's start command does, with the stand-in printing each call.
cd "$(dirname "$0")/.." || exit 1
d=src/bin/Debug/net48
p=0 f=0
all='SystemIdleTimerReset
PowerPolicyNotify(3, 1)
PowerPolicyNotify(3, 0)'
check() { if [ "$2" = 0 ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1: $out"; fi; }

out=$(MONO_IOMAP=all mono $d/not.exe)
[ "$out" = "$all" ] && [ ! -e $d/not.swm ]
check "marker written and deleted, flag 0 sent" $?

mkdir $d/not.swm
out=$(MONO_IOMAP=all mono $d/not.exe) && [ "$out" = "$all" ] && [ -d $d/not.swm ]
check "unwritable marker falls into the catch, flag 0 still sent" $?
rm -r $d/not.swm

echo "$p passed, $f failed"
[ $f = 0 ]
