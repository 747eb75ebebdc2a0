using Realms;

namespace cyteTia
{
    /// <summary>
    /// Remarks the trip service attaches to a stop or a location.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Notes : RealmObject
    {
    }

    [Preserve(AllMembers = true)]
    public class LocationNotes : RealmObject
    {
    }
}
