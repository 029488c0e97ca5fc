#!/usr/bin/env bash
# Stand-in for the Windows registry as Windows ships it: makes, in Mono's registry, the keys that
# Windows always has and that the programs open without creating them.
set -e
csharp -e 'Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\Background").Close(); Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();' > /dev/null
