/*
 * Three topic names with implicit values 0, 1 and 2, no attributes.
 */
namespace Shared.Enums
{
    public enum FirbaseNotificationTopicEnum
    {
        DisneyNews,
        TestingTesting,
        Beta
    }
}
