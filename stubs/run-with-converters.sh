#!/usr/bin/env bash
# Start with converter stand-ins, run as root: the program runs in a network namespace of its own,
# with a bridge at 10.77.0.1/24, beside two converter stand-ins (stubs/converter), each in its own
# namespace at 10.77.0.10 and 10.77.0.11 and joined to the bridge by a veth pair. Nothing is sent
# from the machine's own namespace. The program uses the current DISPLAY; the stand-ins and the
# namespaces are removed when it exits.
set -eu
cd "$(dirname "$0")/.."
dotnet build src/DorroVio.csproj
dotnet build stubs/converter/Converter.csproj
app=dorrovio-app
pids=""
cleanup() {
    [ -z "$pids" ] || kill $pids 2>/dev/null || true
    for ns in $app dorrovio-conv1 dorrovio-conv2; do
        ip netns del $ns 2>/dev/null || true
    done
}
trap cleanup EXIT
ip netns add $app
ip -n $app link set lo up
ip -n $app link add br0 type bridge
ip -n $app addr add 10.77.0.1/24 dev br0
ip -n $app link set br0 up
for i in 1 2; do
    ns=dorrovio-conv$i
    ip netns add $ns
    ip -n $app link add conv$i type veth peer name eth0 netns $ns
    ip -n $app link set conv$i master br0 up
    ip -n $ns link set lo up
    ip -n $ns addr add 10.77.0.$((9 + i))/24 dev eth0
    ip -n $ns link set eth0 up
    ip netns exec $ns mono stubs/converter/bin/Debug/net48/Converter.exe 70:53:3F:00:00:0$i &
    pids="$pids $!"
done
ip netns exec $app mono src/bin/Debug/net48/DorroVio.exe
