/*
 * Defines a Realm object keyed by an integer Id, with a name and a link to one Image. Properties
 * use private fields until IsManaged is true and Realm storage after that. RealmHelper reports Id
 * as the primary key. Its CopyToRealm writes Name, then adds the linked Image to the realm before
 * assigning the link.
 */
using Realms;
using System;
using Realms.Weaving;
using System.ComponentModel;
using System.Reflection;
using Newtonsoft.Json;

namespace cyteTia
{
    [Realms.PreserveAttribute(AllMembers = true)]
    [Realms.WovenAttribute(typeof(Category.RealmHelper))]
    public class Category : Realms.RealmObject, IReflectableType
    {
        /// <summary>
        /// Holds Id only while unmanaged; TryGetPrimaryKeyValue reads it through the property.
        /// </summary>
        private Int32 _Id;
        private String _Name;
        /// <summary>
        /// Holds an unmanaged Image, which CopyToRealm adds to the realm along with this object.
        /// </summary>
        private Image _Image;

        [Realms.PreserveAttribute]
        public Category()
        {
        }

        #region Properties

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [Realms.PrimaryKey]
        [JsonProperty("id")]
        public Int32 Id
        {
            get
            {
                if (IsManaged)
                {
                    // The generic integer read is cast back to Int32.
                    return (Int32)GetRealmIntegerValue<Int32>(nameof(Id));
                }

                return _Id;
            }
            set
            {
                if (IsManaged)
                {
                    // Managed writes use the unique-value setter, in line with the PrimaryKey
                    // attribute on this property.
                    SetRealmIntegerValueUnique<Int32>(nameof(Id), value);
                }
                else
                {
                   _Id = value;
                   RaisePropertyChanged(nameof(Id));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("name")]
        public String Name
        {
            get
            {
                if (IsManaged)
                {
                    return GetStringValue(nameof(Name));
                }

                return _Name;
            }
            set
            {
                if (IsManaged)
                {
                    SetStringValue(nameof(Name), value);
                }
                else
                {
                   _Name = value;
                   RaisePropertyChanged(nameof(Name));
                }
            }
        }

        [Realms.PreserveAttribute]
        [Realms.WovenProperty]
        [JsonProperty("image")]
        public Image Image
        {
            get
            {
                if (IsManaged)
                {
                    // Returns the linked Image from storage, not from the field.
                    return GetObjectValue<Image>(nameof(Image));
                }

                return _Image;
            }
            set
            {
                if (IsManaged)
                {
                    SetObjectValue(nameof(Image), value);
                }
                else
                {
                   _Image = value;
                   RaisePropertyChanged(nameof(Image));
                }
            }
        }
        #endregion

        #region Internals
        public TypeInfo GetTypeInfo() => TypeInfoHelper.GetInfo<Category>();


        private class RealmHelper : IRealmObjectHelper
        {
            [Realms.PreserveAttribute]
            public RealmHelper()
            {
            }

            public RealmObject CreateInstance() => new Category();

            [Realms.PreserveAttribute]
            public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
            {
                var target = (Category)instance;

              // Id is not written here; it is reported to the caller through
              // TryGetPrimaryKeyValue.
              if (!skipDefaults || target._Name != null) { target.Name = target._Name; }
              // The Image is added first, passing update through, so the assignment below links an
              // object that is already in the realm.
              if (target._Image != null) { target.Realm.Add(target._Image, update); }
                // Assigned regardless of skipDefaults, so a null field clears any stored link.
                target.Image = target._Image;
            }
            [Realms.PreserveAttribute]
            public Boolean TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                var target = (Category)instance;
                // Boxes the current Id, read from storage when managed and from the field
                // otherwise.
                value = target.Id;
                return true;
            }
        }
        #endregion
    }
}
