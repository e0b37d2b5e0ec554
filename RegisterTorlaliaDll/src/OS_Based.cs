/*
 * Reports which Windows release the process runs on, as a value of a nested enum, through one
 * static property. Each read of the property checks the major and minor version numbers, and for
 * 4.0 the platform too, against fixed cases. Nothing is cached or shared between calls.
 */
using System;

namespace RegisterTorlaliaDll
{
    internal sealed class OS_Based
    {
        #region Members
        /// <summary>
        /// Values count up from 0 in declaration order, so Windows_95 is 0 and Windows_8 is 11.
        /// </summary>
        internal enum OS { Windows_95, Windows_98, Windows_ME, Windows_NT4, Windows_2000, Windows_XP, Windows_2003, Windows_Vista, Windows_2008, Windows_7, Windows_2008_R2, Windows_8 };
        #endregion

        #region public
        /// <summary>
        /// Maps the OSVersion major.minor to an OS value; only 4.0 also checks the platform. Any
        /// pair not listed, such as 6.3 or 10.0, returns the initial Windows_95.
        /// </summary>
        public static OS CurrentOS
        {
            get
            {
                OS os = OS.Windows_95;
                // Environment.OSVersion is read on every get of the property, so each call repeats
                // the whole lookup.
                int major = Environment.OSVersion.Version.Major;
                int minor = Environment.OSVersion.Version.Minor;
                PlatformID platform = Environment.OSVersion.Platform;

                // The outer switch picks the release family by major number, and each inner switch
                // picks the release by minor number.
                switch (major)
                {
                    case 4:
                        switch (minor)
                        {
                            case 0:
                                // Windows 95 and NT 4 both report 4.0, so the platform tells them
                                // apart; any other platform keeps Windows_95.
                                if (platform == PlatformID.Win32Windows)
                                {
                                    os = OS.Windows_95;
                                }
                                if (platform == PlatformID.Win32NT)
                                {
                                    os = OS.Windows_NT4;
                                }
                                break;
                            // Minor is compared as a whole integer, so 4.10 matches here, while
                            // 4.1 matches no case and keeps Windows_95.
                            case 10:
                                os = OS.Windows_98;
                                break;
                            case 90:
                                os = OS.Windows_ME;
                                break;
                            default:
                                break;
                        }
                        break;
                    // Only the minor number is checked for major 5, and any minor above 2 keeps
                    // the Windows_95 fallback.
                    case 5:
                        switch (minor)
                        {
                            case 0:
                                os = OS.Windows_2000;
                                break;
                            case 1:
                                os = OS.Windows_XP;
                                break;
                            case 2:
                                os = OS.Windows_2003;
                                break;
                            default:
                                break;
                        }
                        break;
                    // Within major 6, minor decides: 0 is Vista, 1 is Windows_7, 2 is Windows_8.
                    // Server editions with the same numbers get these names.
                    case 6:
                        switch (minor)
                        {
                            case 0:
                                os = OS.Windows_Vista;
                                break;
                            case 1:
                                os = OS.Windows_7;
                                break;
                            case 2:
                                os = OS.Windows_8;
                                break;
                            default:
                                break;
                        }
                        break;
                    // A major version of 3 or below also lands here and leaves os at its starting
                    // value.
                    default:
                        break;
                }
                return os;
            }
        }
        #endregion
    }
}
