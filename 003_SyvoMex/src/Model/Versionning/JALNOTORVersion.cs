/*
 * Holds a four-part version number as integers, fills it either from a SoftwareVersionInfo version
 * string or from a firmware text containing "Version: ", and orders two such versions through
 * System.Version. Both parsers split on '.' and assign the parts in order. Parts missing from the
 * input keep the values the object already had, and a part that fails int.TryParse becomes 0.
 * Exceptions inside the parsers are logged and reported as false rather than thrown.
 */
using SyvoMex.Log;

using System;

namespace SyvoMex.Model.Versionning
{
    /// <summary>
    /// Helper de gestion des versions (format 'M.m.r.R' où M - major / m - minor / r - release candidate / R - revision)
    /// </summary>
    public class JALNOTORVersion
    {
        public int major { get; set; }
        public int minor { get; set; }
        public int release { get; set; }
        public int revision { get; set; }

        public static readonly string KEY_JALNOTOR_VERSION_SEP = ".";

        /// <summary>
        /// Returns false when info or its version is null, and otherwise returns true even if no
        /// part parsed. For example, "2.5" sets major 2 and minor 5 and leaves release and revision
        /// untouched, and "2.x.1" gives 2, 0, 1. Parts after the fourth are ignored.
        /// </summary>
        public bool from(SoftwareVersionInfo info)
        {
            try
            {
                if (info != null && info.version != null)
                {
                    string[] splittedVersion = info.version.Split(KEY_JALNOTOR_VERSION_SEP.ToCharArray());
                    // Split always yields at least one element, so major is always assigned, and
                    // an empty version string sets it to 0.
                    if (splittedVersion.Length >= 1)
                    {
                        int.TryParse(splittedVersion[0], out int major);
                        this.major = major;
                    }
                    if (splittedVersion.Length >= 2)
                    {
                        int.TryParse(splittedVersion[1], out int minor);
                        this.minor = minor;
                    }
                    if (splittedVersion.Length >= 3)
                    {
                        int.TryParse(splittedVersion[2], out int release);
                        this.release = release;
                    }
                    if (splittedVersion.Length >= 4)
                    {
                        int.TryParse(splittedVersion[3], out int revision);
                        this.revision = revision;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(e));
                return false;
            }
        }

        public bool tagVersionFromString(string FW_VERS)
        {
            try
            {
                // Takes the 5 characters after the last "Version: ". For example, "Version: 1.2.3"
                // gives "1.2.3", so a fourth part is normally cut off. Without the marker, or with
                // fewer than 5 characters left, the method returns false.
                if (FW_VERS.LastIndexOf("Version: ") < 0)
                {
                    return false;
                }
                // The offset 9 is the length of "Version: ", so the five characters start right
                // after the marker.
                string version = FW_VERS.Substring(FW_VERS.LastIndexOf("Version: ") + 9, 5);
                string[] splittedVersion = version.Split(KEY_JALNOTOR_VERSION_SEP.ToCharArray());
                if (splittedVersion.Length >= 1)
                {
                    int.TryParse(splittedVersion[0], out int major);
                    this.major = major;
                }
                if (splittedVersion.Length >= 2)
                {
                    int.TryParse(splittedVersion[1], out int minor);
                    this.minor = minor;
                }
                if (splittedVersion.Length >= 3)
                {
                    int.TryParse(splittedVersion[2], out int release);
                    this.release = release;
                }
                if (splittedVersion.Length >= 4)
                {
                    int.TryParse(splittedVersion[3], out int revision);
                    this.revision = revision;
                }
                return true;
            }
            catch (Exception e)
            {
                LoggerHandler.getInstance().Logger.add(new LogItem(e));
                return false;
            }
        }

        public int compare(JALNOTORVersion version)
        {
            System.Version v1 = new System.Version(this.major, this.minor, this.release, this.revision);
            System.Version V2 = new System.Version(version.major, version.minor, version.release, version.revision);
            return v1.CompareTo(V2);
        }

    }
}
