using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;

/// <summary>
/// Walks one folder or a folder tree and reports matching files through events. Error handlers
/// decide whether an exception is swallowed or rethrown.
/// </summary>
internal sealed class DirectoryWalker {
    /// <summary>
    /// Every file found is tested against this filter.
    /// </summary>
    private IValidator fileFilter;
    /// <summary>
    /// May be null, in which case every subfolder is walked.
    /// </summary>
    private IValidator directoryFilter;
    /// <summary>
    /// Shared across the whole recursion and reset only by Walk. Any event handler may clear it,
    /// and each loop checks it after a callback so a stop takes effect at once.
    /// </summary>
    private bool continueRunning;
    public MessageEventHandler EntryFilter;
    public SocketEventHandler FileFound;
    public SocketReadHandler DirectoryFound;
    public TransferCompleteHandler DirectoryErrorHandler;
    public TransferEventHandler FileErrorHandler;

    public DirectoryWalker(string filter) {
        fileFilter = new PathFilter(filter);
    }

    public DirectoryWalker(string filter, string directory_filter) {
        fileFilter = new PathFilter(filter);
        directoryFilter = new PathFilter(directory_filter);
    }

    public DirectoryWalker(IValidator filter) {
        fileFilter = filter;
    }

    public DirectoryWalker(IValidator filter, IValidator dir_filter) {
        fileFilter = filter;
        directoryFilter = dir_filter;
    }

    /// <summary>
    /// Returns whether a handler was attached. When it returns false the caller rethrows, so
    /// without a handler a directory error ends the walk with the original exception.
    /// </summary>
    private bool RaiseDirectoryError(string dir, Exception ex) {
        TransferCompleteHandler handler = DirectoryErrorHandler;
        bool handled = handler != null;
        if (handled) {
            ScanFailureEventArgs args = new ScanFailureEventArgs(dir, ex);
            handler(this, args);
            continueRunning = args.ContinueRunning;
        }

        return handled;
    }

    /// <summary>
    /// With a handler attached the exception is swallowed, and the walk continues or stops as the
    /// handler's arguments say.
    /// </summary>
    private bool RaiseFileError(string file, Exception ex) {
        TransferEventHandler handler = FileErrorHandler;
        bool handled = handler != null;
        if (handled) {
            ScanFailureEventArgs args = new ScanFailureEventArgs(file, ex);
            FileErrorHandler(this, args);
            continueRunning = args.ContinueRunning;
        }

        return handled;
    }

    private void RaiseFileFound(string file) {
        SocketEventHandler handler = FileFound;
        if(handler != null) {
            ScanEventArgs args = new ScanEventArgs(file);
            handler(this, args);
            continueRunning = args.ContinueRunning;
        }
    }

    /// <summary>
    /// Raised once per folder, before its files, with whether any file passed the filter; a handler
    /// can stop the walk here.
    /// </summary>
    private void RaiseEntryFilter(string directory, bool has_matches) {
        MessageEventHandler handler = EntryFilter;
        if(handler != null) {
            DirectoryEventArgs args = new DirectoryEventArgs(directory, has_matches);
            handler(this, args);
            continueRunning = args.ContinueRunning;
        }
    }

    /// <summary>
    /// Entry point. It re-arms continueRunning, so a walker stopped by a handler can be reused.
    /// </summary>
    public void Walk(string directory, bool recursive) {
        continueRunning = true;
        WalkDirectory(directory, recursive);
    }

    /// <summary>
    /// Checks files first, then subfolders, depth first. An exception from the file pass goes to
    /// the directory error handler; if it is handled, the subfolder pass still runs while
    /// continueRunning is set.
    /// </summary>
    private void WalkDirectory(string directory, bool recursive) {
        try {
            string[] files = Directory.GetFiles(directory);
            bool hasMatches = false;
            for(int i = 0; i < files.Length; i++) {
                if(!fileFilter.IsValid(files[i])) {
                    // Rejected files are nulled in place rather than removed, so the second loop
                    // skips nulls instead of working on a new array.
                    files[i] = null;
                } else {
                    hasMatches = true;
                }
            }

            // The filter event fires even when no file matched, so handlers see every folder
            // visited.
            RaiseEntryFilter(directory, hasMatches);
            if(continueRunning) {
                if(hasMatches) {
                    for(int i = 0; i < files.Length; i++) {
                        string file = files[i];
                        try {
                            if(file != null) {
                                RaiseFileFound(file);
                                if(!continueRunning) {
                                    break;
                                }
                            }
                        } catch(Exception ex) {
                            // A file error with no file handler is rethrown into the outer catch,
                            // where it is offered to the directory error handler as an error of
                            // this folder.
                            if(!RaiseFileError(file, ex)) {
                                throw;
                            }
                        }
                    }
                }
            }
        } catch(Exception ex2) {
            if(!RaiseDirectoryError(directory, ex2)) {
                throw;
            }
        }

        if(continueRunning) {
            if(recursive) {
                try {
                    string[] directories = Directory.GetDirectories(directory);
                    foreach(string subdirectory in directories) {
                        // Subfolders always recurse with recursive set to true, since only
                        // recursive walks reach this point.
                        if(directoryFilter == null || directoryFilter.IsValid(subdirectory)) {
                            WalkDirectory(subdirectory, true);
                            if(!continueRunning) {
                                break;
                            }
                        }
                    }
                } catch(Exception ex3) {
                    // A failure while listing subfolders is reported against the parent folder.
                    if(!RaiseDirectoryError(directory, ex3)) {
                        throw;
                    }
                }
            }
        }
    }
}
