/*
 * Shows simulation settings in numeric controls and returns them through public fields: OK copies
 * the control values into the fields and closes, while Cancel closes and leaves the fields
 * unchanged.
 */
using System;
using System.Windows.Forms;
 
namespace client
{
    public partial class settings : Form
    {
        public int world_len = 10, world_wid = 10, animals_count = 10;
        public ushort hid_neurons = 64;
        public byte vision = 3, birth_vision = 50;
        public float learn_rate = 0.1F;

        public settings()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so these field values replace the designer defaults;
            // each must lie within its control's Minimum and Maximum, or setting Value throws.
            world_x.Value = world_len; world_y.Value = world_wid;
            hidden_neurons.Value = hid_neurons; anim_count.Value = animals_count;
            vision_range.Value = vision; birth_vision_range.Value = birth_vision;
            l_rate.Value = Convert.ToDecimal(learn_rate);
        }

        private void ok_button_Click(object sender, EventArgs e)
        {
            world_len = (int)world_x.Value;
            world_wid = (int)world_y.Value;
            // These casts fit because hidden_neurons tops out at 65535 and the two vision controls
            // keep the NumericUpDown default maximum of 100.
            hid_neurons = (ushort)hidden_neurons.Value;
            animals_count = (int)anim_count.Value; 
            vision = (byte)vision_range.Value;
            birth_vision = (byte)birth_vision_range.Value;
            learn_rate = (float)l_rate.Value;
            Close();
        }

        private void cancel_button_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
