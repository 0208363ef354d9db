/*
 * Wraps a list of SoftwareVersionInfo and converts it to and from a JSON array, the form
 * WebRequestSoftInfo receives from the version service. Conversion errors are logged and turned
 * into false or an empty string.
 */
using SyvoMex.Interfaces;
using System;
using System.Collections.Generic;
using System.Text.Json;

namespace SyvoMex.Model.Versionning
{
    public class SoftwareVersionsInfos : IJson
    {
        public List<SoftwareVersionInfo> softwareInfos { get; set; }

        public SoftwareVersionsInfos() { }

        public SoftwareVersionsInfos(List<SoftwareVersionInfo> infos)
        {
            // Copies the list itself, so later adds or removes on infos do not affect this object,
            // but the entries are shared.
            this.softwareInfos = new List<SoftwareVersionInfo>(infos);
        }

        public bool fromJson(string json)
        {
            try
            {
                // System.Text.Json matches property names case-sensitively by default, so JSON
                // keys must be spelled exactly softID, version and so on. Unknown keys are
                // ignored.
                object deserialized = JsonSerializer.Deserialize(json, typeof(SoftwareVersionInfo[]));
                // A JSON literal null deserializes to null and fails this test; the method then
                // returns true and leaves softwareInfos unchanged.
                if (deserialized is SoftwareVersionInfo[])
                {
                    this.softwareInfos = new List<SoftwareVersionInfo>();
                    SoftwareVersionInfo[] list = (deserialized as SoftwareVersionInfo[]);
                    foreach (SoftwareVersionInfo info in list)
                    {
                        this.softwareInfos.Add(
                            new SoftwareVersionInfo()
                            {
                                buildDate = info.buildDate,
                                directLinkUrl = info.directLinkUrl,
                                softID = info.softID,
                                softName = info.softName,
                                softNews = info.softNews,
                                version = info.version
                            }
                            );
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Log.LoggerHandler.getInstance().Logger.add(e);
                return false;
            }
        }

        public string toJson()
        {
            try
            {
                // A null list yields an empty string rather than "null"; otherwise the output is
                // an array that fromJson can read back.
                if (this.softwareInfos != null)
                {
                    return JsonSerializer.Serialize(this.softwareInfos);
                }
                return string.Empty;
            }
            catch (Exception e)
            {
                Log.LoggerHandler.getInstance().Logger.add(e);
                return string.Empty;
            }
        }
    }
}
