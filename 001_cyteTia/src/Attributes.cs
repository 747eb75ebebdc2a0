/*
 * Holds a set of optional fields as a Realm object with no primary key: eight strings, among them
 * text, address, phone and opening hours, and four lists of related objects. Each string property
 * uses its private field while unmanaged and Realm storage once IsManaged is true. Each list
 * property is get-only and lazily caches either a plain List or the managed list from
 * GetListValue, so callers change the list the getter returns. The nested RealmHelper's
 * CopyToRealm, run on the managed instance, writes the field values into storage and moves list
 * items into the managed lists.
 */
using Realms;
using System;
using System.Collections.Generic;
using Realms.Weaving;
using System.Reflection;
using Newtonsoft.Json;

namespace cyteTia
{
    [Realms.PreserveAttribute(AllMembers = true)]
    [Realms.WovenAttribute(typeof(Attributes.RealmHelper))]
    public class Attributes : Realms.RealmObject, IReflectableType
    {
        /// <summary>
        /// List fields start null; a non-null value is either a plain List created on first
        /// unmanaged access or the cached managed list, and CopyToRealm relies on resetting it to
        /// tell these apart.
        /// </summary>
        private IList<Image> _Images;
        /// <summary>
        /// String fields carry values only while unmanaged; once IsManaged is true the getters read
        /// storage and no longer look at these fields.
        /// </summary>
        private String _Text;
        private String _Address;
        private String _Zipcode;
        private String _City;
        private String _Website;
        private String _Phone;
        private String _OpeningHours;
        private IList<Icon> _Icons;
        private String _Headline;
        private IList<Document> _Documents;
        /// <summary>
        /// Backs AList, read from the JSON key list; each item wraps one string.
        /// </summary>
        private IList<AttrList> _AList;

        [Realms.PreserveAttribute]
        public Attributes()
        {
        }

        #region Properties

        /// <summary>
        /// With no setter, Json.NET fills the list this getter returns instead of assigning a new
        /// one.
        /// </summary>
        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("images")]
        public IList<Image> Images
        {
            get
            {
                // The first access decides which kind of list is cached, and it stays cached until
                // CopyToRealm sets the field back to null.
                if (_Images == null)
                {
                    if (IsManaged)
                    {
                        // Later reads return this same managed list without fetching it again.
                        _Images = GetListValue<Image>(nameof(Images));
                    }
                    else
                    {
                        // An unmanaged object gets an empty List, so callers and Json.NET can add
                        // images before the object is stored.
                        _Images = new List<Image>();
                    }
                }

                return _Images;
            }
        }

