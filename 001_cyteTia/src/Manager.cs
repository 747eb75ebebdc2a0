using Realms;

namespace cyteTia
{
    /// <summary>
    /// Opens the local store of one language ("en", "de"), each in its own file.
    /// </summary>
    public static class Manager
    {
        public static Realm GetRealm(string lang)
        {
            var config = new RealmConfiguration(lang + ".realm") { ShouldDeleteIfMigrationNeeded = true };
            return Realm.GetInstance(config);
        }
    }

    /// <summary>
    /// The same store under its older name.
    /// </summary>
    public static class Repository
    {
        public static Realm GetRealm(string lang) => Manager.GetRealm(lang);
    }
}
