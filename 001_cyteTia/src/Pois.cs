/*
 * Defines a Realm-persisted point record that Json.NET can fill from keys such as "category_id"
 * and "track_ids". Each property reads and writes a private backing field while the object is
 * unmanaged. Once IsManaged is true, it reads and writes Realm storage under the property's name
 * instead. The nested RealmHelper makes blank instances. Its CopyToRealm pushes the backing-field
 * values through those same properties, and adds each item of the three object lists to the Realm
 * before linking it. The helper reports no primary key value.
 */
using Newtonsoft.Json;
using Realms;
using Realms.Weaving;
using System.Collections.Generic;
using System.Reflection;

namespace cyteTia
{
    [Realms.Woven(typeof(Pois.RealmHelper))] [Preserve(AllMembers = true)] public class Pois : Realms.RealmObject, IReflectableType

    {
        /// <summary>
        /// Backing fields are used only while the object is unmanaged. After that the properties
        /// read Realm storage, and CopyToRealm reads these fields to copy their values across.
        /// </summary>
        private int _id;
        private string _name;
        private int _category_id;
        /// <summary>
        /// The three list fields double as a cache: each getter fills its field lazily, with the
        /// Realm list when managed or a new empty List otherwise.
        /// </summary>
        private IList<TrackId> _track_ids;
        private IList<RouteId> _route_ids;
        private IList<ContentNodes> _content_nodes;
        private double _latitude;
        private double _longitude;
        private bool _favorite;

        //omit primary key 
        [JsonProperty("id")]
        [Preserve]
        [WovenProperty]
        public int Id
        {
            // The Realm integer read is cast back to int; an unmanaged object simply returns the
            // field.
            get { return IsManaged ? (int)GetRealmIntegerValue<int>(nameof(Id)) : _id; }
            set
            {
                // Only the unmanaged branch calls RaisePropertyChanged itself.
                if (!IsManaged) { _id = value; RaisePropertyChanged("Id"); }
                else SetRealmIntegerValue<int>(nameof(Id), value);
            }
        }

        [JsonProperty("name")]
        [Preserve]
        [WovenProperty]
        public string Name
        {
            get { return IsManaged ? GetStringValue(nameof(Name)) : _name; }
            set
            {
                if (!IsManaged) { _name = value; RaisePropertyChanged("Name"); }
                else SetStringValue(nameof(Name), value);
            }
        }
        [WovenProperty]
        [JsonProperty("category_id")]
        [Preserve]
        public int CategoryId
        {
            get { return IsManaged ? (int)GetRealmIntegerValue<int>(nameof(CategoryId)) : _category_id; }
            set
            {
                if (!IsManaged) { _category_id = value; RaisePropertyChanged("CategoryId"); }
                else SetRealmIntegerValue<int>(nameof(CategoryId), value);
            }
        }

        /// <summary>
        /// There is no setter, so Json.NET fills this list through the getter rather than replacing
        /// it, and CopyToRealm moves its items later.
        /// </summary>
        [JsonProperty("track_ids")]
        [Preserve]
        [WovenProperty]
        public IList<TrackId> TrackIds
        {
            get
            {
                // A null field means no list has been fetched yet. The result is cached, so a list
                // made before management stays in the field until CopyToRealm nulls it.
                if (_track_ids == null)
                {
                    if (IsManaged) _track_ids = GetListValue<TrackId>(nameof(TrackIds));
                    else _track_ids = new List<TrackId>();
                }
                return _track_ids;
            }
        }

        [JsonProperty("route_ids")]
        [WovenProperty]
        [Preserve]
        public IList<RouteId> RouteIds
        {
            get
            {
                if (_route_ids == null)
                {
                    if (IsManaged) _route_ids = GetListValue<RouteId>(nameof(RouteIds));
                    else _route_ids = new List<RouteId>();
                }
                return _route_ids;
            }
        }

        [JsonProperty("content_nodes")]
        [WovenProperty]
        [Preserve]
        public IList<ContentNodes> ContentNodes
        {
            get
            {
                if (_content_nodes == null)
                {
                    if (IsManaged) _content_nodes = GetListValue<ContentNodes>(nameof(ContentNodes));
                    else _content_nodes = new List<ContentNodes>();
                }
                return _content_nodes;
            }
        }

        [WovenProperty]
        [Preserve]
        [JsonProperty("latitude")]
        public double Latitude
        {
            get { return IsManaged ? GetDoubleValue(nameof(Latitude)) : _latitude; }
            set
            {
                if (!IsManaged) { _latitude = value; RaisePropertyChanged("Latitude"); }
                else SetDoubleValue(nameof(Latitude), value);
            }
        }

        [JsonProperty("longitude")]
        [WovenProperty]
        [Preserve]
        public double Longitude
        {
            get { return IsManaged ? GetDoubleValue(nameof(Longitude)) : _longitude; }
            set
            {
                if (!IsManaged) { _longitude = value; RaisePropertyChanged("Longitude"); }
                else SetDoubleValue(nameof(Longitude), value);
            }
        }
        [WovenProperty]
        [Preserve]
        bool favorite
        {
            // Stored under the lowercase name "favorite" because nameof is taken from this private
            // property, not from Favorite.
            get { return IsManaged ? GetBooleanValue(nameof(favorite)) : _favorite; }
            set
            {
                if (!IsManaged) { _favorite = value; RaisePropertyChanged(nameof(favorite)); }
                else SetBooleanValue(nameof(favorite), value);
            }
        }
        /// <summary>
        /// Public pass-through to the private favorite property; it holds no state of its own and
        /// carries no JsonProperty or WovenProperty attribute.
        /// </summary>
        public bool Favorite
        {
            get { return favorite; }
            set { favorite = value; }
        }

        [Preserve]
        public Pois()
        {
        }

        /// <summary>
        /// Delegates to TypeInfoHelper for this type's TypeInfo, as IReflectableType requires.
        /// </summary>
        public TypeInfo GetTypeInfo()
        {
            return TypeInfoHelper.GetInfo<Pois>();
        }

        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObject CreateInstance()
            {
                // Returns an empty unmanaged instance with every field at its default.
                return new Pois();
            }

            [Preserve]
            public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
            {
                // Each scalar is copied from its backing field through the public setter. When
                // skipDefaults is true, a default value (0, null, 0d or false) is not written; for
                // example, _id 0 is skipped but _id 7 is written.
                var pois = (Pois)instance;
                if (!skipDefaults || pois._id != 0) pois.Id = pois._id;
                if (!skipDefaults || pois._name != null) pois.Name = pois._name;
                if (!skipDefaults || pois._category_id != 0) pois.CategoryId = pois._category_id;

                if (!skipDefaults || pois._track_ids != null)
                {
                    // The list is taken out and the field nulled so the TrackIds getter fetches a
                    // fresh list. Without this the getter would hand back the same list being
                    // read, and each Add would grow it inside its own loop.
                    var trackIds = pois._track_ids;
                    pois._track_ids = null;
                    // Clearing happens only when defaults are not skipped, so a skipDefaults copy
                    // appends to whatever the TrackIds list already holds.
                    if (!skipDefaults) pois.TrackIds.Clear();
                    if (trackIds != null)
                    {
                        for (int index = 0; index < trackIds.Count; index++)
                        {
                            // Each related object is added to the Realm first, with the same
                            // update flag, before being linked in the list.
                            pois.Realm.Add(trackIds[index], update);
                            pois.TrackIds.Add(trackIds[index]);
                        }
                    }
                }

                // Same take, null, clear and re-add steps as for TrackIds.
                if (!skipDefaults || pois._route_ids != null)
                {
                    var routeIds = pois._route_ids;
                    pois._route_ids = null;
                    if (!skipDefaults) pois.RouteIds.Clear();
                    if (routeIds != null)
                    {
                        for (int index = 0; index < routeIds.Count; index++)
                        {
                            pois.Realm.Add(routeIds[index], update);
                            pois.RouteIds.Add(routeIds[index]);
                        }
                    }
                }

                if (!skipDefaults || pois._content_nodes != null)
                {
                    var contentNodes = pois._content_nodes;
                    pois._content_nodes = null;
                    if (!skipDefaults) pois.ContentNodes.Clear();
                    if (contentNodes != null)
                    {
                        for (int index = 0; index < contentNodes.Count; index++)
                        {
                            pois.Realm.Add(contentNodes[index], update);
                            pois.ContentNodes.Add(contentNodes[index]);
                        }
                    }
                }

                if (!skipDefaults || pois._latitude != 0d) pois.Latitude = pois._latitude;
                if (!skipDefaults || pois._longitude != 0d) pois.Longitude = pois._longitude;
                // A false flag counts as the default, so under skipDefaults it is not written. The
                // write goes through the private favorite property.
                if (!skipDefaults || pois._favorite) pois.favorite = pois._favorite;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Always reports no key, since the class declares no primary key property.
                value = null;
                return false;
            }

            [Preserve]
            public RealmHelper()
            {
            }
        }
    }
}
