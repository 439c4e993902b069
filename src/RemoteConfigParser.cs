/*
 * Turns JSON text into a RemoteConfigJson tree using JavaScriptSerializer, which maps JSON keys
 * onto these properties. The nested Content and Windows objects carry the download link, MD5,
 * size, version and deprecation flag.
 */
using System.Web.Script.Serialization;
using System.Collections.Generic;

namespace GalaxyWebInstaller
{
    public static class RemoteConfig
    {
        public static RemoteConfigJson Deserialize(string text)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Missing keys leave properties at their defaults, so content, windows or
            // webinstallerEvent may be null.
            return serializer.Deserialize<RemoteConfigJson>(text);
        }
    }

    public class Windows
    {
        public int size { get; set; }
        public bool deprecated { get; set; }
        public string downloadLink { get; set; }
        public string installerMd5 { get; set; }
        public string version { get; set; }
    }

    public class WebinstallerEvent
    {
        public string server_address { get; set; }
        public string name_space { get; set; }
    }

    public class Content
    {
        public Windows windows { get; set; }
    }

    public class RemoteConfigJson
    {
        public string version { get; set; }
        public Content content { get; set; }
        public WebinstallerEvent webinstallerEvent { get; set; }
        public List<object> bases { get; set; }
    }
}
