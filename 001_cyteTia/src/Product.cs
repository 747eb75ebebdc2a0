/*
 * Defines a Realm-persisted record of eleven string properties, each mapped to a JSON key by
 * JsonProperty. Every property reads and writes its private field while the object is unmanaged,
 * and goes through Realm string storage once IsManaged is true. It raises PropertyChanged itself
 * only on the unmanaged path. The nested RealmHelper creates empty instances and copies each
 * non-skipped field into storage through its setter. It also reports that the type has no primary
 * key value.
 */
using Newtonsoft.Json;
using Realms;
using Realms.Weaving;
using System.Reflection;

namespace cyteTia
{
    [Realms.Woven(typeof(Product.RealmHelper))] [Preserve(AllMembers = true)] public class Product : Realms.RealmObject, IReflectableType

    {
        /// <summary>
        /// All fields start null, which is also the value CopyToRealm treats as the default to
        /// skip.
        /// </summary>
        private string _name;
        private string _num;
        private string _line;
        private string _catOut;
        private string _catIn;
        private string _catCode;
        private string _catOutS;
        private string _catOutL;
        private string _operatorCode;
        private string _operator;
        private string _admin;

        [WovenProperty]
        [JsonProperty("name")]
        [Preserve]
        public string Name
        {
            // Managed objects read by the nameof string, so renaming the property changes the name
            // passed to Realm.
            get { return IsManaged ? GetStringValue(nameof(Name)) : _name; }
            set
            {
                // The field is set before RaisePropertyChanged, so a listener reading Name sees
                // the new value.
                if (!IsManaged) { _name = value; RaisePropertyChanged("Name"); }
                else SetStringValue(nameof(Name), value);
            }
        }
        [WovenProperty]
        [Preserve]
        [JsonProperty("num")]
        public string Num
        {
            get { return IsManaged ? GetStringValue(nameof(Num)) : _num; }
            set
            {
                if (!IsManaged) { _num = value; RaisePropertyChanged("Num"); }
                else SetStringValue(nameof(Num), value);
            }
        }

        [JsonProperty("line")]
        [Preserve]
        [WovenProperty]
        public string Line
        {
            get { return IsManaged ? GetStringValue(nameof(Line)) : _line; }
            set
            {
                if (!IsManaged) { _line = value; RaisePropertyChanged("Line"); }
                else SetStringValue(nameof(Line), value);
            }
        }
        [JsonProperty("catOut")]
        [WovenProperty]
        [Preserve]
        public string CatOut
        {
            get { return IsManaged ? GetStringValue(nameof(CatOut)) : _catOut; }
            set
            {
                if (!IsManaged) { _catOut = value; RaisePropertyChanged("CatOut"); }
                else SetStringValue(nameof(CatOut), value);
            }
        }
        [WovenProperty]
        [Preserve]
        [JsonProperty("catIn")]
        public string CatIn
        {
            get { return IsManaged ? GetStringValue(nameof(CatIn)) : _catIn; }
            set
            {
                if (!IsManaged) { _catIn = value; RaisePropertyChanged("CatIn"); }
                else SetStringValue(nameof(CatIn), value);
            }
        }
        [WovenProperty]
        [Preserve]
        [JsonProperty("catCode")]
        public string CatCode
        {
            get { return IsManaged ? GetStringValue(nameof(CatCode)) : _catCode; }
            set
            {
                if (!IsManaged) { _catCode = value; RaisePropertyChanged("CatCode"); }
                else SetStringValue(nameof(CatCode), value);
            }
        }
        [JsonProperty("catOutS")]
        [Preserve]
        [WovenProperty]
        public string CatOutS
        {
            get { return IsManaged ? GetStringValue(nameof(CatOutS)) : _catOutS; }
            set
            {
                if (!IsManaged) { _catOutS = value; RaisePropertyChanged("CatOutS"); }
                else SetStringValue(nameof(CatOutS), value);
            }
        }
        [JsonProperty("catOutL")]
        [Preserve]
        [WovenProperty]
        public string CatOutL
        {
            get { return IsManaged ? GetStringValue(nameof(CatOutL)) : _catOutL; }
            set
            {
                if (!IsManaged) { _catOutL = value; RaisePropertyChanged("CatOutL"); }
                else SetStringValue(nameof(CatOutL), value);
            }
        }
        /// <summary>
        /// OperatorCode and Operator are separate strings; the JSON keys "operatorCode" and
        /// "operator" map to them independently.
        /// </summary>
        [JsonProperty("operatorCode")]
        [Preserve]
        [WovenProperty]
        public string OperatorCode
        {
            get { return IsManaged ? GetStringValue(nameof(OperatorCode)) : _operatorCode; }
            set
            {
                if (!IsManaged) { _operatorCode = value; RaisePropertyChanged("OperatorCode"); }
                else SetStringValue(nameof(OperatorCode), value);
            }
        }
        [JsonProperty("operator")]
        [Preserve]
        [WovenProperty]
        public string Operator
        {
            get { return IsManaged ? GetStringValue(nameof(Operator)) : _operator; }
            set
            {
                if (!IsManaged) { _operator = value; RaisePropertyChanged("Operator"); }
                else SetStringValue(nameof(Operator), value);
            }
        }
        [JsonProperty("admin")]
        [Preserve]
        [WovenProperty]
        public string Admin
        {
            get { return IsManaged ? GetStringValue(nameof(Admin)) : _admin; }
            set
            {
                if (!IsManaged) { _admin = value; RaisePropertyChanged("Admin"); }
                else SetStringValue(nameof(Admin), value);
            }
        }

        [Preserve]
        public Product()
        {
        }

        /// <summary>
        /// Delegates to TypeInfoHelper for this type's TypeInfo, as IReflectableType requires.
        /// </summary>
        public TypeInfo GetTypeInfo()
        {
            return TypeInfoHelper.GetInfo<Product>();
        }

        private class RealmHelper : IRealmObjectHelper
        {
            public RealmObject CreateInstance()
            {
                // Returns a new unmanaged Product with every field null.
                return new Product();
            }

            [Preserve]
            public void CopyToRealm(RealmObject instance, bool update, bool skipDefaults)
            {
                // Each field is copied through its setter, which writes Realm storage once the
                // object is managed. With skipDefaults true, only non-null strings are written:
                // for _name "A" and _num null, Name is set and Num is not. An empty string is not
                // null, so it is still written.
                var product = (Product)instance;
                if (!skipDefaults || product._name != null) product.Name = product._name;
                if (!skipDefaults || product._num != null) product.Num = product._num;
                if (!skipDefaults || product._line != null) product.Line = product._line;
                if (!skipDefaults || product._catOut != null) product.CatOut = product._catOut;
                if (!skipDefaults || product._catIn != null) product.CatIn = product._catIn;
                if (!skipDefaults || product._catCode != null) product.CatCode = product._catCode;
                if (!skipDefaults || product._catOutS != null) product.CatOutS = product._catOutS;
                if (!skipDefaults || product._catOutL != null) product.CatOutL = product._catOutL;
                if (!skipDefaults || product._operatorCode != null) product.OperatorCode = product._operatorCode;
                if (!skipDefaults || product._operator != null) product.Operator = product._operator;
                if (!skipDefaults || product._admin != null) product.Admin = product._admin;
            }

            [Preserve]
            public bool TryGetPrimaryKeyValue(RealmObject instance, out object value)
            {
                // Always returns false with a null value, since Product declares no primary key.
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
