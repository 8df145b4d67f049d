using System.IO.IsolatedStorage;
using System.IO;
using System.Xml.Serialization;

namespace Dorvinex
{
    /// <summary>
    /// Settings persist as XML in isolated storage scoped to user, domain and assembly, so another
    /// assembly or app domain reads a separate file.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Serializes this instance to a file in Local User isolated storage.
        /// </summary>
        public void Save()
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(
                IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly, null, null);
            // FileMode.Create truncates any earlier file, so each save fully replaces the stored
            // settings.
            IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("AppConfig.xml", FileMode.Create, isoStore);
            XmlSerializer ser = new XmlSerializer(typeof(Configuration));
            ser.Serialize(fileStream, this);
            fileStream.Close();
        }

        /// <summary>
        /// Deserializes an object from a file in Local User storage.
        /// </summary>
        /// <returns>new instance of Configuration</returns>
        public static Configuration Open()
        {
            // FileMode.Open throws if no settings have been saved yet; callers must handle the
            // first run.
            using (IsolatedStorageFile isoStore = IsolatedStorageFile.GetStore(
                IsolatedStorageScope.User | IsolatedStorageScope.Domain | IsolatedStorageScope.Assembly, null, null))
            using (IsolatedStorageFileStream fileStream = new IsolatedStorageFileStream("AppConfig.xml", FileMode.Open, isoStore))
            {
                XmlSerializer ser = new XmlSerializer(typeof(Configuration));
                return (Configuration)ser.Deserialize(fileStream);
            }
        }
    }
}
