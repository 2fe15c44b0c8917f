/*
 * Defers an element's refresh until it is both visible and marked dirty, then computes a snapshot
 * on a pool thread and applies it on the dispatcher. Per-element State lives in a weak table.
 * MarkDirty raises the dirty flag, and IsEnabled hooks the visibility and unload events.
 * EnsureRefreshAsync runs a pass only for a visible, dirty ILazyRefreshHost with no pass already
 * running. Hiding or unloading cancels the running token, and marks that arrive during a pass
 * chain another pass after it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.Services
{
    public static class LazyRefresh
    {
        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(LazyRefresh),
                new PropertyMetadata(false, OnIsEnabledChanged));

        /// <summary>
        /// Keyed weakly by element, so stored state never keeps an element alive.
        /// </summary>
        private static readonly ConditionalWeakTable<DependencyObject, State> States = new();

        private sealed class State
        {
            /// <summary>
            /// Cleared when a pass starts, so a MarkDirty during that pass queues another.
            /// </summary>
            public bool Dirty;
            /// <summary>
            /// Blocks overlapping passes for one element.
            /// </summary>
            public bool RefreshInProgress;
            public CancellationTokenSource Cts;
            public DependencyPropertyChangedEventHandler VisibilityHandler;
            public RoutedEventHandler UnloadedHandler;
        }

        public static void SetIsEnabled(DependencyObject d, bool value) => d.SetValue(IsEnabledProperty, value);
        public static bool GetIsEnabled(DependencyObject d) => (bool)d.GetValue(IsEnabledProperty);

        public static void MarkDirty(DependencyObject d)
        {
            if (d is not FrameworkElement fe) return;
            // A visible element is refreshed here even when IsEnabled is false; only the event
            // wiring depends on it.
            var state = States.GetOrCreateValue(d);
            RunOnDispatcher(fe.Dispatcher, () =>
            {
                state.Dirty = true;
                if (fe.IsVisible) EnsureRefreshAsync(fe, state);
            });
        }

        private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not FrameworkElement fe) return;
            var state = States.GetOrCreateValue(d);

            RunOnDispatcher(fe.Dispatcher, () =>
            {
                if ((bool)e.NewValue)
                {
                    // The handlers are kept in State so the disable branch can detach these exact
                    // instances.
                    state.VisibilityHandler = (s, a) =>
                    {
                        if (fe.IsVisible) EnsureRefreshAsync(fe, state);
                        else CancelWork(state);
                    };
                    state.UnloadedHandler = (s, a) => CancelWork(state);

                    fe.IsVisibleChanged += state.VisibilityHandler;
                    fe.Unloaded        += state.UnloadedHandler;

                    if (fe.IsVisible) EnsureRefreshAsync(fe, state);
                }
                else
                {
                    if (state.VisibilityHandler != null) fe.IsVisibleChanged -= state.VisibilityHandler;
                    if (state.UnloadedHandler  != null) fe.Unloaded        -= state.UnloadedHandler;
                    CancelWork(state);
                }
            });
        }

        private static async Task EnsureRefreshAsync(FrameworkElement fe, State state)
        {
            // Dirty is tested after the host check, so a non-host element stays dirty.
            if (state.RefreshInProgress || !fe.IsVisible) return;
            if (fe is not ILazyRefreshHost host) return;
            if (!state.Dirty) return;

            state.Dirty = false;
            state.RefreshInProgress = true;

            // Any earlier pass is cancelled before its token source is replaced.
            CancelWork(state);
            state.Cts = new CancellationTokenSource();
            var token = state.Cts.Token;

            try
            {
                var snapshot = await Task.Run(() =>
                    (object)host.ComputeSnapshot(token), token).ConfigureAwait(false);

                // ConfigureAwait(false) leaves this on a pool thread, so cancellation is checked
                // before queuing work to the UI.
                if (token.IsCancellationRequested) return;

                await fe.Dispatcher.InvokeAsync(() =>
                {
                    // Visibility can change while the apply is queued, so it is checked again on
                    // the UI thread.
                    if (!fe.IsVisible || token.IsCancellationRequested) return;
                    host.ApplySnapshot(snapshot);
                }, DispatcherPriority.Normal);

                // Queued at Background priority so input and rendering go first before chaining
                // the next refresh. This pass is done here, so its flag is cleared first, else the
                // chained refresh would return at once.
                await fe.Dispatcher.InvokeAsync(async () =>
                {
                    state.RefreshInProgress = false;
                    if (state.Dirty && fe.IsVisible)
                    {
                        await EnsureRefreshAsync(fe, state);
                    }
                }, DispatcherPriority.Background).Task;
            }
            finally
            {
                // The continuation may be on a pool thread, so the flag is reset through the
                // dispatcher, unless a later refresh with its own token source has started by then.
                RunOnDispatcher(fe.Dispatcher, () => { if (state.Cts.Token == token) state.RefreshInProgress = false; });
            }
        }

        private static void CancelWork(State state)
        {
            // Cancel leaves Cts in place, which lets the finally block compare tokens against it.
            var cts = state.Cts;
            if (cts != null) { try { cts.Cancel(); } catch(Exception ex) {System.Diagnostics.Trace.WriteLine(ex);} }
        }

        private static void RunOnDispatcher(Dispatcher dispatcher, Action action)
        {
            // With no dispatcher, the action runs inline on the calling thread.
            if (dispatcher is null) { action(); return; }
            if (dispatcher.CheckAccess()) action();
            else dispatcher.BeginInvoke(action, DispatcherPriority.Normal);
        }
    }
}
