using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Primitives;
using Telerik.Windows.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrovel.Core.Partslist.UI.Views.Controls;
using HeaderedContentControl = System.Windows.Controls.HeaderedContentControl;
using HeaderedItemsControl = System.Windows.Controls.HeaderedItemsControl;

namespace Talrovel.Core.Partslist.UI.Behaviors
{
	/// <summary>
	/// TextBox-Filtern für RadAutoCompleteBox in der Parallel-Fassung. Führen Sie die Suche auf einem Hintergrundfaden durch.
	/// Die Suche ist in Teile untergliedert und parallelisiert.
	/// </summary>
	public sealed partial class TelerikAsyncFilteringBehavior : IFilteringBehavior, IAsyncItemSearch, IValueRetriever, IDisposable
    {
        private CancellationTokenSource currentCancellationTokenSource;

        /// <summary>
        /// Aktueller Elementsatz, der durchsucht wird.
        /// </summary>
        private IList currentItems;
        private IEnumerable<object> currentEscapedItems;
        private string currentTextSearchPath;
        private Guid currentStateGuid;

        /// <summary>
        /// Berechnet eine Funktion, die bestimmt, ob ein Element mit einem Suchbegriffsfilter übereinstimmt.
        /// </summary>
        private static Predicate<object> CreateTextMatchFunc(string text, TextSearchMode textSearchMode)
        {
            // Bei leerem Suchtext stimmt kein Element überein.
            if (string.IsNullOrEmpty(text))
            {
                // An empty or null search text yields a predicate that rejects every item, so the
                // result is empty.
                return (Predicate<object>)delegate { return false; };
            }
            var substrings = StringUtils.GetSubStrings(text);
			Predicate<string> filterRule = delegate (string itemText)
			{
				// Every substring must occur somewhere in the item text, in any order, ignoring
				// case under the current culture.
				return substrings.All(ss =>
				{
					var result = itemText.IndexOf(ss, 0, StringComparison.CurrentCultureIgnoreCase);
					return result >= 0;
				});
			};
			Predicate<object> textMatch = delegate (object value) {
				string src = ConvertToPlainText(value);
				return filterRule(src);
			};
			return textMatch;
        }

        /// <summary>
        /// Wird aufgerufen, wenn die Filterung für ein Suchergebnis durchgeführt wird.
        /// </summary>
        public event EventHandler<AsyncItemSearchEventArgs> ItemsFound;

        /// <summary>
        /// Filter über eine Reihe von Elementen.
        /// </summary>
        /// <param name="searchText">Suchtext, mit dem die Elemente verglichen werden.</param>
        /// <param name="items">Zu durchsuchende Elemente; die Ergebnisse werden über das Ereignis ItemsFound geliefert.</param>
        /// <param name="escapedItems">Elemente, die aus dem Ergebnis ausgeschlossen werden.</param>
        /// <param name="textSearchPath">Pfad zu verwenden, wenn Sie nach dem Übereinstimmungstext suchen.</param>
        /// <param name="textSearchMode">Wie die Textsuche funktioniert, wenn nach Elementen gesucht wird.</param>
        /// <returns>Immer eine leere Auflistung.</returns>
        public IEnumerable<object> FindMatchingItems(string searchText, IList items, IEnumerable<object> escapedItems, string textSearchPath, TextSearchMode textSearchMode)
		{
			this.currentItems = items;
            this.currentEscapedItems = escapedItems;
            this.currentTextSearchPath = textSearchPath;
            Predicate<object> textMatch = CreateTextMatchFunc(searchText, textSearchMode);
            this.FindItems(textMatch);
            // Results arrive only later through ItemsFound. The caller always receives an empty
            // sequence here.
            return Enumerable.Empty<object>();
        }

        /// <summary>
        /// This is a struct, so each method works on its own copy. FilterItemsParallel must return
        /// the changed copy for the caller to see Items and HasError.
        /// </summary>
        private struct CurrentState
        {
            public IEnumerable<object> Items
            {
                get;
                set;
            }

            public Guid State
            {
                get;
                set;
            }

            public bool HasError
            {
                get;
                set;
            }
        }

