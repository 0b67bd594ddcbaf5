# Sourced by start.sh and test.sh, with $top set: installs what is missing, builds, starts
# PostgreSQL, and sets $mono_env for running Mono.
bash "$top/scripts/install.sh"
dotnet build "$top/IIoT.slnx" -nologo -v quiet
bash "$top/scripts/start-db.sh"
# Mono's System.Drawing (libgdiplus) shares one Pango font map between threads, which is not safe
# with the task's three UI threads: this preload gives each thread a map of its own.
mkdir -p "$top/scripts/bin"
cc -shared -fPIC -O2 -o "$top/scripts/bin/libpango-per-thread.so" "$top/scripts/pango-per-thread.c" -ldl
mono_env="LD_PRELOAD=$top/scripts/bin/libpango-per-thread.so"
