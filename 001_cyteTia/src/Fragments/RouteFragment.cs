using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Newtonsoft.Json.Linq;
using Square.Picasso;
using Plugin.Geolocator;
using Newtonsoft.Json;
using Android.Text;
using Com.Mapbox.Mapboxsdk.Maps;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Plugin.CurrentActivity;
using Com.Mapbox.Services.Commons.Geojson;
using Plugin.Connectivity;
using Acr.UserDialogs;
using cyteTia.Droid;

namespace cyteTia.Fragments
{
    /// <summary>
    /// Lists the routes stored in the Realm for the current language as picture cards; tapping a
    /// card records the route id and opens its details.
    /// </summary>
    public class RouteFragment : Android.Support.V4.App.Fragment
    {
        private Realms.Realm realm;
        private RecyclerView mRecyclerView;
        private RecyclerView.LayoutManager mLayoutManager;
        private ImageAlbumAdapter mAdapter;
        private List<Route> routes;
        private View view;
        private EventHandler realmChanged;

        public RouteFragment()
        {
            // The instance is kept across configuration changes, so the routes list and Realm
            // handle survive a rotation while the view is rebuilt.
            RetainInstance = true;
            HasOptionsMenu = true;
        }

        /// <summary>
        /// The system calls this to have the fragment draw its user interface for the first time.
        /// </summary>
        /// <param name="inflater">
        ///     Use inflater to inflate a layout hierarchy from the method. This will be given the container you should attach your UI to.
        /// </param>
        /// <param name="container">
        ///     This is the parent view that your fragment's UI should be attached to.
        ///     Fragment should not add the view itself, but this can be used to generate the LayoutParams of the view.
        /// </param>
        /// <param name="savedInstanceState">
        ///     This fragment is being re-constructed from a previous saved state given here.
        /// </param>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // call base
            base.OnCreateView(inflater, container, savedInstanceState);

            // Routes are loaded before the adapter is built, so the adapter starts with a full
            // list rather than null.
            view = inflater.Inflate(Resource.Layout.fragment_route, null);
            GetRoutes();

            mRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.scrollView);

            try
            {
                mRecyclerView.NestedScrollingEnabled = true;
            }
            catch (System.Exception e)
            {

            }

            // The layout manager takes its context from the plugin's current activity rather than
            // from this fragment's host.
            mLayoutManager = new LinearLayoutManager(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);
            mRecyclerView.SetLayoutManager(mLayoutManager);
            mAdapter = new ImageAlbumAdapter(routes);
            mAdapter.ItemClick += OnItemClick;
            mRecyclerView.SetAdapter(mAdapter);



            // return the view
            return view;
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            GC.Collect();
        }

        private void GetRoutes()
        {
            realm = Manager.GetRealm(Settings.Language);
            routes = realm.All<Route>().ToList();

            // The handler is removed again in OnDestroyView; the list and adapter are rebuilt on
            // every change, but only while Settings.ReloadData is set.
            realm.RealmChanged += realmChanged = (sender, e) =>
            {
                if(Settings.ReloadData)
                {
                    // A fresh list replaces the old one, so OnItemClick indexes into the same list
                    // the new adapter shows.
                    routes = realm.All<Route>().ToList();

                    mRecyclerView = (RecyclerView)view.FindViewById(Resource.Id.scrollView);

                    try
                    {
                        mRecyclerView.NestedScrollingEnabled = false;
                    }
                    catch (System.Exception err)
                    {

                    }

                    mLayoutManager = new LinearLayoutManager(Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity);
                    mRecyclerView.SetLayoutManager(mLayoutManager);
                    mAdapter = new ImageAlbumAdapter(routes);
                    mAdapter.ItemClick += OnItemClick;
                    mRecyclerView.SetAdapter(mAdapter);
                }                
            };
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            realm.RealmChanged -= realmChanged;
        }

        /// <summary>
        /// The position comes from the adapter's click and indexes this.routes, so both must hold
        /// the same list.
        /// </summary>
        private void OnItemClick(object sender, int position)
        {
            // The detail screen reads the chosen route from Settings, so the id has to be stored
            // before the activity starts.
            Settings.SelectedRouteId = this.routes[position].Id;

            var infoActivity = new Intent(this.Activity, typeof(RouteDetailActivity));
            StartActivity(infoActivity);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.localization_menu, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return base.OnOptionsItemSelected(item);
        }
    }
}
