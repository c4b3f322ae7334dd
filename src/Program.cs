using System;
using System.Windows.Forms;

namespace client
{
    static class Program
    {
        /// <summary>
        /// Asks for the settings, makes the world with them and shows it until the main window
        /// closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            settings dialog = new settings();
            dialog.ShowDialog();
            World.Init(dialog.world_len, dialog.world_wid, dialog.animals_count, dialog.vision, dialog.birth_vision, dialog.hid_neurons, dialog.learn_rate);
            Application.Run(new main_form());
            World.Delete();
        }
    }
}
