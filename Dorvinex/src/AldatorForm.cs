/*
 * Base form that remembers its window position, size and state between runs. On load it takes a
 * key from a list shared by all instances, loads the settings saved under that key and applies
 * them. On closing it writes the current settings back under the same key, and the finalizer
 * returns the key to the list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;

namespace Dorvinex
{
    public class AldatorForm : Form
    {
        /// <summary>
        /// Static, so two open forms with the same Name get distinct keys such as "Main0" and
        /// "Main1", and each gets its own settings file.
        /// </summary>
        private static readonly FormList _FormList = new FormList();
        private AldatorFormConfig _Config;
        private string _NameID;

        #region constructors

        public AldatorForm()
        {
            Load += Form_Load;
            FormClosing += Form_FormClosing;
        }

        #endregion constructors

        #region event handlers

        private void Form_Load(object sender, EventArgs e)
        {
            // The key must exist before the config is built, because the config loads its file by
            // that key.
            _NameID = _FormList.Add(Name);
            _Config = new AldatorFormConfig(_NameID);

            try
            {
                RestoreState();
            }
            catch
            {
                // When nothing has been saved yet, a config getter throws. The config is then
                // seeded from the form's own current values so that the retry succeeds.
                _Config.MaximizedBounds = this.MaximizedBounds;
                _Config.RestoreBounds = new Rectangle(this.Location, this.Size);
                _Config.WindowState = this.WindowState;
                RestoreState();
            }
        }

        private void RestoreState()
        {
            MaximizedBounds = _Config.MaximizedBounds;
            Location = _Config.RestoreBounds.Location;
            Size = _Config.RestoreBounds.Size;
            WindowState = _Config.WindowState;
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Config.MaximizedBounds = this.MaximizedBounds;
            _Config.RestoreBounds = (WindowState != FormWindowState.Normal ? RestoreBounds : new Rectangle(Location, Size));
            // A minimized form is stored as Normal so the next run does not reopen it minimized.
            _Config.WindowState = (WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState);
            _Config.Save();
        }

        #endregion event handlers

        #region destructors

        ~AldatorForm()
        {
            _FormList.Remove(_NameID);
        }

        #endregion destructors
    }
}
