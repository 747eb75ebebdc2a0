/*
 * Defines a Realm-persisted record with an integer list Crd and the scalars Name, Delta, Dim and
 * Type, each mapped from the same name in lowercase as its JSON key. Properties use private fields
 * while unmanaged and Realm storage once IsManaged is true. The nested RealmHelper copies the
 * fields into storage through those properties.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Newtonsoft.Json;
using Realms;
using Realms.Weaving;

namespace cyteTia
{
    [Preserve(AllMembers = true)] [Realms.Woven(typeof(Polyline.RealmHelper))] public class Polyline : Realms.RealmObject, IReflectableType

    {
        /// <summary>
        /// Cached list: the Crd getter fills it lazily with the Realm list when managed, or a new
        /// List otherwise.
        /// </summary>
        private IList<int> _crd;
        private string _name;
        private bool _delta;
        private int _dim;
        private string _type;

        //omit primary key 
        [WovenProperty]
        [Preserve]
        [JsonProperty("crd")]
        public IList<int> Crd
        {
            get
            {
                if (_crd == null)
                {
                    if (IsManaged) _crd = GetListValue<int>(nameof(Crd));
                    else _crd = new List<int>();
                }
                return _crd;
            }
        }
        [WovenProperty]
        [Preserve]
        [JsonProperty("name")]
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
        [Preserve]
        [JsonProperty("delta")]
        public bool Delta
        {
            get { return IsManaged ? GetBooleanValue(nameof(Delta)) : _delta; }
            set
            {
                if (!IsManaged) { _delta = value; RaisePropertyChanged("Delta"); }
                else SetBooleanValue(nameof(Delta), value);
            }
        }
        [WovenProperty]
        [Preserve]
        [JsonProperty("dim")]
        public int Dim
        {
            // The Realm integer read is cast to int; unmanaged objects return the field.
            get { return IsManaged ? (int)GetRealmIntegerValue<int>(nameof(Dim)) : _dim; }
            set
            {
                if (!IsManaged) { _dim = value; RaisePropertyChanged("Dim"); }
                else SetRealmIntegerValue<int>(nameof(Dim), value);
            }
        }

        [WovenProperty]
        [Preserve]
        [JsonProperty("type")]
        public string Type
        {
            get { return IsManaged ? GetStringValue(nameof(Type)) : _type; }
            set
            {
                if (!IsManaged) { _type = value; RaisePropertyChanged("Type"); }
                else SetStringValue(nameof(Type), value);
            }
        }

        [Preserve]
        public Polyline()
        {
        }

        public TypeInfo GetTypeInfo()
        {
            return TypeInfoHelper.GetInfo<Polyline>();
        }

        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObject CreateInstance()
            {
                return new Polyline();
            }

            [Preserve]
            public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
            {
                var polyline = (Polyline)instance;
                // The list is taken and the field nulled so the Crd getter returns a fresh list
                // rather than the one being iterated. Plain ints need no Realm.Add, unlike the
                // TrackIds items in Pois.
                if (!skipDefaults || polyline._crd != null)
                {
                    var crd = polyline._crd;
                    polyline._crd = null;
                    // With skipDefaults true the Crd list is not cleared, so a stored [1, 2] plus
                    // a field list [3] becomes [1, 2, 3].
                    if (!skipDefaults) polyline.Crd.Clear();
                    if (crd != null)
                    {
                        for (int index = 0; index < crd.Count; index++)
                        {
                            polyline.Crd.Add(crd[index]);
                        }
                    }
                }
                if (!skipDefaults || polyline._name != null) polyline.Name = polyline._name;
                // False counts as Delta's default and 0 as Dim's, so under skipDefaults neither is
                // written.
                if (!skipDefaults || polyline._delta) polyline.Delta = polyline._delta;
                if (!skipDefaults || polyline._dim != 0) polyline.Dim = polyline._dim;
                if (!skipDefaults || polyline._type != null) polyline.Type = polyline._type;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // No primary key: the helper always reports none with a null value.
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
