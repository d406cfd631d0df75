// Stand-in for the Android runtime's ResourceIdManager (Mono.Android): Android is not here, so
// there are no library resource ids to update and the ids keep the values aapt gave them.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
