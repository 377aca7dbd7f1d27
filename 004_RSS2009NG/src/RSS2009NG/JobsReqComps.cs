/*
 * A plugin form for employer, job function and location, stored under the "ReqComps" subkey.
 * RootKey opens or creates that subkey and loads the controls, and ValidateAndSave writes them
 * back through Module1. The location box is read-only, so its text changes only through the
 * SetLocation dialog that the Set button opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	public class JobsReqComps : UserControl, IPlugin
	{
		private Label labelEmployer;

		private TextBox textBoxJobsEmployer;

		private Label labelJobFunction;

		private TextBox textBoxJobFunctions;

		private Label labelLocation;

		private TextBox textBoxLocation;

		private TableLayoutPanel tableLayoutPanel1;

		protected DataKey m_RootKey;

		private BELVOVEX.Controls.FadeButton buttonSet;

		protected SetLocation m_SetLocation;

		private Container components;

		public virtual bool ValidateAndSave()
		{
			Module1.SavePluginData(this, this.m_RootKey);
			return true;
		}

		public JobsReqComps()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				// One dialog is created here and reused for every Set click.
				this.m_SetLocation = new SetLocation();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		public virtual DataKey RootKey
		{
			set
			{
				this.m_RootKey = value.GetSubKey("ReqComps");
				if (this.m_RootKey == null)
				{
					this.m_RootKey = value.CreateSubKey("ReqComps");
				}
				Module1.LoadPluginData(this, this.m_RootKey);
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		private void InitializeComponent()
		{
			this.labelEmployer = new Label();
			this.textBoxJobsEmployer = new TextBox();
			this.labelJobFunction = new Label();
			this.textBoxJobFunctions = new TextBox();
			this.labelLocation = new Label();
			this.textBoxLocation = new TextBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.buttonSet = new BELVOVEX.Controls.FadeButton();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.labelEmployer.AutoSize = true;
			this.labelEmployer.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelEmployer.Location = new Point(3, 0);
			this.labelEmployer.Name = "labelEmployer";
			this.labelEmployer.Size = new Size(50, 13);
			this.labelEmployer.TabIndex = 0;
			this.labelEmployer.Text = "Employer";
			this.textBoxJobsEmployer.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxJobsEmployer.Location = new Point(3, 16);
			this.textBoxJobsEmployer.Name = "textBoxJobsEmployer";
			this.textBoxJobsEmployer.Size = new Size(722, 20);
			this.textBoxJobsEmployer.TabIndex = 0;
			this.textBoxJobsEmployer.Tag = "employer";
			this.labelJobFunction.AutoSize = true;
			this.labelJobFunction.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelJobFunction.Location = new Point(3, 37);
			this.labelJobFunction.Name = "labelJobFunction";
			this.labelJobFunction.Size = new Size(65, 13);
			this.labelJobFunction.TabIndex = 0;
			this.labelJobFunction.Text = "Job function";
			this.textBoxJobFunctions.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxJobFunctions.Location = new Point(3, 53);
			this.textBoxJobFunctions.Name = "textBoxJobFunctions";
			this.textBoxJobFunctions.Size = new Size(722, 20);
			this.textBoxJobFunctions.TabIndex = 1;
			this.textBoxJobFunctions.Tag = "job_function";
			this.labelLocation.AutoSize = true;
			this.labelLocation.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelLocation.Location = new Point(3, 74);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new Size(48, 13);
			this.labelLocation.TabIndex = 8;
			this.labelLocation.Text = "Location";
			this.textBoxLocation.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxLocation.BackColor = Color.White;
			this.textBoxLocation.Location = new Point(3, 90);
			this.textBoxLocation.Multiline = true;
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.ReadOnly = true;
			this.textBoxLocation.Size = new Size(722, 54);
			this.textBoxLocation.TabIndex = 3;
			this.textBoxLocation.TabStop = false;
			this.textBoxLocation.Tag = "location";
			this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.buttonSet, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.labelEmployer, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textBoxJobsEmployer, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.textBoxLocation, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelLocation, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelJobFunction, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.textBoxJobFunctions, 0, 3);
			this.tableLayoutPanel1.Location = new Point(3, 17);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 7;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(728, 178);
			this.tableLayoutPanel1.TabIndex = 0;
			this.buttonSet.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.buttonSet.BackColor = Color.Transparent;
			this.buttonSet.ColorBase = Color.FromArgb(186, 209, 239);
			this.buttonSet.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
			this.buttonSet.ColorDisabled = Color.FromArgb(157, 157, 157);
			this.buttonSet.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
			this.buttonSet.ColorOn = Color.FromArgb(255, 213, 89);
			this.buttonSet.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
			this.buttonSet.ColorPress = Color.FromArgb(255, 127, 0);
			this.buttonSet.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
			this.buttonSet.FadingSpeed = 15;
			this.buttonSet.FlatAppearance.BorderSize = 0;
			this.buttonSet.FlatStyle = FlatStyle.Flat;
			this.buttonSet.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
			this.buttonSet.IsPressed = false;
			this.buttonSet.KeepPress = false;
			this.buttonSet.Location = new Point(627, 150);
			this.buttonSet.Name = "buttonSet";
			this.buttonSet.Radius = 10;
			this.buttonSet.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.No;
			this.buttonSet.Size = new Size(98, 23);
			this.buttonSet.TabIndex = 2;
			this.buttonSet.Text = "Set";
			this.buttonSet.UseVisualStyleBackColor = true;
			this.buttonSet.Click += OnClickSet;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "JobsReqComps";
			this.Size = new Size(734, 463);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
		}

		private void OnClickSet(object sender, EventArgs e)
		{
			// The dialog is seeded with the current text, and the box is replaced only on OK, so
			// Cancel keeps the old location.
			this.m_SetLocation.Location = this.textBoxLocation.Text;
			if (this.m_SetLocation.ShowDialog() == DialogResult.OK)
			{
				this.textBoxLocation.Text = this.m_SetLocation.Location;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
					// The reused location dialog is disposed together with the container
					// components.
					this.m_SetLocation.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
