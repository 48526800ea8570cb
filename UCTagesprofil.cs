/*
 * Edits one day profile: a name box plus a panel of switch-point controls that the plus and minus
 * buttons add and remove. Renaming tells the parent UCTarif to refresh its week comboboxes, at
 * once on Enter or after three seconds without a keystroke, so typing does not refresh on every
 * key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
	public class UCTagesprofil : UserControl
	{
		public long Id { get; set; }
		UCTarif parent;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox GB;
		public TextBox TB;
		private Button B_AddUmschaltpunkt;
		private Button B_RemoveUmschaltpunkt;
		private Panel P_Body;
		private Timer timer;

		public List<UCUmschaltpunkt> lUmschalt
		{
			get { return GetUmschaltpunkt(); }
		}

		/// <summary>
		/// Builds a new list on each read by casting every panel child, so any child that is not a
		/// UCUmschaltpunkt throws InvalidCastException.
		/// </summary>
		List<UCUmschaltpunkt> GetUmschaltpunkt()
		{
			List<UCUmschaltpunkt> list = new List<UCUmschaltpunkt>();

			foreach (Control c in P_Body.Controls)
			{
				list.Add((UCUmschaltpunkt)c);
			}
			return list;
		}

		public bool isPassive;
		public UCTagesprofil(UCTarif _parent, bool _isPassive)
		{
			InitializeComponent();
			parent = _parent;
			isPassive = _isPassive;
			// With a parent count of 2 this gives Id 2 and the label Tagesprofil3, or
			// PTagesprofil3 when passive.
			this.Id = isPassive ? parent.CountPassiveTagesprofile : parent.CountTagesprofile;
			TB.Text = isPassive ? "P" : "";
			TB.Text += ConstName.TXT_DAYPROFILE + (Id + 1);
			// Created here because InitializeComponent leaves components unset; holding the timer
			// in it lets Dispose release the timer.
			this.components = new System.ComponentModel.Container();
			this.timer = new Timer(this.components);
			this.timer.Interval = 3000;
			this.timer.Tick += new EventHandler(this.timerTick);
		}

		private void timerTick(Object sender, EventArgs e)
		{
			this.timer.Stop();

			this.parent.UpdateWochenComboboxen(isPassive);
		}
		public UCUmschaltpunkt AddUmschaltpunkt()
		{
			P_Body.Visible = false;
			UCUmschaltpunkt umschaltpunkt = new UCUmschaltpunkt(this, isPassive);
			umschaltpunkt.DoubleBufferRecursive(true);
			umschaltpunkt.Dock = System.Windows.Forms.DockStyle.Top;
			P_Body.Controls.Add(umschaltpunkt);
			P_Body.AutoScroll = true;
			P_Body.Visible = true;
			return umschaltpunkt;
		}

		void B_AddUmschaltpunkt_Click(object sender, EventArgs e)
		{
			AddUmschaltpunkt();
		}

		private void B_RemoveUmschaltpunkt_Click(object sender, EventArgs e)
		{
			if (P_Body.Controls.Count > 0)
			{
				// Index 0 is the earliest added point, not the one shown at the top. Disposing it
				// removes it from the panel.
				P_Body.Controls[0].Dispose();
			}
		}

		/// <summary>
		/// Every key stops the timer; Enter refreshes at once and leaves it stopped, while any
		/// other key restarts the three-second wait.
		/// </summary>
		private void TB_KeyUp_1(object sender, KeyEventArgs e)
		{
			this.timer.Stop();

			if (e.KeyCode == Keys.Return)
			{
				parent.UpdateWochenComboboxen(isPassive);
				return;
			}

			this.timer.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.GB = new GroupBox();
			this.P_Body = new Panel();
			this.B_RemoveUmschaltpunkt = new Button();
			this.B_AddUmschaltpunkt = new Button();
			this.TB = new TextBox();
			this.GB.SuspendLayout();
			this.SuspendLayout();
			// 
			// GB
			// 
			this.GB.BackColor = Color.Transparent;
			this.GB.Controls.Add(this.P_Body);
			this.GB.Controls.Add(this.B_RemoveUmschaltpunkt);
			this.GB.Controls.Add(this.B_AddUmschaltpunkt);
			this.GB.Controls.Add(this.TB);
			this.GB.Dock = DockStyle.Fill;
			this.GB.FlatStyle = FlatStyle.Flat;
			this.GB.Location = new Point(0, 0);
			this.GB.Margin = new Padding(0);
			this.GB.Name = "GB";
			this.GB.Padding = new Padding(8, 8, 8, 8);
			this.GB.Size = new Size(250, 122);
			this.GB.TabIndex = 33;
			this.GB.TabStop = false;
			this.GB.UseCompatibleTextRendering = true;
			// 
			// P_Body
			// 
			this.P_Body.Dock = DockStyle.Fill;
			this.P_Body.Location = new Point(8, 21);
			this.P_Body.Name = "P_Body";
			this.P_Body.Size = new Size(234, 93);
			this.P_Body.TabIndex = 12;
			// 
			// B_RemoveUmschaltpunkt
			// 
			this.B_RemoveUmschaltpunkt.FlatStyle = FlatStyle.System;
			this.B_RemoveUmschaltpunkt.Font = new Font("MS Reference Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.B_RemoveUmschaltpunkt.Location = new Point(135, -1);
			this.B_RemoveUmschaltpunkt.Margin = new Padding(3, 4, 3, 4);
			this.B_RemoveUmschaltpunkt.Name = "B_RemoveUmschaltpunkt";
			this.B_RemoveUmschaltpunkt.Size = new Size(25, 22);
			this.B_RemoveUmschaltpunkt.TabIndex = 11;
			this.B_RemoveUmschaltpunkt.Text = "-";
			this.B_RemoveUmschaltpunkt.UseCompatibleTextRendering = true;
			this.B_RemoveUmschaltpunkt.UseVisualStyleBackColor = true;
			this.B_RemoveUmschaltpunkt.Click += new EventHandler(this.B_RemoveUmschaltpunkt_Click);
			// 
			// B_AddUmschaltpunkt
			// 
			this.B_AddUmschaltpunkt.FlatStyle = FlatStyle.System;
			this.B_AddUmschaltpunkt.Font = new Font("MS Reference Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.B_AddUmschaltpunkt.Location = new Point(110, -1);
			this.B_AddUmschaltpunkt.Margin = new Padding(3, 4, 3, 4);
			this.B_AddUmschaltpunkt.Name = "B_AddUmschaltpunkt";
			this.B_AddUmschaltpunkt.Size = new Size(25, 22);
			this.B_AddUmschaltpunkt.TabIndex = 10;
			this.B_AddUmschaltpunkt.Text = "+";
			this.B_AddUmschaltpunkt.UseCompatibleTextRendering = true;
			this.B_AddUmschaltpunkt.UseVisualStyleBackColor = true;
			this.B_AddUmschaltpunkt.Click += new EventHandler(this.B_AddUmschaltpunkt_Click);
			// 
			// TB
			// 
			this.TB.Location = new Point(9, 0);
			this.TB.Name = "TB";
			this.TB.Size = new Size(100, 20);
			this.TB.TabIndex = 9;
			this.TB.KeyUp += new KeyEventHandler(this.TB_KeyUp_1);
			// 
			// UCTagesprofil
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Controls.Add(this.GB);
			this.Name = "UCTagesprofil";
			this.Size = new Size(250, 122);
			this.GB.ResumeLayout(false);
			this.GB.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
