/*
 * Defines a Realm object that holds one Uuid string and has no primary key. Uuid uses the private
 * field until IsManaged is true and storage after that. RealmHelper copies the field into storage
 * once the object is managed.
 */
using Realms.Weaving;
using System.Reflection;
using Realms;
using Newtonsoft.Json;

namespace cyteTia
{
	[PreserveAttribute(AllMembers = true)]
	[WovenAttribute(typeof(Child.RealmHelper))]
	public class Child : Realms.RealmObject, IReflectableType
	{
		[WovenProperty]
		[PreserveAttribute]
		[JsonProperty("uuid")]
		public string Uuid
		{
			get { return IsManaged ? GetStringValue(nameof(Uuid)) : uuid; }
			set
			{
				if (!IsManaged)
				{
					uuid = value;
					RaisePropertyChanged(nameof(Uuid));
				}
				else
					SetStringValue(nameof(Uuid), value);
			}
		}

		string uuid;
		public TypeInfo GetTypeInfo() => TypeInfoHelper.GetInfo<Child>();

		sealed class RealmHelper : IRealmObjectHelper
		{
			[PreserveAttribute]
			public RealmHelper()
			{
			}

			public RealmObject CreateInstance() => new Child();

			[PreserveAttribute]
			public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
			{
				var target = (Child)instance;

				// A null uuid is written only when skipDefaults is false.
				if (!skipDefaults || target.uuid != null)
				{ target.Uuid = target.uuid; }

			}


			/// <summary>
			/// Uuid is not marked PrimaryKey, so no key is reported.
			/// </summary>
			[Preserve]
			public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
			{
				value = null;
				return false;
			}
		}

		[PreserveAttribute]
		public Child()
		{
		}
	}
}
