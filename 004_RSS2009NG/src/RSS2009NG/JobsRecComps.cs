/*
 * A plugin form for job fields: education, industry, type, salary, and an optional publish date.
 * Setting RootKey opens or creates the "RecComps" subkey and fills the controls from it through
 * Module1.LoadPluginData. ValidateAndSave writes them back through Module1.SavePluginData to the
 * key last set, so RootKey is set first. Each input control carries a Tag string beside its name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	public class JobsRecComps : UserControl, IPlugin
	{
		private Label labelEducation;

		private TextBox textBoxJobsEducation;

		private Label labelJobIndustry;

		private TextBox textBoxJobIndustry;

		private Label labelJobType;

		private TextBox textBoxJobType;

		private NumericUpDown numericUpDownSalary;

		private Label labelSalary;

		private DateTimePicker dateTimePickerJobPublishDate;

		private Label labelPublishDate;

		private CheckBox checkBoxPublishDate;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		protected DataKey m_RootKey;

		private Container components;

		public virtual bool ValidateAndSave()
		{
			// An emptied salary box is given the value zero before the data is saved.
			if (string.IsNullOrEmpty(this.numericUpDownSalary.Text))
			{
				this.numericUpDownSalary.Value = decimal.Zero;
			}
			Module1.SavePluginData(this, this.m_RootKey);
			return true;
		}

		public JobsRecComps()
		{
			// If InitializeComponent throws, the finally block disposes the partly built control
			// before the exception leaves the constructor.
			bool initialized = false;
			try
			{
				this.InitializeComponent();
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
				// An existing subkey is reused, and one is created only when it is absent; the
				// controls are then loaded from it.
				this.m_RootKey = value.GetSubKey("RecComps");
				if (this.m_RootKey == null)
				{
					this.m_RootKey = value.CreateSubKey("RecComps");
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
			this.labelEducation = new Label();
			this.textBoxJobsEducation = new TextBox();
			this.labelJobIndustry = new Label();
			this.textBoxJobIndustry = new TextBox();
			this.labelJobType = new Label();
			this.textBoxJobType = new TextBox();
			this.numericUpDownSalary = new NumericUpDown();
			this.labelSalary = new Label();
			this.dateTimePickerJobPublishDate = new DateTimePicker();
			this.labelPublishDate = new Label();
			this.checkBoxPublishDate = new CheckBox();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.tableLayoutPanel2 = new TableLayoutPanel();
			((ISupportInitialize)this.numericUpDownSalary).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			base.SuspendLayout();
			this.labelEducation.AutoSize = true;
			this.labelEducation.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelEducation.Location = new Point(3, 0);
			this.labelEducation.Name = "labelEducation";
			this.labelEducation.Size = new Size(55, 13);
			this.labelEducation.TabIndex = 0;
			this.labelEducation.Text = "Education";
			this.textBoxJobsEducation.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxJobsEducation.Location = new Point(3, 16);
			this.textBoxJobsEducation.Name = "textBoxJobsEducation";
			this.textBoxJobsEducation.Size = new Size(722, 20);
			this.textBoxJobsEducation.TabIndex = 0;
			this.textBoxJobsEducation.Tag = "education";
			this.labelJobIndustry.AutoSize = true;
			this.labelJobIndustry.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelJobIndustry.Location = new Point(3, 37);
			this.labelJobIndustry.Name = "labelJobIndustry";
			this.labelJobIndustry.Size = new Size(63, 13);
			this.labelJobIndustry.TabIndex = 0;
			this.labelJobIndustry.Text = "Job industry";
			this.textBoxJobIndustry.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxJobIndustry.Location = new Point(3, 53);
			this.textBoxJobIndustry.Name = "textBoxJobIndustry";
			this.textBoxJobIndustry.Size = new Size(722, 20);
			this.textBoxJobIndustry.TabIndex = 1;
			this.textBoxJobIndustry.Tag = "job_industry";
			this.labelJobType.AutoSize = true;
			this.labelJobType.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelJobType.Location = new Point(3, 74);
			this.labelJobType.Name = "labelJobType";
			this.labelJobType.Size = new Size(47, 13);
			this.labelJobType.TabIndex = 0;
			this.labelJobType.Text = "Job type";
			this.textBoxJobType.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxJobType.Location = new Point(3, 90);
			this.textBoxJobType.Name = "textBoxJobType";
			this.textBoxJobType.Size = new Size(722, 20);
			this.textBoxJobType.TabIndex = 2;
			this.textBoxJobType.Tag = "job_type";
			this.numericUpDownSalary.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.numericUpDownSalary.Location = new Point(3, 127);
			this.numericUpDownSalary.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
			this.numericUpDownSalary.Name = "numericUpDownSalary";
			this.numericUpDownSalary.Size = new Size(722, 20);
			this.numericUpDownSalary.TabIndex = 3;
			this.numericUpDownSalary.Tag = "salary";
			this.labelSalary.AutoSize = true;
			this.labelSalary.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelSalary.Location = new Point(3, 111);
			this.labelSalary.Name = "labelSalary";
			this.labelSalary.Size = new Size(36, 13);
			this.labelSalary.TabIndex = 0;
			this.labelSalary.Text = "Salary";
			this.dateTimePickerJobPublishDate.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.dateTimePickerJobPublishDate.CustomFormat = "yyyy-MM-dd";
			this.dateTimePickerJobPublishDate.Enabled = false;
			this.dateTimePickerJobPublishDate.Format = DateTimePickerFormat.Custom;
			this.dateTimePickerJobPublishDate.Location = new Point(3, 16);
			this.dateTimePickerJobPublishDate.Name = "dateTimePickerJobPublishDate";
			this.dateTimePickerJobPublishDate.Size = new Size(212, 20);
			this.dateTimePickerJobPublishDate.TabIndex = 0;
			this.dateTimePickerJobPublishDate.Tag = "publish_date";
			this.labelPublishDate.AutoSize = true;
			this.labelPublishDate.ForeColor = Color.FromArgb(21, 66, 139);
			this.labelPublishDate.Location = new Point(3, 0);
			this.labelPublishDate.Name = "labelPublishDate";
			this.labelPublishDate.Size = new Size(65, 13);
			this.labelPublishDate.TabIndex = 0;
			this.labelPublishDate.Text = "Publish date";
			this.checkBoxPublishDate.AutoSize = true;
			this.checkBoxPublishDate.Location = new Point(221, 16);
			this.checkBoxPublishDate.Name = "checkBoxPublishDate";
			this.checkBoxPublishDate.Size = new Size(59, 17);
			this.checkBoxPublishDate.TabIndex = 1;
			this.checkBoxPublishDate.Text = "Enable";
			this.checkBoxPublishDate.UseVisualStyleBackColor = true;
			this.checkBoxPublishDate.CheckedChanged += OnCheckedChanged;
			this.tableLayoutPanel1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel1.Controls.Add(this.labelEducation, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.textBoxJobsEducation, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelJobIndustry, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.numericUpDownSalary, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.textBoxJobIndustry, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.textBoxJobType, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.labelSalary, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.labelJobType, 0, 4);
			this.tableLayoutPanel1.Location = new Point(3, 17);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new Size(728, 149);
			this.tableLayoutPanel1.TabIndex = 0;
			this.tableLayoutPanel2.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70f));
			this.tableLayoutPanel2.Controls.Add(this.labelPublishDate, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.dateTimePickerJobPublishDate, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.checkBoxPublishDate, 1, 1);
			this.tableLayoutPanel2.Location = new Point(3, 167);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 13f));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel2.Size = new Size(728, 39);
			this.tableLayoutPanel2.TabIndex = 1;
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.tableLayoutPanel2);
			base.Controls.Add(this.tableLayoutPanel1);
			base.Name = "JobsRecComps";
			this.Size = new Size(734, 463);
			((ISupportInitialize)this.numericUpDownSalary).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			base.ResumeLayout(false);
		}

		private void OnCheckedChanged(object sender, EventArgs e)
		{
			// The date picker starts disabled and is enabled only while the checkbox is checked.
			this.dateTimePickerJobPublishDate.Enabled = this.checkBoxPublishDate.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			// Container components are released first, and the base dispose still runs if that
			// throws.
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
