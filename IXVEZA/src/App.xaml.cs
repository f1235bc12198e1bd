/*
 * Starts the WPF application at most once per session, using a named mutex to tell the first
 * process from later ones. A later copy shows a localized "already running" dialog and shuts down.
 * The first copy logs start and exit events and releases the mutex when it exits.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using IXVEZA.Services;

namespace IXVEZA;

public partial class App : Application
{
    private Mutex? _singleInstanceMutex;

    public static bool StartedByWindows { get; private set; }

    protected override void OnStartup(StartupEventArgs e)
    {
        // True when any argument equals "--startup", ignoring case.
        StartedByWindows = e.Args.Any(arg => string.Equals(arg, "--startup", StringComparison.OrdinalIgnoreCase));
        DiagnosticsService.Initialize();
        DispatcherUnhandledException += (_, args) => DiagnosticsService.LogException("WPF.DispatcherUnhandledException", args.Exception);
        // The "Local\" prefix scopes the mutex to the current session. Requesting initial
        // ownership means the first instance holds it until OnExit.
        _singleInstanceMutex = new Mutex(true, "Local\\IXVEZA_UZSC_TEST_SINGLE_INSTANCE", out var firstInstance);
        if (!firstInstance)
        {
            LocalizationService.SetCurrentLanguage(SettingsService.Load().Language);
            ModernDialogWindow.ShowInfo(null, "IXVEZA", LocalizationService.Translate("AlreadyRunning"), LocalizationService.Translate("Ok"));
            // Without this, WPF would still load StartupUri and show a main window after OnStartup.
            StartupUri = null;
            Shutdown();
            return;
        }
        base.OnStartup(e);
        DiagnosticsService.WriteEvent("application-start");
    }

    protected override void OnExit(ExitEventArgs e)
    {
        DiagnosticsService.WriteEvent("application-exit");
        // ReleaseMutex throws when this process never gained ownership, as on the second-instance
        // path. The empty catch lets disposal still run.
        try { _singleInstanceMutex?.ReleaseMutex(); } catch { }
        _singleInstanceMutex?.Dispose();
        _singleInstanceMutex = null;
        base.OnExit(e);
    }
}
