/*
 * Wraps a single PanelBar that is created in the constructor. Each state or xml load and save call
 * is forwarded to it with the file name unchanged. Because every call shares that instance, a
 * later save writes whatever an earlier load left.
 */
namespace Norsarex.PanelBar
{
    public class Persister
    {
        /// <summary>
        /// Assigned only in the constructor and never replaced.
        /// </summary>
        private PanelBar panelbar;

        public Persister()
        {
            this.panelbar = new PanelBar();
        }

        #region Public methods

        [System.ComponentModel.Description("Loads the panelbar state from the specified file.")]
        public virtual void LoadState(string file)
        {
            panelbar.LoadState(file);
        }

        [System.ComponentModel.Description("Saves the panelbar state to the specified file.")]
        public virtual void SaveState(string file)
        {
            panelbar.SaveState(file);
        }

        [System.ComponentModel.Description("Loads the panelbar xml from the specified file.")]
        public virtual void LoadXml(string file)
        {
            panelbar.LoadXml(file);
        }

        [System.ComponentModel.Description("Saves the panelbar xml to the specified file.")]
        public virtual void SaveXml(string file)
        {
            panelbar.SaveXml(file);
        }

        #endregion
    }
}
