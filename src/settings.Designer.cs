namespace client
{
    partial class settings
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
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.world_x = new System.Windows.Forms.NumericUpDown();
            this.world_y = new System.Windows.Forms.NumericUpDown();
            this.l_rate = new System.Windows.Forms.NumericUpDown();
            this.hidden_neurons = new System.Windows.Forms.NumericUpDown();
            this.vision_range = new System.Windows.Forms.NumericUpDown();
            this.birth_vision_range = new System.Windows.Forms.NumericUpDown();
            this.anim_count = new System.Windows.Forms.NumericUpDown();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.world_x)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.world_y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_rate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hidden_neurons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vision_range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.birth_vision_range)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.anim_count)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(27, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(64, 13);
            label1.TabIndex = 4;
            label1.Text = "world length";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(31, 37);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(60, 13);
            label2.TabIndex = 5;
            label2.Text = "world width";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(40, 63);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(51, 13);
            label3.TabIndex = 6;
            label3.Text = "learn rate";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(11, 89);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(80, 13);
            label4.TabIndex = 7;
            label4.Text = "hidden neurons";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(27, 115);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(64, 13);
            label5.TabIndex = 9;
            label5.Text = "vision range";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(4, 141);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(87, 13);
            label6.TabIndex = 10;
            label6.Text = "birth vision range";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(19, 166);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(72, 13);
            label7.TabIndex = 23;
            label7.Text = "animals count";
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(34, 208);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(61, 28);
            this.ok_button.TabIndex = 0;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.Location = new System.Drawing.Point(106, 208);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(61, 28);
            this.cancel_button.TabIndex = 8;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            this.cancel_button.Click += new System.EventHandler(this.cancel_button_Click);
            // 
            // world_x
            // 
            this.world_x.Location = new System.Drawing.Point(112, 9);
            this.world_x.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.world_x.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.world_x.Name = "world_x";
            this.world_x.Size = new System.Drawing.Size(77, 20);
            this.world_x.TabIndex = 1;
            this.world_x.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // world_y
            // 
            this.world_y.Location = new System.Drawing.Point(112, 35);
            this.world_y.Maximum = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.world_y.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.world_y.Name = "world_y";
            this.world_y.Size = new System.Drawing.Size(77, 20);
            this.world_y.TabIndex = 2;
            this.world_y.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // l_rate
            // 
            this.l_rate.DecimalPlaces = 2;
            this.l_rate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.l_rate.Location = new System.Drawing.Point(112, 61);
            this.l_rate.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            131072});
            this.l_rate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.l_rate.Name = "l_rate";
            this.l_rate.Size = new System.Drawing.Size(77, 20);
            this.l_rate.TabIndex = 3;
            this.l_rate.Value = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            // 
            // hidden_neurons
            // 
            this.hidden_neurons.Location = new System.Drawing.Point(112, 87);
            this.hidden_neurons.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.hidden_neurons.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.hidden_neurons.Name = "hidden_neurons";
            this.hidden_neurons.Size = new System.Drawing.Size(77, 20);
            this.hidden_neurons.TabIndex = 4;
            this.hidden_neurons.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // vision_range
            // 
            this.vision_range.Location = new System.Drawing.Point(112, 113);
            this.vision_range.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.vision_range.Name = "vision_range";
            this.vision_range.Size = new System.Drawing.Size(77, 20);
            this.vision_range.TabIndex = 5;
            this.vision_range.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // birth_vision_range
            // 
            this.birth_vision_range.Location = new System.Drawing.Point(112, 139);
            this.birth_vision_range.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.birth_vision_range.Name = "birth_vision_range";
            this.birth_vision_range.Size = new System.Drawing.Size(77, 20);
            this.birth_vision_range.TabIndex = 6;
            this.birth_vision_range.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // anim_count
            // 
            this.anim_count.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.anim_count.Location = new System.Drawing.Point(112, 164);
            this.anim_count.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.anim_count.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.anim_count.Name = "anim_count";
            this.anim_count.Size = new System.Drawing.Size(77, 20);
            this.anim_count.TabIndex = 7;
            this.anim_count.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // settings
            // 
            this.AcceptButton = this.ok_button;
            this.CancelButton = this.cancel_button;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(201, 248);
            this.Controls.Add(this.anim_count);
            this.Controls.Add(label7);
            this.Controls.Add(this.birth_vision_range);
            this.Controls.Add(this.vision_range);
            this.Controls.Add(this.hidden_neurons);
            this.Controls.Add(this.l_rate);
            this.Controls.Add(this.world_y);
            this.Controls.Add(this.world_x);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.Controls.Add(label6);
            this.Controls.Add(label5);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "settings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Settings";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.world_x)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.world_y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_rate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hidden_neurons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vision_range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.birth_vision_range)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.anim_count)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.Button cancel_button;
        private System.Windows.Forms.NumericUpDown world_x;
        private System.Windows.Forms.NumericUpDown world_y;
        private System.Windows.Forms.NumericUpDown l_rate;
        private System.Windows.Forms.NumericUpDown hidden_neurons;
        private System.Windows.Forms.NumericUpDown vision_range;
        private System.Windows.Forms.NumericUpDown birth_vision_range;
        private System.Windows.Forms.NumericUpDown anim_count;
    }
}
