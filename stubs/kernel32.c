/*
 * Stand-in for the two kernel32.dll functions that Log.LogForm calls.
 * Mono has no AllocConsole or FreeConsole; on Linux the terminal is already
 * the process's console, so both report success. Log.dll.config maps
 * kernel32.dll to this library (libkernel32.so), which Log.csproj builds.
 */
int AllocConsole(void) { return 1; }
int FreeConsole(void) { return 1; }
