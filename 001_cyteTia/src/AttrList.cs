/*
 * Wraps one string in a Realm object that has no primary key. Value uses its private field while
 * the object is unmanaged and Realm storage once IsManaged is true. The nested RealmHelper creates
 * instances and copies the field into storage.
 */
using Realms;
using System;
using Realms.Weaving;
using System.Reflection;
using Newtonsoft.Json;

namespace cyteTia
{
    [Realms.PreserveAttribute(AllMembers = true)]
    [Realms.WovenAttribute(typeof(AttrList.RealmHelper))]
    public class AttrList : Realms.RealmObject, IReflectableType
    {
        /// <summary>
        /// Holds Value only while the object is unmanaged; once it is managed, reads go to storage
        /// and ignore this field.
        /// </summary>
        private String _Value;

        [Realms.PreserveAttribute]
        public AttrList()
        {
        }

        #region Properties

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("value")]
        public String Value
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Value));
                }

                return _Value;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Value), value);
                }
                else
                {
                   _Value = value;
                   // Only the unmanaged branch raises PropertyChanged here.
                   RaisePropertyChanged(nameof(Value));
                }
            }
        }

        #endregion

        #region Internals
        public TypeInfo GetTypeInfo() => TypeInfoHelper.GetInfo<AttrList>();


        private class RealmHelper : IRealmObjectHelper
        {
            [Realms.PreserveAttribute]
            public RealmHelper()
            {
            }

            public RealmObject CreateInstance() => new AttrList();

            [Realms.PreserveAttribute]
            public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
            {
                var target = (AttrList)instance;

              // With skipDefaults true a null field is skipped and the stored value stays;
              // otherwise the field, null included, is written through the setter, which reaches
              // storage only because IsManaged is already true when this runs.
              if (!skipDefaults || target._Value != null) { target.Value = target._Value; }
            }
            [Realms.PreserveAttribute]
            public Boolean TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                value = null;
                // No property is marked PrimaryKey, so no key is reported.
                return false;
            }
        }
        #endregion
    }
}
