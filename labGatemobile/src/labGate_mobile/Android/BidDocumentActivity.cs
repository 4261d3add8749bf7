/*
 * Lists the request directory entries of one laboratory in pages of twenty, loaded from
 * App.WebCore.Laboratory when the screen opens, when the user scrolls to the bottom and when a
 * search is submitted. The laboratory arrives as JSON in the "elvs" intent extra. Each row opens
 * its entry either in a fragment beside the list, when the layout has a detail container, or in
 * BidDocumentContentActivity. FetchNextRows, ClearList and the listeners share startIndex,
 * hasAdditionalData, fetchGeneration and fetchingInProgress, and setting searchTerm clears the
 * list and starts a new fetch. MyListener turns the scroll view's bottom callback into a C# event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

using fenlaNex.Core;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Laboratory;
using fenlaNex.Core.Rest;

using se.obtavo.ui;

using Telvenor.Core.Logging;

using Debug = System.Diagnostics.Debug;
using Application = Android.App.Application;


namespace labGate_mobile.Android
{
    /// <summary>
    /// The activity needs the laboratory JSON under the "elvs" extra, because OnCreate reads
    /// laboratory.Name right after parsing it.
    /// </summary>
    [Activity(Label = "@string/elv", Theme = "@style/AppTheme")]
    public class BidDocumentActivity : MenueActivity
	{
        ILogger Logger = LoggingFactory.GetLogger(typeof(BidDocumentActivity));

        InteractiveScrollView.OnBottomReachedListener onBottomreachedListener;

        GetLaboratoriesResponse laboratory;
        LinearLayout elvList;
        /// <summary>
        /// Offset of the next page on the server. It grows by the number of rows each page returns,
        /// and ClearList resets it to 0. With resultCount 20, pages of 20 and then 7 rows leave it
        /// at 20 and then 27.
        /// </summary>
        int startIndex = 0;
        /// <summary>
        /// Page size requested; a page shorter than this means the list is complete.
        /// </summary>
        int resultCount = 20;
        LayoutInflater layout_inflater;
        InteractiveScrollView elvScroll;
        SearchView elvSearch;
        bool _hasAdditionalData;
        string _searchTerm = "";
        /// <summary>
        /// Loading indicator created in code and kept as the last child of elvList while more pages
        /// may follow. It is removed and re-added as pages arrive so it stays below the rows.
        /// </summary>
        ProgressBar progress;
        /// <summary>
        /// Indicator from the layout, shown while a search runs and hidden when a fetch finishes.
        /// </summary>
        ProgressBar elvProgress;
        TextView noRequests;
        /// <summary>
        /// True when the layout contains itemDetailContainer; rows then open their entry in a
        /// fragment in that container instead of in a new activity.
        /// </summary>
        Boolean twoPane = false;
        ISharedPreferences prefs;
        ISharedPreferencesEditor prefEdit;

        bool hasAdditionalData
        {
            get
            {
                return _hasAdditionalData;
            }
            set
            {
                _hasAdditionalData = value;
            }
        }

        /// <summary>
        /// Setting the term restarts the list: ClearList drops all rows and increments
        /// fetchGeneration, then FetchNextRows loads page one for the new term. If a fetch is
        /// already running, that call is skipped. The running fetch then sees the changed
        /// generation and reloads.
        /// </summary>
        string searchTerm
        {
            get
            {
                return _searchTerm;
            }
            set
            {
                _searchTerm = value;
                ClearList();
                FetchNextRows();
            }
        }

        /// <summary>
        /// Looks up the views used by every other method, so it must run before the first fetch or
        /// listener. The code-made progress bar is added as the list's first child so it shows
        /// during the initial load.
        /// </summary>
        void init()
        {
            elvList    = FindViewById<LinearLayout>(Resource.Id.elvList);
            layout_inflater = LayoutInflater.From(this);
            elvScroll  = FindViewById<InteractiveScrollView>(Resource.Id.elvScroll);
            elvSearch  = FindViewById<SearchView>(Resource.Id.elvSearch);

            progress     = new ProgressBar(this);
            elvProgress  = FindViewById<ProgressBar>(Resource.Id.newElvProgress);
            noRequests   = FindViewById<TextView>(Resource.Id.noRequests);

            elvList.AddView(progress);

            elvScroll.SmoothScrollingEnabled = true;
        }

        /// <summary>
        /// Inflates one data_row per entry and appends it to elvList, so rows build up across pages
        /// until ClearList removes them. The image and third text view are hidden, which leaves
        /// only name and ident.
        /// </summary>
        protected void AddElvList(IEnumerable<RequestDirectoryEntry> requests)
        {
            Logger.Debug("Request Count: " + requests.Count().ToString());

            foreach (var elv in requests)
            {
                View view = layout_inflater.Inflate(Resource.Layout.data_row, null, true);
                view.SetBackgroundResource(Resource.Drawable.dashboard_row);
                view.SetMinimumHeight(MinRowHeight);

                ImageView img = view.FindViewById<ImageView>(Resource.Id.image1);
                TextView elvTv = view.FindViewById<TextView>(Resource.Id.tv3);
                TextView tv1 = view.FindViewById<TextView>(Resource.Id.tv1);
                TextView tv2 = view.FindViewById<TextView>(Resource.Id.tv2);
                View childView = view.FindViewById(Resource.Id.clickIndicator);
                childView.SetMinimumHeight(MinRowHeight);

                img.Visibility = ViewStates.Gone;
                elvTv.Visibility = ViewStates.Gone;
                tv1.Text = elv.Name;
                tv1.SetPadding(20, 0, 0, 0);
                tv2.Text = elv.Ident;
                tv2.SetPadding(20, 0, 0, 0);
                elvList.AddView(view);

                // Each handler captures its own entry and row view, so a click opens that entry
                // however many pages are added later.
                view.Click += (sender, e) =>
                {
                    if (twoPane)
                    {
                        childView.Visibility = ViewStates.Visible;
                        // The row's index among elvList's children is saved under "child1" in the
                        // app's shared preferences, so a later click can find the previously
                        // marked row and hide its indicator.
                        int child1 = elvList.IndexOfChild(view);
                        prefs = Application.Context.GetSharedPreferences(Settings.CurrentSettings.AppName, FileCreationMode.Private);
                        prefEdit = prefs.Edit();
                        // The stored index defaults to 0. The old row is hidden only when its
                        // index differs from this row's and a child still exists at that index.
                        if (elvList != null && prefs.GetInt("child1", 0) != elvList.IndexOfChild(view))
                        {
                            if (elvList.GetChildAt(prefs.GetInt("child1", 0)) != null)
                            {
                                elvList.GetChildAt(prefs.GetInt("child1", 0)).FindViewById<LinearLayout>(Resource.Id.clickIndicator).Visibility = ViewStates.Invisible;
                            }
                        }                        
                        prefEdit.PutInt("child1", child1);
                        prefEdit.Commit();

                        // The fragment gets the same keys that the single-pane path puts in its
                        // intent extras; on both paths ident is empty and labId is 0.
                        global::Android.OS.Bundle arguments = new global::Android.OS.Bundle();
                        arguments.PutInt("entryId", elv.Id);
                        arguments.PutString("ident", "");
                        arguments.PutInt("labId", 0);
                        arguments.PutString("name", elv.Name);

                        // Replace swaps out any earlier detail fragment, so the detail pane shows
                        // only the last clicked entry.
                        BidDocumentContentFragment BidDocumentContentFragment = new BidDocumentContentFragment();
                        BidDocumentContentFragment.Arguments = arguments;
                        FragmentManager.BeginTransaction()
                                .Replace(Resource.Id.itemDetailContainer, BidDocumentContentFragment)
                                .Commit();
                    }
                    else
                    {
                        Logger.Debug("Clicked ");

                        elvSearch.ClearFocus();

                        // BidDocumentContentActivity reads these four extras and passes them on to
                        // BidDocumentContentFragment.
                        Intent newActivity = new Intent(this, typeof(BidDocumentContentActivity));
                        newActivity.PutExtra("entryId", elv.Id);
                        newActivity.PutExtra("ident", "");
                        newActivity.PutExtra("labId", 0);
                        newActivity.PutExtra("name", elv.Name);
                        this.StartActivity(newActivity);
                    }
                };
            }
        }

        /// <summary>
        /// Guard flag that is 1 while a fetch runs. Interlocked.Exchange sets it and returns the
        /// old value, so a second caller sees 1 and returns. fetchGeneration counts ClearList calls
        /// so that a fetch can tell whether its result still belongs to the current list.
        /// </summary>
        volatile int fetchingInProgress = 0;
        int fetchGeneration = 0;
        protected async void FetchNextRows()
        {
            Logger.Debug("Do other things");

            hasAdditionalData = true;
            noRequests.Visibility = ViewStates.Gone;
            // A call made while another fetch awaits the server is dropped, not queued. The
            // running fetch's generation check covers the case where the list was reset in the
            // meantime.
            if (Interlocked.Exchange(ref fetchingInProgress, 1) == 1)
            {
                Logger.Debug("Fetching already in progress. Skip.");
                return;
            }


            if (hasAdditionalData)
            {
				progress.Animate();
                // Snapshot of the generation taken before the await and compared afterwards, to
                // detect a ClearList that happened while the request was in flight.
                int generation = fetchGeneration;
                try
                {
                    // Requests resultCount rows starting at startIndex for the current searchTerm.
                    // The term is read here, so a reload after a reset uses the new term.
                    GetRequestDirectoryResponse respose = await App.WebCore.Laboratory.GetRequestDirectoryAsync(laboratory.Id, startIndex, resultCount, searchTerm);
                    if (generation != fetchGeneration)
                    {
                        // The list was cleared while this page was loading; load the first page again.
                        fetchingInProgress = 0;
                        // The flag is reset first, because otherwise the recursive call would hit
                        // the guard and return at once. The stale page is discarded without
                        // touching startIndex, which ClearList already set to 0.
                        FetchNextRows();
                        return;
                    }

                    int albumCount = respose.Requests.Count();
                    startIndex += albumCount;
                    // A full page means more may follow. With resultCount 20, a page of 20 keeps
                    // this true and a page of 7 sets it false. When the total is an exact multiple
                    // of 20, one more request returns 0 rows before it becomes false.
                    hasAdditionalData = albumCount == resultCount;

                    Logger.Debug("ADDITIONAL DATA " + hasAdditionalData.ToString());

                    // The progress bar is taken out before new rows are appended, so it can be
                    // re-added after them as the last child.
                    elvList.RemoveView(progress);

                    // Rows are added when the page has any. An empty page whose DataCount exceeds
                    // the page size also passes, and AddElvList then adds nothing.
                    if (albumCount > 0 || respose.DataCount > resultCount)
                    {
                        AddElvList(respose.Requests);
                    }

                    if (hasAdditionalData)
                    {
                        elvList.AddView(progress);
                    }
                    else
                    {
                        elvList.RemoveView(progress);
                    }

                    // An empty page makes the noEntry message visible; FetchNextRows hides it
                    // again at its start, and the search Close handler hides it too.
                    if (respose.Requests.Count() == 0)
                    {
                        // we got here and nothing found
                        noRequests.Text = this.Resources.GetString(Resource.String.noEntry);
                        noRequests.Visibility = ViewStates.Visible;
                    }
                }
                catch (System.Net.WebException)
                {
                    // A network failure stops further paging by clearing hasAdditionalData; no
                    // message is shown and the rows already loaded stay.
                    hasAdditionalData = false;
                }
                Logger.Debug("Do things 1");
                // Runs after both a success and a WebException, leaving elvList without the
                // progress bar and the search indicator hidden.
                elvList.RemoveView(progress);
                elvProgress.Visibility = ViewStates.Gone;
            }
            fetchingInProgress = 0;
        }

        /// <summary>
        /// Set to 1 by the first SmoothScroll call and not reset in this class, so later calls
        /// return at the guard.
        /// </summary>
        volatile int fetchScrollProcess = 0;
        protected void SmoothScroll()
        {
            if (Interlocked.Exchange(ref fetchScrollProcess, 1) == 1)
            {
                Logger.Debug("Fetching already in progress. Skip.");
                return;
            }

            Logger.Debug("Function Call");
            ViewTreeObserver vto = elvScroll.ViewTreeObserver;
            Logger.Debug("global layout");
            // The handler stays attached and runs on every global layout of the scroll view,
            // scrolling down by one minimum row height each time, for example when new rows are
            // laid out.
            vto.GlobalLayout += (sender1, e1) =>
            {
                elvScroll.SmoothScrollBy(0, MinRowHeight);
                Logger.Debug("Scroll: " + elvScroll.ScrollY.ToString());
            };
        }

        /// <summary>
        /// Resets paging to the first page and empties elvList, progress bar included. Incrementing
        /// fetchGeneration tells a fetch still awaiting the server that its page belongs to the old
        /// list. It starts no fetch itself; the searchTerm setter does that.
        /// </summary>
        protected async void ClearList()
        {
            startIndex = 0;
            fetchGeneration++;
            hasAdditionalData = true;
            elvList.RemoveAllViews();
            Logger.Debug("Do things 2");

        }

        protected override void OnResume()
        {
            base.OnResume();

            // Collapses the search view each time the activity returns to the foreground.
            elvSearch.OnActionViewCollapsed();
        }

		protected override async void OnCreate(global::Android.OS.Bundle bundle)
		{
            base.OnCreate(bundle);

            SetActionBarButton(Resource.Layout.BidDocumentLayout);

            init();
            
            // BidDocumentLabsActivity supplies the laboratory JSON; its Id is used for every
            // directory request.
            laboratory = (GetLaboratoriesResponse)Tools.ConvertJsonToObject<GetLaboratoriesResponse>(Intent.GetStringExtra("elvs"));
            Title = laboratory.Name;

            // The presence of itemDetailContainer in the loaded layout is all that switches the
            // activity into two-pane mode.
            if (FindViewById<View>(Resource.Id.itemDetailContainer) != null)
            {
                twoPane = true;
            }

            TextView clickText = FindViewById<TextView>(Resource.Id.nowRowSelected);
            if (clickText != null)
            {
                clickText.Text = this.Resources.GetString(Resource.String.noRowSelected3);
            }
            elvSearch.SetQueryHint(this.Resources.GetString(Resource.String.searchPlaceHolder));
            elvSearch.SetBackgroundResource(Resource.Color.background);

           
            // SearchView does not expose its inner views, so their framework ids are looked up by
            // name to recolor the text field, the close button and the plate.
            int search_plate_id = elvSearch.Context.Resources.GetIdentifier("android:id/search_src_text", null, null);
            TextView textView = (TextView)elvSearch.FindViewById(search_plate_id);
            textView.SetTextColor(global::Android.Graphics.Color.Black);
            textView.SetHintTextColor(global::Android.Graphics.Color.LightGray);
            textView.SetBackgroundResource(Resource.Color.background);
            // search_close_btn 
            int id;
            id = elvSearch.Context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
            ImageView closeButtonImage = (ImageView)elvSearch.FindViewById(id);
            closeButtonImage.SetColorFilter(global::Android.Graphics.Color.LightGray);
            closeButtonImage.SetBackgroundResource(Resource.Color.background);
            int plateId = elvSearch.Context.Resources.GetIdentifier("android:id/search_plate", null, null);
            elvSearch.FindViewById(plateId).SetBackgroundResource(Resource.Color.background);

            elvSearch.ClearFocus();

            //add listener.
            MyListener myListener = new MyListener();
            // Fired when the scroll view reports reaching the bottom. The progress bar is moved to
            // the end, and the next page is requested only while hasAdditionalData is true;
            // otherwise the bar is removed again.
            myListener.BottomReached += async (object sender, EventArgs e) => 
            {
                elvList.RemoveView(progress);
                elvScroll.SmoothScrollingEnabled = true;
                elvList.AddView(progress);
                if (hasAdditionalData)
                {
                    SmoothScroll();
                    FetchNextRows();
                }
                else
                {
                    elvList.RemoveView(progress);
                    Logger.Debug("Do a lot of other things");
                    return;
                } Logger.Debug("additional data " + hasAdditionalData.ToString());
                Logger.Debug("do alot things");
            };
            elvScroll.setOnBottomReachedListener(myListener);

            //add listener
            elvSearch.QueryTextSubmit += async (sender, e) =>
            {
                // Shows the search indicator and moves the progress bar to the end before
                // assigning searchTerm, whose setter clears the list and fetches page one for the
                // query.
                elvProgress.Visibility = ViewStates.Visible;
                elvProgress.Animate();
                elvList.RemoveView(progress);
                elvList.AddView(progress);
                searchTerm = e.Query;
                elvSearch.ClearFocus();
            };

            //add listener
            elvSearch.Close += async (sender, e) =>
            {
                // Closing the search view resets the term, which also reloads the unfiltered list
                // from the first page.
                searchTerm = "";
                elvSearch.ClearFocus();
                noRequests.Visibility = ViewStates.Gone;
            };

            //add listener
            int closeButtonId = elvSearch.Context.Resources.GetIdentifier("android:id/search_close_btn", null, null);
            ImageView closeButton = (ImageView)elvSearch.FindViewById(closeButtonId);
            // Clicking the close button resets searchTerm, which reloads the full list, and then
            // writes the empty term back into the field with submit set to true.
            closeButton.Click += async (sender, e) =>
            {
                searchTerm = "";
                elvProgress.Visibility = ViewStates.Visible;
                elvSearch.SetQuery(searchTerm, true);
            };

            // Loads the first page once setup is done; later pages come from the bottom-reached
            // listener.
            FetchNextRows();

		}

    }

    /// <summary>
    /// Adapts the scroll view's Java-style listener interface to a C# event, so that OnCreate can
    /// attach a lambda.
    /// </summary>
    public class MyListener : InteractiveScrollView.OnBottomReachedListener
    {
        public event BottomReachedEventHandler BottomReached;

        protected virtual void OnBottomReached()
        {
            if (BottomReached != null) BottomReached(this, EventArgs.Empty);
        }

        /// <summary>
        /// The scroll view calls this when the bottom is reached. It only raises BottomReached,
        /// which does nothing if no handler is attached.
        /// </summary>
        public async void onBottomReached()
        {
            OnBottomReached();
        }
    }
}
