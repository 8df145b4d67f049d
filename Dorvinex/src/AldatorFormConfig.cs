/*
 * Holds one form's restore bounds, maximized bounds and window state, and persists them as XML in
 * a file named by the form's key under the per-user local application-data folder. The three
 * values are nullable, and their getters throw until they are set, so a config with nothing saved
 * shows this through an exception. The constructor that takes a key loads at once, and Save writes
 * the public properties back through XmlSerializer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace Dorvinex
{
    public class AldatorFormConfig
    {
        #region instance members

        protected Rectangle? _RestoreBounds;

        protected Rectangle? _MaximizedBounds;

        protected FormWindowState? _WindowState;

        protected string _Name;

        public Rectangle RestoreBounds
        {
            get
            {
                if (!_RestoreBounds.HasValue)
                {
                    // Throwing here lets AldatorForm catch it and seed defaults from the live
                    // window.
                    throw new Exception();
                }
                else
                {
                    return _RestoreBounds.Value;
                }
            }
            set { _RestoreBounds = value; }
        }

        public Rectangle MaximizedBounds
        {
            get
            {
                if (!_MaximizedBounds.HasValue)
                {
                    throw new Exception();
                }
                else
                {
                    return _MaximizedBounds.Value;
                }
            }
            set { _MaximizedBounds = value; }
        }

        public FormWindowState WindowState
        {
            get
            {
                if (!_WindowState.HasValue)
                {
                    throw new Exception();
                }
                else
                {
                    return _WindowState.Value;
                }
            }
            set { _WindowState = value; }
        }

        protected static string DataPath { get { return Application.LocalUserAppDataPath; } }

        #endregion instance members

        #region constructors

        /// <summary>
        /// XmlSerializer needs this constructor to deserialize. It also builds the empty config
        /// returned when no file exists.
        /// </summary>
        public AldatorFormConfig()
        { }

        public AldatorFormConfig(string name)
        {
            _Name = name;
            Load();
        }

        #endregion constructors

        #region instance methods

        /// <summary>
        /// Only the three values are copied from the loaded instance. _Name is protected and so is
        /// not serialized, which is why this instance keeps its own.
        /// </summary>
        public void Load()
        {
            var config = Load(_Name);
            _RestoreBounds = config._RestoreBounds;
            _MaximizedBounds = config._MaximizedBounds;
            _WindowState = config._WindowState;
        }

        public void Save()
        {
            Save(this, _Name);
        }

        #endregion instance methods

        #region static methods

        protected static AldatorFormConfig Load(string name)
        {
            string path = Path.Combine(DataPath, name);
            if (File.Exists(path))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(AldatorFormConfig));
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    return (AldatorFormConfig)serializer.Deserialize(fs);
                }
            }
            else
            {
                // With no file yet, every value stays null, so the getters of the copying instance
                // throw.
                return new AldatorFormConfig();
            }
        }

        protected static void Save(AldatorFormConfig config, string name)
        {
            string path = Path.Combine(DataPath, name);
            if (File.Exists(path))
            {
                // The file is deleted first because OpenOrCreate does not truncate. Otherwise a
                // shorter new document would leave the tail of the old one in the file.
                File.Delete(path);
            }

            XmlSerializer serializer = new XmlSerializer(typeof(AldatorFormConfig));
            FileStream fs = new FileStream(path, FileMode.OpenOrCreate);
            serializer.Serialize(fs, config);
            fs.Close();
        }

        #endregion static methods
    }
}