        /// <summary>
        /// Every string property in this class follows this pattern: unmanaged reads and writes use
        /// the field, managed ones go through GetStringValue and SetStringValue.
        /// </summary>
        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("text")]
        public String Text
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Text));
                }

                return _Text;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Text), value);
                }
                else
                {
                   _Text = value;
                   // Only the unmanaged branch raises PropertyChanged itself.
                   RaisePropertyChanged(nameof(Text));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("address")]
        public String Address
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Address));
                }

                return _Address;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Address), value);
                }
                else
                {
                   _Address = value;
                   RaisePropertyChanged(nameof(Address));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("zipcode")]
        public String Zipcode
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Zipcode));
                }

                return _Zipcode;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Zipcode), value);
                }
                else
                {
                   _Zipcode = value;
                   RaisePropertyChanged(nameof(Zipcode));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("city")]
        public String City
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(City));
                }

                return _City;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(City), value);
                }
                else
                {
                   _City = value;
                   RaisePropertyChanged(nameof(City));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("website")]
        public String Website
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Website));
                }

                return _Website;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Website), value);
                }
                else
                {
                   _Website = value;
                   RaisePropertyChanged(nameof(Website));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("phone")]
        public String Phone
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Phone));
                }

                return _Phone;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Phone), value);
                }
                else
                {
                   _Phone = value;
                   RaisePropertyChanged(nameof(Phone));
                }
            }
        }

        /// <summary>
        /// The JSON key opening_hours does not match the property name, so this attribute is what
        /// lets deserialization fill the property.
        /// </summary>
        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("opening_hours")]
        public String OpeningHours
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(OpeningHours));
                }

                return _OpeningHours;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(OpeningHours), value);
                }
                else
                {
                   _OpeningHours = value;
                   RaisePropertyChanged(nameof(OpeningHours));
                }
            }
        }

        /// <summary>
        /// Icons, Documents and AList use the same lazy caching as Images, each with its own item
        /// type.
        /// </summary>
        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("icons")]
        public IList<Icon> Icons
        {
            get
            {
                if (_Icons == null)
                {
                    if (IsManaged)
                    {
                        _Icons = GetListValue<Icon>(nameof(Icons));
                    }
                    else
                    {
                        _Icons = new List<Icon>();
                    }
                }

                return _Icons;
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("headline")]
        public String Headline
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Headline));
                }

                return _Headline;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Headline), value);
                }
                else
                {
                   _Headline = value;
                   RaisePropertyChanged(nameof(Headline));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("documents")]
        public IList<Document> Documents
        {
            get
            {
                if (_Documents == null)
                {
                    if (IsManaged)
                    {
                        _Documents = GetListValue<Document>(nameof(Documents));
                    }
                    else
                    {
                        _Documents = new List<Document>();
                    }
                }

                return _Documents;
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("list")]
        public IList<AttrList> AList
        {
            get
            {
                if (_AList == null)
                {
                    if (IsManaged)
                    {
                        _AList = GetListValue<AttrList>(nameof(AList));
                    }
                    else
                    {
                        _AList = new List<AttrList>();
                    }
                }

                return _AList;
            }
        }
        #endregion

        #region Internals
        /// <summary>
        /// Supplies IReflectableType with the type info that Realm's TypeInfoHelper gives for this
        /// class.
        /// </summary>
        public TypeInfo GetTypeInfo() => TypeInfoHelper.GetInfo<Attributes>();


        /// <summary>
        /// Linked to the class through WovenAttribute; it creates instances, copies unmanaged field
        /// values into storage and reports that there is no primary key.
        /// </summary>
        private class RealmHelper : IRealmObjectHelper
        {
            [Realms.PreserveAttribute]
            public RealmHelper()
            {
            }

            public RealmObject CreateInstance() => new Attributes();

            /// <summary>
            /// The assignments below reach storage only because the instance is already managed
            /// here. Each skipDefaults check lets a partly filled object leave stored values alone
            /// wherever its field is null.
            /// </summary>
            [Realms.PreserveAttribute]
            public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
            {
                var target = (Attributes)instance;

              // This block runs for every list when skipDefaults is false, and when it is true
              // only if the list was ever accessed; for example, an unmanaged object with two
              // images and skipDefaults false ends up storing exactly those two.
              if (!skipDefaults || target._Images != null) { 
                    // Keeps the unmanaged items before the cached field is reset.
                    var originalCollection = target._Images; 
                    // Setting the cache to null makes the next Images read fetch the managed list;
                    // otherwise the items would be appended to the old plain List and never
                    // stored.
                    target._Images = null;
                    if (!skipDefaults)
                    {
                        // Clearing only when skipDefaults is false makes the stored list match the
                        // source; with skipDefaults true the source items are appended to what is
                        // already stored.
                        target.Images.Clear();
                    }

                    if (originalCollection != null)
                    {
                        // Iterates the saved source, which is not changed while its items are
                        // linked.
                        for (int i = 0; i < originalCollection.Count; i++)
                        {
                            // Each item is added to the realm, passing update through, before it
                            // is linked into the list.
                            target.Realm.Add(originalCollection[i], update);
                            // Images now returns the managed list cached after the reset, not the
                            // saved source.
                            target.Images.Add(originalCollection[i]);
                        }
                    }
                }
              // A null string is written only when skipDefaults is false, which clears the stored
              // value; when it is true, nulls are skipped.
              if (!skipDefaults || target._Text != null) { target.Text = target._Text; }
              if (!skipDefaults || target._Address != null) { target.Address = target._Address; }
              if (!skipDefaults || target._Zipcode != null) { target.Zipcode = target._Zipcode; }
              if (!skipDefaults || target._City != null) { target.City = target._City; }
              if (!skipDefaults || target._Website != null) { target.Website = target._Website; }
              if (!skipDefaults || target._Phone != null) { target.Phone = target._Phone; }
              if (!skipDefaults || target._OpeningHours != null) { target.OpeningHours = target._OpeningHours; }
              // Icons, Documents and AList follow the same sequence as Images: save the source,
              // reset the cache, clear when not skipping defaults, then add and link each item.
              if (!skipDefaults || target._Icons != null) { 
                    var originalCollection = target._Icons; 
                    target._Icons = null;
                    if (!skipDefaults)
                    {
                        target.Icons.Clear();
                    }

                    if (originalCollection != null)
                    {
                        for (int i = 0; i < originalCollection.Count; i++)
                        {
                            target.Realm.Add(originalCollection[i], update);
                            // The item is linked into the managed Icons list, which was fetched
                            // after the reset.
                            target.Icons.Add(originalCollection[i]);
                        }
                    }
                }
              if (!skipDefaults || target._Headline != null) { target.Headline = target._Headline; }
              // Same sequence for Documents; an untouched Documents list is skipped when
              // skipDefaults is true.
              if (!skipDefaults || target._Documents != null) { 
                    var originalCollection = target._Documents; 
                    target._Documents = null;
                    if (!skipDefaults)
                    {
                        target.Documents.Clear();
                    }

                    if (originalCollection != null)
                    {
                        for (int i = 0; i < originalCollection.Count; i++)
                        {
                            target.Realm.Add(originalCollection[i], update);
                            target.Documents.Add(originalCollection[i]);
                        }
                    }
                }
              // Same sequence for the AttrList items of AList.
              if (!skipDefaults || target._AList != null) { 
                    var originalCollection = target._AList; 
                    target._AList = null;
                    if (!skipDefaults)
                    {
                        target.AList.Clear();
                    }

                    if (originalCollection != null)
                    {
                        for (int i = 0; i < originalCollection.Count; i++)
                        {
                            target.Realm.Add(originalCollection[i], update);
                            target.AList.Add(originalCollection[i]);
                        }
                    }
                }
            }
            /// <summary>
            /// No property is marked PrimaryKey, so false is returned with a null value.
            /// </summary>
            [Realms.PreserveAttribute]
            public Boolean TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                value = null;
                return false;
            }
        }
        #endregion
    }
}
