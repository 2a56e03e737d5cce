/*
 * Adds public events to a Windows Forms application-base class for shutdown, state changes, data
 * loading, errors, backstage selections and the lifecycle of docked documents, and stores each
 * event's handlers in its own delegate field. Every add and remove accessor, and the standalone
 * RemoveDataHandler method, updates its field without a lock. Each one reads the field, builds a
 * combined or reduced delegate from that snapshot, converts it back to the field's handler type
 * with a helper cast, and publishes it with Interlocked.CompareExchange. It retries until no other
 * thread has changed the field in between. If a step throws, ErrorReporter.Report receives the
 * exception along with the loop's locals, and the exception is then rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
namespace App.Grids
{
    public abstract partial class DockingApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase, System.IDisposable
    {
        /// <summary>
        /// Subscriptions to ShutdownRequested are kept in the field shutdownHandler, not in a field
        /// named after the event, so any code that raises this event must invoke shutdownHandler.
        /// </summary>
        public event System.EventHandler ShutdownRequested
        {
            // Runs for every `+=` on the event and may run on any thread, so it never assigns the
            // field directly. A plain read-modify-write could overwrite a handler that another
            // thread added at the same moment.
            add
            {
                // The three locals are declared and set to null outside the try so that the catch
                // block can still pass them to the reporter. If the first read throws, all three
                // are still null, and the report shows how far the loop got.
                System.EventHandler current = null, previous = null, updated = null;
                // Everything that can fail is inside this try, so any exception is reported first
                // and then rethrown by the catch.
                try
                {
                    // The field is read only once before the loop. Each later pass takes its
                    // snapshot from the value that CompareExchange returned, so the field is not
                    // read again.
                    current = this.shutdownHandler;
                    // The loop ends only when CompareExchange returns the very object this pass
                    // started from. The (object) casts force a reference comparison, which matches
                    // CompareExchange's own test, because == on delegates compares invocation
                    // lists instead. The loop has no retry limit: under heavy contention it keeps
                    // spinning until one pass wins.
                    do
                    {
                        previous = current;
                        // The new delegate is built from the local snapshot and the field is left
                        // as it is. If another thread publishes first, this result is thrown away
                        // and rebuilt on the next pass, so no other thread's subscription is lost.
                        updated = DelegateCast.Cast (DelegateCombiner.Combine (previous, value));
                        // CompareExchange writes updated only if the field still refers to
                        // previous, and it always returns the field's value as it found it. For
                        // example, this thread reads H1 while another thread installs H1+H2. The
                        // call then returns H1+H2, which differs from H1, so the next pass
                        // combines value with H1+H2.
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler> (ref this.shutdownHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    // The reporter gets the new handler along with the current, previous and
                    // updated delegates as they stood when the failure happened, which records
                    // which snapshot the failing pass was working on.
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					// A bare throw rethrows the original exception with its stack trace intact. A
					// pass that fails never reaches CompareExchange, so the field keeps the last
					// value that was actually published.
					throw;
                }
            }
            // Handles `-=` with the same lock-free loop as add, except that it computes a reduced
            // delegate from the snapshot instead of a combined one.
            remove
            {
                // Declared outside the try for the same reason as in add: the catch must be able
                // to report them even if the first read fails.
                System.EventHandler current = null, previous = null, updated = null;
                try
                {
                    current = this.shutdownHandler;
                    do
                    {
                        previous = current;
                        // The removal result is computed from the snapshot and cast back to
                        // EventHandler before publishing, so the field never holds a delegate of
                        // another type.
                        updated = DelegateCast.Cast (DelegateRemover.Remove (previous, value));
                        // This publish is lost if another thread has added or removed a handler
                        // since the snapshot. The loop then recomputes the removal from the
                        // fresher value.
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler> (ref this.shutdownHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    // Removal failures are reported with the same set of locals as add failures
                    // and are then rethrown.
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// StateChanged is stored in the field Changed. Add and remove follow the same snapshot,
        /// build, cast and CompareExchange loop as ShutdownRequested.
        /// </summary>
        public event System.EventHandler StateChanged
        {
            add
            {
                System.EventHandler current = null, previous = null, updated = null;
                try
                {
                    // The snapshot comes from Changed, and the CompareExchange below writes back
                    // to that same field. Both must name the same field, or the loop would test
                    // one field and write another.
                    current = this.Changed;
                    do
                    {
                        previous = current;
                        updated = DelegateCast.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler> (ref this.Changed, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler current = null, previous = null, updated = null;
                try
                {
                    current = this.Changed;
                    do
                    {
                        previous = current;
                        updated = DelegateCast.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler> (ref this.Changed, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// Works as a `-=` for QueryArgs handlers kept in dataHandler, but it is an ordinary public
        /// method, not an event accessor, so callers must call it by name.
        /// </summary>
        public void RemoveDataHandler (System.EventHandler<QueryArgs> value)
        {
                // The locals are typed EventHandler<QueryArgs>, which is also the type argument
                // passed to CompareExchange below.
                System.EventHandler<QueryArgs> current = null, previous = null, updated = null;
                try
                {
                    // As in the event accessors, the field is read once here, and later passes use
                    // the value returned by CompareExchange.
                    current = this.dataHandler;
                    do
                    {
                        previous = current;
                        // This method converts the removal result with NextInstanceHandlerCast, a
                        // different helper from the one the other EventHandler fields use, so that
                        // it matches dataHandler's generic type.
                        updated = NextInstanceHandlerCast.Cast (DelegateRemover.Remove (previous, value));
                        // The publish succeeds only if dataHandler still refers to previous.
                        // Otherwise the loop recomputes the removal from the value that was
                        // returned.
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<QueryArgs>> (ref this.dataHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    // The QueryArgs handler being removed is reported along with the loop's
                    // locals, and the exception is then rethrown.
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
        }
        /// <summary>
        /// Handlers for the DevExpress ribbon's backstage item event arguments are stored in
        /// backstageHandler.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs> BackstageItemSelected
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.backstageHandler;
                    do
                    {
                        previous = current;
                        // BackstageItemSelectedCaster turns the combined delegate back into the
                        // generic handler type that this field holds.
                        updated = BackstageItemSelectedCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs>> (ref this.backstageHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.backstageHandler;
                    do
                    {
                        previous = current;
                        // Removal uses the same caster, so add and remove always publish the same
                        // delegate type to backstageHandler.
                        updated = BackstageItemSelectedCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Ribbon.BackstageViewItemEventArgs>> (ref this.backstageHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// DataLoadCompleted carries DeferredLoadArgs and is stored in the field DataLoaded.
        /// </summary>
        public event System.EventHandler<DeferredLoadArgs> DataLoadCompleted
        {
            add
            {
                System.EventHandler<DeferredLoadArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DataLoaded;
                    do
                    {
                        previous = current;
                        // DataLoadedCaster converts the combined delegate to
                        // EventHandler<DeferredLoadArgs> before it is published.
                        updated = DataLoadedCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DeferredLoadArgs>> (ref this.DataLoaded, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DeferredLoadArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DataLoaded;
                    do
                    {
                        previous = current;
                        updated = DataLoadedCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DeferredLoadArgs>> (ref this.DataLoaded, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// ErrorOccurred takes handlers of NavigationArgs and stores them in exceptionHandler, so
        /// raising code must invoke that field with NavigationArgs.
        /// </summary>
        public event System.EventHandler<NavigationArgs> ErrorOccurred
        {
            add
            {
                System.EventHandler<NavigationArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.exceptionHandler;
                    do
                    {
                        previous = current;
                        // NavigationHandlerCaster converts the result for this field, and remove
                        // below uses the same caster.
                        updated = NavigationHandlerCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<NavigationArgs>> (ref this.exceptionHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<NavigationArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.exceptionHandler;
                    do
                    {
                        previous = current;
                        updated = NavigationHandlerCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<NavigationArgs>> (ref this.exceptionHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// QueryControl takes DevExpress Docking2010 QueryControlEventArgs handlers and stores them
        /// in queryControlHandler.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs> QueryControl
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.queryControlHandler;
                    do
                    {
                        previous = current;
                        // ControlQueryCaster converts the combined delegate to the
                        // QueryControlEventArgs handler type.
                        updated = ControlQueryCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs>> (ref this.queryControlHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.queryControlHandler;
                    do
                    {
                        previous = current;
                        updated = ControlQueryCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.QueryControlEventArgs>> (ref this.queryControlHandler, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// DeferredControlLoading stores DevExpress DeferredControlLoadEventArgs handlers in the
        /// field DeferredControlLoad.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DeferredControlLoadEventArgs> DeferredControlLoading
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DeferredControlLoadEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DeferredControlLoad;
                    do
                    {
                        previous = current;
                        // DeferredControlLoadedCaster casts the combined delegate to the type of
                        // the DeferredControlLoad field.
                        updated = DeferredControlLoadedCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DeferredControlLoadEventArgs>> (ref this.DeferredControlLoad, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DeferredControlLoadEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DeferredControlLoad;
                    do
                    {
                        previous = current;
                        updated = DeferredControlLoadedCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DeferredControlLoadEventArgs>> (ref this.DeferredControlLoad, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// ActiveDocumentChanged is stored in DocumentActivated. Four events share
        /// DocumentEventCaster and the DocumentEventArgs type, but each has its own field, so
        /// subscribing to one never adds a handler to another.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> ActiveDocumentChanged
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DocumentActivated;
                    do
                    {
                        previous = current;
                        // For this and the other three DocumentEventArgs events, only the field
                        // passed to CompareExchange decides which event the handler ends up in.
                        updated = DocumentEventCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentActivated, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DocumentActivated;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentActivated, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// DocumentClosed is stored in DocumentClosed2, not in a field with the event's own name.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentClosed
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    // The snapshot is read from DocumentClosed2, the same field that
                    // CompareExchange writes below.
                    current = this.DocumentClosed2;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentClosed2, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DocumentClosed2;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentClosed2, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// DocumentOpened is stored in DocumentOpened2. It uses the same DocumentEventArgs loop as
        /// ActiveDocumentChanged and DocumentClosed.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentOpened
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    // The snapshot is taken from DocumentOpened2, and each retry reuses the value
                    // returned by CompareExchange on that field.
                    current = this.DocumentOpened2;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentOpened2, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DocumentOpened2;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentOpened2, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// DocumentRemoved is stored in DocumentDestroyed, so raising code must invoke
        /// DocumentDestroyed to reach these handlers.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> DocumentRemoved
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    // The snapshot is taken from DocumentDestroyed, and the publish below targets
                    // the same field.
                    current = this.DocumentDestroyed;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentDestroyed, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DocumentDestroyed;
                    do
                    {
                        previous = current;
                        updated = DocumentEventCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentEventArgs>> (ref this.DocumentDestroyed, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
        /// <summary>
        /// BeforeDocumentClose takes DocumentCancelEventArgs handlers and stores them in
        /// DocumentClosing. It uses DocumentCancelCaster instead of DocumentEventCaster because its
        /// argument type is different.
        /// </summary>
        public event System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs> BeforeDocumentClose
        {
            add
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs> current = null, previous = null, updated = null;
                try
                {
                    // The first snapshot comes from DocumentClosing. Later passes take theirs from
                    // what CompareExchange returned.
                    current = this.DocumentClosing;
                    do
                    {
                        previous = current;
                        updated = DocumentCancelCaster.Cast (DelegateCombiner.Combine (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs>> (ref this.DocumentClosing, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
            remove
            {
                System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs> current = null, previous = null, updated = null;
                try
                {
                    current = this.DocumentClosing;
                    do
                    {
                        previous = current;
                        // The removal result is cast with DocumentCancelCaster before it is
                        // published, the same as in add.
                        updated = DocumentCancelCaster.Cast (DelegateRemover.Remove (previous, value));
                        current = System.Threading.Interlocked.CompareExchange<System.EventHandler<DevExpress.XtraBars.Docking2010.Views.DocumentCancelEventArgs>> (ref this.DocumentClosing, updated, previous);
                    } while ((object)current != (object)previous);
				}
                catch (System.Exception ex)
                {
                    // As with every other accessor here, the failure is reported with its locals
                    // and then rethrown, and a pass that fails leaves DocumentClosing unchanged.
                    ErrorReporter.Report (ex, this, value, current, previous, updated);
					throw;
                }
            }
        }
    }
}
