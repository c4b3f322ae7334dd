/*
 * UI tests that drive both forms through controls found by name. The first sets every field of the
 * settings dialog, then checks that OK copies the values into the dialog's public fields while
 * Cancel leaves the defaults. The second builds a small world, runs one round in the main window,
 * clicks an occupied cell and compares the listed IDs with the World data.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace client.tests
{
    public class FormTests
    {
        /// <summary>
        /// Looks only at the form's direct controls, by Name.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls[name];

        [Fact]
        public void Settings_OK_takes_the_values_and_Cancel_keeps_the_fields()
        {
            // Each button gets a fresh dialog, so the Cancel case sees untouched defaults.
            foreach (string button in new[] { "cancel_button", "ok_button" })
                using (settings dialog = new settings())
                {
                    dialog.Show();
                    // values, names and the fields read back are all paired by index, so the three
                    // lists must stay in the same order.
                    decimal[] values = { 25, 35, 0.25m, 12, 2, 7, 60 };
                    string[] names = { "world_x", "world_y", "l_rate", "hidden_neurons", "vision_range", "birth_vision_range", "anim_count" };
                    for (int i = 0; i < names.Length; i++)
                        Find<NumericUpDown>(dialog, names[i]).Value = values[i];
                    Find<Button>(dialog, button).PerformClick();
                    Assert.False(dialog.Visible);
                    decimal[] fields = { dialog.world_len, dialog.world_wid, (decimal)dialog.learn_rate, dialog.hid_neurons, dialog.vision, dialog.birth_vision, dialog.animals_count };
                    // For Cancel, the expected values are the dialog's defaults.
                    Assert.Equal(button == "ok_button" ? values : new decimal[] { 10, 10, 0.1m, 64, 3, 50, 10 }, fields);
                }
        }

        [Fact]
        public void Main_window_runs_a_round_and_lists_the_creatures_of_a_clicked_cell()
        {
            // This is a 12 by 10 world. Init comes before the form, because the form's constructor
            // reads statistics.
            World.Init(12, 10, 30, 1, 3, 8, 0.1f);
            try
            {
                using (main_form form = new main_form())
                {
                    form.Show();
                    Find<Button>(form, "round_button").PerformClick();
                    Assert.Contains("round: 1", Find<Label>(form, "statistics_label").Text.Split('\n'));

                    Cell cell = new Cell();
                    int x = 0, y = 0;
                    // The scan goes column by column with width 10 and stops at the first occupied
                    // cell; for example, i = 13 gives cell (1, 3).
                    for (int i = 0; cell.content == 0; i++)
                        World.GetCell(x = i / 10, y = i % 10, ref cell);
                    Control map = Find<Control>(form, "map");
                    // Same formula as cell_size, for 12 by 10 cells.
                    float side = System.Math.Min(map.Width / 12f, map.Height / 10f);
                    // OnMouseClick is protected, so it is invoked by reflection to raise
                    // MouseClick at the centre of the cell.
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(map, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)((x + 0.5f) * side), (int)((y + 0.5f) * side), 0) });

                    int size = 0;
                    World.GetAnimalsCount(x, y, ref size);
                    AnimalProp[] here = new AnimalProp[size];
                    World.GetAnimalsProp(here, x, y, size);
                    // Only the "ID n" part before the first comma is compared, in the order given.
                    Assert.Equal(here.Select(a => "ID " + a.ID), Find<ListBox>(form, "creatures_list").Items.Cast<string>().Select(s => s.Split(',')[0]));
                }
            }
            finally
            {
                // Deleted in finally, so that a failed assertion still leaves no world for the
                // next test.
                World.Delete();
            }
        }
    }
}
