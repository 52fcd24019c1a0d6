/*
 * Maps the running platform to the strings used as keys by the URL tables in PlayerSettingsValue.
 * Android gives "Android", and every other platform, the editor included, gives "iOS".
 */
namespace Utilities
{
    public static class Platform
    {
        public static string OS
        {
            get
            {
                switch (UnityEngine.Application.platform)
                {
                    case UnityEngine.RuntimePlatform.Android:
                        return "Android";
                    case UnityEngine.RuntimePlatform.IPhonePlayer:
                        return "iOS";
                    default:
                        return "iOS";
                }
            }

        }
    }
}
