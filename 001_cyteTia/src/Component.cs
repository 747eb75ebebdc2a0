/*
 * Defines a Realm object with type and template strings, two lists of Disability objects and one
 * linked Attributes object, each mapped to a snake-case JSON key. Properties use private fields
 * until IsManaged is true and Realm storage after that. The lists are get-only and lazily cached,
 * so JSON data and callers fill the list the getter returns. RealmHelper's CopyToRealm, run on the
 * managed instance, writes the strings, moves list items into the managed lists, and adds
 * Attributes to the realm before linking it.
 */
using System;
using System.Collections.Generic;
using Realms;
using Realms.Weaving;
using Newtonsoft.Json;
using System.Collections;
using System.Reflection;
using System.ComponentModel;

namespace cyteTia
{
	[PreserveAttribute(AllMembers = true)]
	[WovenAttribute(typeof(Component.RealmHelper))]
	public class Component : Realms.RealmObject, IReflectableType
	{
		[WovenProperty]
		[PreserveAttribute]
		[JsonProperty("type")]
		public string Type
		{
			get { return IsManaged ? GetStringValue(nameof(Type)) : type; }
			set
			{
				if (!IsManaged)
				{
					type = value;
					RaisePropertyChanged(nameof(Type));
				}
				else
					SetStringValue(nameof(Type), value);
			}
		}

		[PreserveAttribute]
		[WovenProperty]
		[JsonProperty("template")]
		public string Template
		{
			get { return IsManaged ? GetStringValue(nameof(Template)) : template; }
			set
			{
				if (!IsManaged)
				{
					template = value;
					RaisePropertyChanged(nameof(Template));
				}
				else
					SetStringValue(nameof(Template), value);
			}
		}

		/// <summary>
		/// The ?? caches the first result, so an unmanaged object keeps its plain List until
		/// CopyToRealm resets the field.
		/// </summary>
		[PreserveAttribute]
		[WovenProperty]
		[JsonProperty("regular_disabilities")]
		public IList<Disability> RegularDisabilities { get { return regularDisabilities ?? (regularDisabilities = IsManaged ? GetListValue<Disability>(nameof(RegularDisabilities)): new List<Disability>()); } }

		[PreserveAttribute]
		[WovenProperty]
		[JsonProperty("negated_disabilities")]
		public IList<Disability> NegatedDisabilities { get { return negatedDisabilities ?? (negatedDisabilities = IsManaged ? GetListValue<Disability>(nameof(NegatedDisabilities)): new List<Disability>()); } }

		[PreserveAttribute]
		[WovenProperty]
		[JsonProperty("attributes")]
		public Attributes Attributes
		{
			get { return IsManaged ? GetObjectValue<Attributes>(nameof(Attributes)) : attributes; }
			set
			{
				if (!IsManaged)
				{
					attributes = value;
					RaisePropertyChanged(nameof(Attributes));
				}
				else
					SetObjectValue(nameof(Attributes), value);
			}
		}


		/// <summary>
		/// Fields hold values only while unmanaged; after that the getters read storage.
		/// </summary>
		string type;
		string template;
		IList<Disability> regularDisabilities;
		IList<Disability> negatedDisabilities;
		Attributes attributes;
		public TypeInfo GetTypeInfo() => TypeInfoHelper.GetInfo<Component>();

		sealed class RealmHelper : IRealmObjectHelper
		{
			[PreserveAttribute]
			public RealmHelper()
			{
			}

			public RealmObject CreateInstance() => new Component();

			[PreserveAttribute]
			public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
			{
				var target = (Component)instance;


				if (!skipDefaults || target.type != null)
				{ target.Type = target.type; }
				if (!skipDefaults || target.template != null)
				{ target.Template = target.template; }
				// Runs for every list when skipDefaults is false, and when it is true only if the
				// list was ever accessed.
				if(!skipDefaults || target.regularDisabilities!= null)
				{
					var originalCollection = target.regularDisabilities;
					// Resetting the field makes RegularDisabilities return the managed list, so
					// the items added below reach storage.
					target.regularDisabilities = null;
					// Clears only when skipDefaults is false; for example, three unmanaged items
					// then give a stored list of exactly three, while with skipDefaults true they
					// are appended.
					if (!skipDefaults)
						target.RegularDisabilities.Clear();
					
					if (originalCollection != null)
						for (int i = 0; i < originalCollection.Count; i++)
						{
							// Each Disability is added to the realm, passing update through,
							// before it is linked.
							target.Realm.Add(originalCollection[i], update);

							target.RegularDisabilities.Add(originalCollection[i]);
						}
				} 
				// NegatedDisabilities goes through the same save, reset, clear and re-add
				// sequence.
				if(!skipDefaults || target.negatedDisabilities!= null)
				{
					var originalCollection = target.negatedDisabilities;
					target.negatedDisabilities = null;
					if (!skipDefaults)
						target.NegatedDisabilities.Clear();
					
					if (originalCollection != null)
						for (int i = 0; i < originalCollection.Count; i++)
						{
							target.Realm.Add(originalCollection[i], update);

							target.NegatedDisabilities.Add(originalCollection[i]);
						}
				} 
				// Attributes is added with update before linking; the link is then assigned even
				// when null, whatever skipDefaults is.
				if (target.attributes != null)
				{ target.Realm.Add(target.attributes, update); }
				target.Attributes = target.attributes;

			}


			/// <summary>
			/// No property is marked PrimaryKey, so false is returned with a null value.
			/// </summary>
			[Preserve]
			public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
			{
				value = null;
				return false;
			}
		}

		[PreserveAttribute]
		public Component()
		{
		}
	}
}