        public void FindItems(Predicate<object> match)
        {
            CurrentState currentState = new CurrentState();
            currentState.State = Guid.NewGuid();
            // The new ID is stored before the search starts, so ProcessFilteredItems reports a
            // result only if no later call has replaced this ID in the meantime.
            this.currentStateGuid = currentState.State;

            if (this.currentCancellationTokenSource == null)
            {
                this.currentCancellationTokenSource = new CancellationTokenSource();
            }
            else
            {
                // Cancelling the previous source stops its chunk tasks and its continuation. A
                // fresh source is then made, because a cancelled source cannot be reset.
                this.currentCancellationTokenSource.Cancel(true);
            }
            this.currentCancellationTokenSource = new CancellationTokenSource();
            CancellationToken token = this.currentCancellationTokenSource.Token;
            var task = Task.Factory.StartNew(() => FilterItemsParallel(match, this.currentItems, this.currentEscapedItems, this.currentTextSearchPath, token, currentState),
                                             token, TaskCreationOptions.LongRunning, TaskScheduler.Default);

            // The continuation runs on the synchronization context captured here, so FindItems
            // must be called from the UI thread. It takes the same token, so it never runs once a
            // newer search has cancelled this one.
            task.ContinueWith((t) =>
            {
                this.ProcessFilteredItems(t.Result);

            }, token, TaskContinuationOptions.AttachedToParent, TaskScheduler.FromCurrentSynchronizationContext());
        }

        internal class ValueRetriever : IValueRetriever
        {
            private string path;
            private Binding binding;
            private IDictionary<Type, Func<object, object>> functions;

            internal ValueRetriever(string path, Binding binding)
            {
                this.path = path;
                this.binding = binding;

                this.functions = new Dictionary<Type, Func<object, object>>();
            }

            /// <summary>
            /// Liefert den Wert eines Elements anhand der Bindung oder des Pfads.
            /// </summary>
            /// <param name="item">Element, dessen Wert ermittelt wird.</param>
            /// <returns>Wert des Elements oder null.</returns>	
            public object GetValue(object item)
            {
                if (item == null)
                {
                    return null;
                }

                Func<object, object> func = this.CreateGetValueFunc(item);
                // The search runs on worker threads; an element's properties are read on its own thread.
                DependencyObject element = item as DependencyObject;
                return element == null ? func(item) : element.Dispatcher.Invoke(() => func(item));
            }

            private Func<object, object> CreateGetValueFunc(object item)
            {
                // When a binding is set, it is used and the path is ignored.
                if (this.binding != null)
                {
                    return (i) => BindingExpressionHelper.GetValue(i, binding);
                }
                else if (item != null)
                {
                    Type itemType = item.GetType();

                    // Getter functions are cached per item type, so items of mixed types each get
                    // their own path accessor.
                    Func<object, object> func = this.functions.ContainsKey(itemType) ? this.functions[itemType] : null;
                    if (func == null)
                    {
                        func = BindingExpressionHelper.CreateGetValueFunc(itemType, this.path);
                        this.functions[itemType] = func;
                    }
                    return func;
                }

                return null;
            }
        }

        internal class ItemSearchControl : IItemSearchControl
        {
            public ItemSearchControl(IList items)
            {
                this.Items = items;
            }

            public IList Items
            {
                get;
                set;
            }

            /// <summary>
            /// Findet das erste Element, das der Bedingung entspricht.
            /// </summary>
            /// <param name="match">Bedingung, die ein Wert erfüllen muss.</param>
            /// <param name="valueRetriever">Ermittelt den zu prüfenden Wert eines Elements.</param>
            /// <returns>Das erste passende Element oder null.</returns>
            public object FindItem(Predicate<object> match, IValueRetriever valueRetriever)
			{
				var matchedItems = FindItems(match, valueRetriever);
				var firstOrDefault = matchedItems.FirstOrDefault();
				// If the first match is null or there is no match at all, the result is null in
				// both cases.
				if (firstOrDefault != null)
				{
					return firstOrDefault.Item;
				}
				return null;
			}

			/// <summary>
			/// Findet alle Elemente, die der Bedingung entsprechen.
			/// </summary>
			/// <param name="match">Bedingung, die ein Wert erfüllen muss.</param>
			/// <param name="valueRetriever">Ermittelt den zu prüfenden Wert eines Elements.</param>
			/// <returns>Suchergebnisse mit Index, Wert und Element.</returns>
			public IEnumerable<IItemSearchResult> FindItems(Predicate<object> match, IValueRetriever valueRetriever)
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    var item = this.Items[i];
                    var value = valueRetriever.GetValue(item);
                    if (match(value))
                    {
                        yield return new ItemSearchResult(i, value, item);
                    }
                }
            }

            private class ItemSearchResult : IItemSearchResult
            {
                public ItemSearchResult(int index, object value, object item)
                {
                    this.Index = index;
                    this.Value = value;
                    this.Item = item;
                }

