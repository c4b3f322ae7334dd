namespace client
{
    partial class main_form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.map = new System.Windows.Forms.PictureBox();
            this.round_button = new System.Windows.Forms.Button();
            this.timer_button = new System.Windows.Forms.Button();
            this.learn_button = new System.Windows.Forms.Button();
            this.test_button = new System.Windows.Forms.Button();
            this.statistics_label = new System.Windows.Forms.Label();
            this.creatures_list = new System.Windows.Forms.ListBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.map)).BeginInit();
            this.SuspendLayout();
            // 
            // map
            // 
            this.map.Location = new System.Drawing.Point(12, 12);
            this.map.Name = "map";
            this.map.Size = new System.Drawing.Size(600, 600);
            this.map.Paint += new System.Windows.Forms.PaintEventHandler(this.map_Paint);
            this.map.MouseClick += new System.Windows.Forms.MouseEventHandler(this.map_MouseClick);
            // 
            // round_button
            // 
            this.round_button.Location = new System.Drawing.Point(624, 12);
            this.round_button.Name = "round_button";
            this.round_button.Size = new System.Drawing.Size(75, 28);
            this.round_button.Text = "round";
            this.round_button.Click += new System.EventHandler(this.round_button_Click);
            // 
            // timer_button
            // 
            this.timer_button.Location = new System.Drawing.Point(705, 12);
            this.timer_button.Name = "timer_button";
            this.timer_button.Size = new System.Drawing.Size(75, 28);
            this.timer_button.Text = "start";
            this.timer_button.Click += new System.EventHandler(this.timer_button_Click);
            // 
            // learn_button
            // 
            this.learn_button.Location = new System.Drawing.Point(786, 12);
            this.learn_button.Name = "learn_button";
            this.learn_button.Size = new System.Drawing.Size(75, 28);
            this.learn_button.Text = "learn";
            this.learn_button.Click += new System.EventHandler(this.learn_button_Click);
            // 
            // test_button
            // 
            this.test_button.Location = new System.Drawing.Point(867, 12);
            this.test_button.Name = "test_button";
            this.test_button.Size = new System.Drawing.Size(75, 28);
            this.test_button.Text = "test";
            this.test_button.Click += new System.EventHandler(this.test_button_Click);
            // 
            // statistics_label
            // 
            this.statistics_label.AutoSize = true;
            this.statistics_label.Location = new System.Drawing.Point(624, 52);
            this.statistics_label.Name = "statistics_label";
            // 
            // creatures_list
            // 
            this.creatures_list.HorizontalScrollbar = true;
            this.creatures_list.Location = new System.Drawing.Point(624, 212);
            this.creatures_list.Name = "creatures_list";
            this.creatures_list.Size = new System.Drawing.Size(480, 400);
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.round_button_Click);
            // 
            // main_form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1116, 624);
            this.Controls.Add(this.creatures_list);
            this.Controls.Add(this.statistics_label);
            this.Controls.Add(this.test_button);
            this.Controls.Add(this.learn_button);
            this.Controls.Add(this.timer_button);
            this.Controls.Add(this.round_button);
            this.Controls.Add(this.map);
            this.Name = "main_form";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "World";
            ((System.ComponentModel.ISupportInitialize)(this.map)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox map;
        private System.Windows.Forms.Button round_button;
        private System.Windows.Forms.Button timer_button;
        private System.Windows.Forms.Button learn_button;
        private System.Windows.Forms.Button test_button;
        private System.Windows.Forms.Label statistics_label;
        private System.Windows.Forms.ListBox creatures_list;
        private System.Windows.Forms.Timer timer;
    }
}
