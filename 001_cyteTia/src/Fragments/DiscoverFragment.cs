/*
 * Shows the current language's points of interest that have image content as a sorted list of
 * cards, and lets the user narrow them by category through a multi-select dialog. Data is read
 * from a Realm chosen by the language setting; GetPois must run before SetupRecyclerView because
 * it opens the Realm and fills pois. pois always holds the full filtered set, while newList holds
 * what the current adapter shows, and item clicks index into newList. The dialog's checked rows
 * are kept in sparseArray between openings, and a RealmChanged handler rebuilds the list when a
 * reload is flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Acr.UserDialogs;
using Android.Graphics;
using Plugin.CurrentActivity;
using Android.Support.V7.Widget;
using Android.Support.V4.Content;
using Realms;
using cyteTia.Droid;

namespace cyteTia.Fragments
{
    public class DiscoverFragment : Android.Support.V4.App.Fragment
    {
        /// <summary>
        /// Opened in GetPois and kept for the fragment's life; OnDestroyView uses it to detach the
        /// change handler.
        /// </summary>
        Realm realm;
        Project apiData;

        private Android.Support.V7.Widget.RecyclerView mRecyclerView;

        private Android.Support.V7.Widget.RecyclerView.LayoutManager mLayoutManager;
        private DiscoverAlbumAdapter mAdapter;
        private List<Pois> pois;

        View view;
        ListView listView;
        /// <summary>
        /// Keys are row positions in list, not category ids; null means no filter is remembered.
        /// </summary>
        public SparseBooleanArray sparseArray;
        private List<Category> list;

        /// <summary>
        /// Must always be the same list the current adapter holds, since OnItemClick looks up the
        /// tapped position in it.
        /// </summary>
        private List<Pois> newList;
        EventHandler realmChanged;

        public DiscoverFragment()
        {
            // RetainInstance keeps this fragment object across configuration changes, and
            // HasOptionsMenu makes Android call OnCreateOptionsMenu so the filter action appears.
            RetainInstance = true;
            HasOptionsMenu = true;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
         Bundle savedInstanceState)
        {

            base.OnCreateView(inflater, container, savedInstanceState);
            view = inflater.Inflate(
                   Resource.Layout.FragmentDiscover, null);
            // Any failure while loading data is caught here, an alert is shown, and the inflated
            // view is still returned with an empty or partial list.
            try
            {
                GetPois();
                SetupRecyclerView();

                apiData = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();
                return view;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
                UserDialogs.Instance.Alert("No data", "Error", "Ok");
            }
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();

            // A one-shot flag: it is cleared before switching the host activity to the map tab so
            // the switch happens only once.
            if (Settings.OpenMap)
            {
                Settings.OpenMap = false;
                ((HomeView)Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity).UpdateFragment(Resource.Id.tabMap);
            }


        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.menu, menu);
        }
        private void SetupRecyclerView()
        {
            mRecyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerView);
            try
            {
                // Any exception from this setter is swallowed so the rest of the setup still runs.
                mRecyclerView.NestedScrollingEnabled = false;
            }
            catch (Exception)
            {

            }
            mLayoutManager = new LinearLayoutManager(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);

            mRecyclerView.SetLayoutManager(mLayoutManager);

            // Sorting replaces pois with a new ordered list, and newList then points at that same
            // list, so the unfiltered view and pois share one object.
            pois = pois.OrderBy(x => x.Name).ToList();
            newList = pois;
            mAdapter = new DiscoverAlbumAdapter(newList);
            mAdapter.ItemClick += OnItemClick;
            mRecyclerView.SetAdapter(mAdapter);
        }

        /// <summary>
        /// Keeps only Pois with at least one component of type "images", even if that component's
        /// image list is empty.
        /// </summary>
        private void GetPois()
        {
            realm = Manager.GetRealm(Settings.Language);
            apiData = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();

            pois = new List<Pois>();
            List<Pois> poiList = apiData.Pois.ToList();
            foreach (Pois p in poiList)
            {
                bool atLeastOneImage = false;
                foreach (ContentNodes c in p.ContentNodes)
                {
                    foreach (Component com in c.ContentNode.Components)
                    {
                        if (com.Type == "images")
                        {
                            atLeastOneImage = true;
                        }
                    }
                }
                if (atLeastOneImage)
                {
                    pois.Add(p);
                }
            }

            // The handler is removed again in OnDestroyView. The list is rebuilt only when
            // Settings.ReloadData is set.
            realm.RealmChanged += realmChanged = (object sender, EventArgs e) =>
            {
                if (Settings.ReloadData)
                {
                    apiData = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();

                    pois = new List<Pois>();
                    poiList = apiData.Pois.ToList();
                    foreach (Pois p in poiList)
                    {
                        bool atLeastOneImage = false;
                        foreach (ContentNodes c in p.ContentNodes)
                        {
                            foreach (Component com in c.ContentNode.Components)
                            {
                                if (com.Type == "images")
                                {
                                    atLeastOneImage = true;
                                }
                            }
                        }
                        if (atLeastOneImage)
                        {
                            pois.Add(p);
                        }
                    }
                    // Rebuilds the layout manager and a fresh adapter rather than notifying the
                    // old one, and drops any active category filter.
                    SetupRecyclerView();
                    apiData = realm.All<Project>().Where(d => d.Language == GlobalSettings.Lang).First();
                }


            };
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            // Detaching the handler stops Realm changes from touching a view that no longer
            // exists.
            realm.RealmChanged -= realmChanged;
        }

        void OnItemClick(object sender, int position)
        {
            // The tapped position is resolved against newList, so it matches the filtered list the
            // user is looking at.
            Intent intent = new Intent(Activity, typeof(DetailActivity));
            intent.PutExtra("ID", newList[position].Id.ToString());
            intent.PutExtra("Discover", "true");
            StartActivity(intent);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            if (id == Resource.Id.action_filter)
            {
                ShowListDialog();
            }
            // Falls through to the base for every item, including the filter action after the
            // dialog is opened.
            return base.OnOptionsItemSelected(item);
        }


        void ShowListDialog()
        {
            // The dialog list is rebuilt from apiData on every opening, so row positions line up
            // with list for this opening only.
            AlertDialog listDialog = new AlertDialog.Builder(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity).Create();

            listDialog.SetTitle(ContentHelper.GetString("menu_categories"));

            listView = new ListView(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);
            list = new List<Category>();
            for (int i = 0; i < apiData.Categories.Count; i++)
            {
                // Categories with ids 10, 7 and 8 are left out of the dialog.
                if (apiData.Categories[i].Id != 10 && apiData.Categories[i].Id != 7 && apiData.Categories[i].Id != 8)
                {
                    list.Add(apiData.Categories[i]);
                }
            }
            // The adapter receives the remembered sparseArray, which may be null after a reset.
            listView.Adapter = new AlertListViewAdapter(CrossCurrentActivity.Current.Activity, list, sparseArray);
            listView.ItemClick += ListView_ItemClick;
            listView.ChoiceMode = ChoiceMode.Multiple;
            // The rows checked at the last OK start checked, so OK alone keeps the filter.
            for (int i = 0; sparseArray != null && i < sparseArray.Size(); i++)
            {
                listView.SetItemChecked(sparseArray.KeyAt(i), sparseArray.ValueAt(i));
            }
            listDialog.SetView(listView);
            listDialog.SetButton2(ContentHelper.GetString("reset"), ClickedResetButton);
            listDialog.SetButton((int)DialogButtonType.Positive, ContentHelper.GetString("internet_alert_positive"), ClickedOkButton);
            listDialog.Show();
        }

        private void ListView_ItemClick(object sender, Android.Widget.AdapterView.ItemClickEventArgs e)
        {
            ((AlertListViewAdapter)listView.Adapter).SparseArray = listView.CheckedItemPositions;
            // The row background shows its state: checked rows use colorPrimaryDark and unchecked
            // rows use colorListBackground.
            if (listView.IsItemChecked(e.Position) == true)
            {
                listView.SetItemChecked(e.Position, true);
                e.View.SetBackgroundColor(new Color(ContextCompat.GetColor(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, Resource.Color.colorPrimaryDark)));
            }
            else
            {
                listView.SetItemChecked(e.Position, false);
                e.View.SetBackgroundColor(new Color(ContextCompat.GetColor(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity, Resource.Color.colorListBackground)));
            }
        }

        private void ClickedResetButton(object sender, DialogClickEventArgs e)
        {
            // Restores the full list, and clearing sparseArray makes the next dialog open with no
            // rows checked.
            newList = pois;
            mAdapter = new DiscoverAlbumAdapter(newList);
            mAdapter.ItemClick += OnItemClick;
            mRecyclerView.SetAdapter(mAdapter);
            sparseArray = null;
        }
        public override void OnLowMemory()
        {
            base.OnLowMemory();
            // Asks the .NET garbage collector to run a collection when Android reports low memory.
            GC.Collect();
        }
        private void ClickedOkButton(object sender, DialogClickEventArgs e)
        {
            // Keeps the ListView's own checked-position array, so the next dialog can restore
            // these rows.
            sparseArray = listView.CheckedItemPositions;
            newList = new List<Pois>();

            // No row checked means no filter, so the full list is shown.
            if (sparseArray.IndexOfValue(true) < 0)
            {
                newList = pois;
                mAdapter = new DiscoverAlbumAdapter(newList);
                mAdapter.ItemClick += OnItemClick;
                mRecyclerView.SetAdapter(mAdapter);
                return;
            }

            for (int i = 0; i < sparseArray.Size(); i++)
            {
                // A row that was checked and then unchecked stays as a key with false, so it is
                // skipped.
                if (sparseArray.ValueAt(i) == true)
                {
                    // The key is a row position, mapped back through list to get the category id.
                    int id = list[sparseArray.KeyAt(i)].Id;
                    // Category id 9 selects Pois by their Favorite flag instead of by CategoryId.
                    if (id == 9)
                    {
                        foreach (Pois p in pois)
                        {
                            if (p.Favorite)
                            {
                                // Contains skips Pois already added by another checked category,
                                // so the result is a union with no duplicates. For example, with
                                // two rows checked that both match a favorite Poi in category 3,
                                // that Poi is added once.
                                if (!newList.Contains(p))
                                    newList.Add(p);
                            }
                        }
                    }
                    else
                    {
                        foreach (Pois p in pois)
                        {
                            if (p.CategoryId == id)
                            {
                                if (!newList.Contains(p))
                                    newList.Add(p);
                            }
                        }
                    }
                }
            }
            // The result keeps the order of the checked rows, then the order of pois within each
            // row, not a fresh name sort.
            mAdapter = new DiscoverAlbumAdapter(newList);
            mAdapter.ItemClick += OnItemClick;
            mRecyclerView.SetAdapter(mAdapter);
        }

    }

}