                public int Index { get; private set; }
                public object Value { get; private set; }
                public object Item { get; private set; }
            }
        }

        /// <summary>
        /// Durchsucht die Teilmengen parallel und sammelt die passenden Elemente, solange die Suche nicht abgebrochen wird.
        /// </summary>
        /// <param name="match">Suchbedingung.</param>
        /// <param name="escapedItems">Elemente, die aus dem Ergebnis ausgeschlossen werden.</param>
        /// <param name="token">Abbruchtoken der Suche.</param>
        /// <param name="textSearchPath">Pfad für die Textsuche.</param>
        /// <param name="chunks">Teilmengen der Elemente.</param>
        /// <param name="tasks">Liste, in die die gestarteten Aufgaben eingetragen werden.</param>
        /// <param name="matchingItems">Liste, in die die passenden Elemente eingetragen werden.</param>
        /// <returns>Satz der übereinstimmenden Elemente.</returns>
        private static IEnumerable<object> FilterItemsInChunks(Predicate<object> match, IEnumerable<object> escapedItems, CancellationToken token, string textSearchPath,
                                                               IEnumerable<IEnumerable<object>> chunks, List<Task<IEnumerable<object>>> tasks, List<object> matchingItems)
		{
			using (var chunkIterator = chunks.GetEnumerator())
			{
				while (chunkIterator.MoveNext())
				{
					var chunk = chunkIterator.Current;
					if (token.IsCancellationRequested)
					{
						token.ThrowIfCancellationRequested();
					}

					var task = Task.Factory.StartNew(() =>
					{
						var valueRetriever = new ValueRetriever(textSearchPath, null);
						if (token.IsCancellationRequested)
						{
							token.ThrowIfCancellationRequested();
						}

						// ToList materialises the chunk on the worker thread, so the shared source
						// is not enumerated later from another thread.
						var itemSearchControl = new ItemSearchControl(chunk.ToList());
						var matches = itemSearchControl.FindItems(match, valueRetriever);
						var collapsedItems = matches.Where(x => !escapedItems.Contains(x.Item));
						if (token.IsCancellationRequested)
						{
							token.ThrowIfCancellationRequested();
						}

						// The result is materialised here so that matching and the escapedItems
						// lookup happen inside the task and not when results are merged.
						return collapsedItems.Any() ? collapsedItems.Select(x => x.Item).ToList() : Enumerable.Empty<object>();
					}, token);

					tasks.Add(task);
				}
			}

			if (token.IsCancellationRequested)
			{
				token.ThrowIfCancellationRequested();
			}

			var taskArray = tasks.ToArray();
			// WaitAll throws an AggregateException if any chunk task faulted or was cancelled.
			// FilterItemsParallel unwraps it.
			Task.WaitAll(taskArray);
			foreach (var task in tasks)
			{
				if (token.IsCancellationRequested)
				{
					token.ThrowIfCancellationRequested();
				}

				// Results are added in chunk order, so the matches keep the order of the source
				// list.
				matchingItems.AddRange(task.Result);
			}

			return matchingItems;
		}

        private static string ConvertToPlainText(object o)
        {
            FrameworkElement element = o as FrameworkElement;
            if (element != null)
            {
                string plainText = element.Dispatcher.Invoke(() => GetPlainText(element));
                if (plainText != null)
                    return plainText;
            }
            // Null becomes an empty string, which contains no non-empty substring and therefore
            // never matches.
            if (o == null)
                return string.Empty;

            return o.ToString();
        }

        public static string GetPlainText(FrameworkElement element)
		{
			TextBox textBox = element as TextBox;
			if (textBox != null)
				return textBox.Text;

			TextBlock textBlock = element as TextBlock;
			if (textBlock != null)
				return textBlock.Text;

			// Header controls are checked before ContentControl because HeaderedContentControl is
			// also a ContentControl. The header is used, not the content.
			HeaderedContentControl headControl = element as HeaderedContentControl;
			if (headControl != null)
				return ConvertToPlainText(headControl.Header);

			HeaderedItemsControl headItemsControl = element as HeaderedItemsControl;
			if (headItemsControl != null)
				return ConvertToPlainText(headItemsControl.Header);

			ContentControl contentControl = element as ContentControl;
			if (contentControl != null)
				return ConvertToPlainText(contentControl.Content);

			return element.ToString();
		}

		/// <summary>
		/// Each chunk is a deferred Take over a growing chain of Skip calls. Every Any check and
		/// every chunk therefore walks the source again from its start.
		/// </summary>
		private static IEnumerable<IEnumerable<T>> Chunk<T>(IEnumerable<T> source, int chunksize)
        {
            while (source.Any())
            {
                yield return source.Take(chunksize);
                source = source.Skip(chunksize);
            }
        }

        /// <summary>
        /// Meldet die gefilterten Elemente, sofern die Suche noch aktuell und fehlerfrei ist.
        /// </summary>
        private void ProcessFilteredItems(CurrentState currentState)
        {
            bool stateMatch = this.currentStateGuid == currentState.State;
            var items = currentState.Items;
            // The result is reported only for the most recent search and only if no error
            // occurred.
            if (stateMatch && !currentState.HasError && this.ItemsFound != null)
            {
                this.ItemsFound(null, new AsyncItemSearchEventArgs(items));
            }
        }

        /// <summary>
        /// Filtert die Elemente parallel in Teilmengen und meldet Abbruch oder Fehler über das Ereignis ItemsFound.
        /// </summary>
        /// <param name="match">Suchbedingung.</param>
        /// <param name="items">Zu durchsuchende Elemente.</param>
        /// <param name="escapedItems">Elemente, die aus dem Ergebnis ausgeschlossen werden.</param>
        /// <param name="textSearchPath">Pfad für die Textsuche.</param>
        /// <param name="token">Abbruchtoken der Suche.</param>
        /// <param name="currentState">Zustand der aktuellen Suche.</param>
        /// <returns>Zustand mit den übereinstimmenden Elementen.</returns>
        private CurrentState FilterItemsParallel(Predicate<object> match, IList items, IEnumerable<object> escapedItems, string textSearchPath, CancellationToken token,
                                                 CurrentState currentState)
		{
			// Filterelemente in Parallel-Fassung.
			var matchingItems = new List<object>();
			// Integer division puts the remainder into one extra chunk. For example, 10 items on 4
			// processors gives a size of 2 and 5 chunks. Fewer items than processors gives a size
			// of 1.
			var chunkSize = items.Count < Environment.ProcessorCount ? 1 : items.Count / Environment.ProcessorCount;
			var chunks = Chunk(items.OfType<object>(), chunkSize);
			var tasks = new List<Task<IEnumerable<object>>>();
			AggregateException takenExceptions = null;

			try
			{
				currentState.Items = FilterItemsInChunks(match, escapedItems, token, textSearchPath, chunks, tasks, matchingItems);
				return currentState;
			}
			catch (OperationCanceledException ex)
			{
				// This event is raised on the worker thread, not on the UI thread. It carries the
				// matches gathered so far and marks the search as cancelled.
				takenExceptions = new AggregateException(ex);
				if (this.ItemsFound != null)
				{
					this.ItemsFound(null, new AsyncItemSearchEventArgs(matchingItems, true, null));
				}
			}
			catch (AggregateException ex)
			{
				currentState.HasError = true;
				var flatten = ex.Flatten();
				List<Exception> filteredExceptions = null;
				// Cancellations are dropped from the list. If only cancellations were inside, no
				// event is raised, and HasError still keeps ProcessFilteredItems from reporting.
				for (int i = 0; i < flatten.InnerExceptions.Count; i++)
				{
					Exception innerException = flatten.InnerExceptions[i];
					if (innerException is OperationCanceledException)
						continue;

					if (filteredExceptions == null)
					{
						filteredExceptions = new List<Exception>();
					}

					filteredExceptions.Add(innerException);
				}

				if (filteredExceptions != null && filteredExceptions.Count > 0)
				{
					takenExceptions = new AggregateException(flatten.ToString(), filteredExceptions);
					if (this.ItemsFound != null)
					{
						this.ItemsFound(null, new AsyncItemSearchEventArgs(matchingItems, true, takenExceptions));
					}
				}
			}
			catch (Exception ex)
			{
				currentState.HasError = true;
				takenExceptions = new AggregateException(ex.ToString(), new List<Exception>() { ex });

				if (this.ItemsFound != null)
				{
					this.ItemsFound(null, new AsyncItemSearchEventArgs(matchingItems, true, takenExceptions));
				}
			}

			return currentState;
		}

        /// <summary>
        /// Reinigen Sie den Zustand.
        /// </summary>
        public void Dispose()
        {
            // Only the latest source is disposed. Any source replaced in FindItems is not disposed
            // here.
            if (this.currentCancellationTokenSource != null)
            {
                this.currentCancellationTokenSource.Dispose();
            }
        }
    }
}
