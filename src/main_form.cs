/*
 * Draws the world's grid from the World calls, shows the world's statistics and lists the
 * creatures of a clicked cell. Each paint reads every cell and, for occupied cells, the creatures
 * in it. A round, started by the button or by a timer tick, advances World, refreshes the
 * statistics label and invalidates the map so that it repaints. The constructor already reads
 * statistics, so World.Init has to run before the form is built, as Main does. Learn and test go
 * straight to MLP.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace client
{
    public partial class main_form : Form
    {
        /// <summary>
        /// Indexed by Cell.Type: fruitful, fruitless, impassable.
        /// </summary>
        private static readonly Brush[] cell_brushes = { Brushes.YellowGreen, Brushes.Tan, Brushes.DimGray };

        public main_form()
        {
            InitializeComponent();
            // Filled at once, so the label shows round 0 before any round has run.
            show_statistics();
        }

        /// <summary>
        /// The side of a cell in pixels, so that the whole world fits the map.
        /// </summary>
        private float cell_size()
        {
            // Cells stay square: taking the smaller of the two per-axis scales keeps the whole
            // grid inside the map. For example, length 25 and width 20 on the 600x600 map give
            // min(24, 30) = 24 pixels.
            return Math.Min((float)map.Width / World.GetLength(), (float)map.Height / World.GetWidth());
        }

        /// <summary>
        /// Reading is two steps: first the count, then an array of exactly that size is filled.
        /// </summary>
        private static AnimalProp[] creatures(int x, int y)
        {
            int size = 0;
            World.GetAnimalsCount(x, y, ref size);
            AnimalProp[] animals = new AnimalProp[size];
            World.GetAnimalsProp(animals, x, y, size);
            return animals;
        }

        private void show_statistics()
        {
            Statistics s = new Statistics();
            World.GetStatistics(ref s);
            // Reflection lists every public field of Statistics as "name: value", one per line, so
            // new fields appear without changes here; the form test looks for "round: 1".
            statistics_label.Text = string.Join("\n", typeof(Statistics).GetFields().Select(f => f.Name + ": " + f.GetValue(s)));
        }

        private void map_Paint(object sender, PaintEventArgs e)
        {
            int len = World.GetLength(), wid = World.GetWidth();
            float side = cell_size();
            // One Cell is reused and filled through ref on every GetCell call.
            Cell cell = new Cell();
            for (int x = 0; x < len; x++)
                for (int y = 0; y < wid; y++)
                {
                    World.GetCell(x, y, ref cell);
                    // cell.type indexes cell_brushes directly, so it must stay within the three
                    // entries.
                    e.Graphics.FillRectangle(cell_brushes[(int)cell.type], x * side, y * side, side, side);
                    // Cells with content 0 get no mark, and their creatures are not read.
                    if (cell.content == 0)
                        continue;
                    bool living = false, plant = false;
                    foreach (AnimalProp animal in creatures(x, y))
                    {
                        // The flags are ORed over all creatures in the cell, so a single living
                        // animal is enough to make the cell red.
                        living |= animal.isPlant == 0 && animal.isDead == 0;
                        plant |= animal.isPlant != 0;
                    }
                    // A living animal is marked red, else a plant dark green, else a dead animal black.
                    Brush mark = living ? Brushes.Red : plant ? Brushes.DarkGreen : Brushes.Black;
                    // The dot is half a cell wide and centred. With side 24, it is drawn at offset
                    // 6,6 with size 12.
                    e.Graphics.FillEllipse(mark, x * side + side / 4, y * side + side / 4, side / 2, side / 2);
                }
        }

        private void map_MouseClick(object sender, MouseEventArgs e)
        {
            // Integer truncation maps pixels to cells. With side 24, a click at (50, 10) gives
            // cell (2, 0).
            int x = (int)(e.X / cell_size()), y = (int)(e.Y / cell_size());
            // The map is square but the grid may not fill it, so clicks right of or below the grid
            // are ignored.
            if (x >= World.GetLength() || y >= World.GetWidth())
                return;
            // The list is replaced, not appended to.
            creatures_list.Items.Clear();
            foreach (AnimalProp animal in creatures(x, y))
                creatures_list.Items.Add(string.Format("ID {0}, age {1}, power {2}, attack {3}, armor {4}, plant {5}, dead {6}, last action {7}",
                    animal.ID, animal.age, animal.power, animal.attack, animal.armor, animal.isPlant, animal.isDead, animal.last_action));
        }

        /// <summary>
        /// Runs one round; the timer's ticks come here too.
        /// </summary>
        private void round_button_Click(object sender, EventArgs e)
        {
            World.Round();
            show_statistics();
            // Repainting happens later, on the next paint, after the statistics are already
            // updated.
            map.Invalidate();
        }

        private void timer_button_Click(object sender, EventArgs e)
        {
            // While enabled, the timer calls round_button_Click every 200 ms.
            timer.Enabled = !timer.Enabled;
            timer_button.Text = timer.Enabled ? "stop" : "start";
        }

        private void learn_button_Click(object sender, EventArgs e)
        {
            MLP.Learn();
        }

        private void test_button_Click(object sender, EventArgs e)
        {
            MLP.Test();
        }
    }
}
