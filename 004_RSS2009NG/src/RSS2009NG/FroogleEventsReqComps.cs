/*
 * A settings page that edits an event's location and its start and end date-time, and keeps them
 * under a "ReqComps" sub-key. The host first assigns RootKey, which finds or creates that sub-key
 * and fills the controls from it. Later the host calls ValidateAndSave to write them back. The
 * location box is read-only, so it changes only through the Set button's dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	/// <summary>
	/// The required fields of an event: its location and its date range, which has no enable box
	/// and is always written.
	/// </summary>
	public class FroogleEventsReqComps : UserControl, IPlugin
	{
		public FroogleEventsReqComps()
		{
			try
			{
				InitializeComponent();

				// One dialog instance is created here and reused by every click of Set.
				m_SetLocation = new SetLocation();
			}
			catch
			{
				// Releases what the base control already created before rethrowing.
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Writes under the key that RootKey picked, so RootKey must be set first; it never rejects
		/// input and always returns true.
		/// </summary>
		public virtual bool ValidateAndSave()
		{
			Module1.SavePluginData(this, m_RootKey);

			return true;
		}

		public virtual DataKey RootKey
		{
			set
			{
				// The range is stored as "start" and "end" beside the location, where
				// FroogleType reads event_date_range.
				m_RootKey = value.GetSubKey("ReqComps");
				// Creating the sub-key when it is missing gives a first-time project a place to
				// load from and save to.
				if (m_RootKey == null)
				{
					m_RootKey = value.CreateSubKey("ReqComps");
				}

				Module1.LoadPluginData(this, m_RootKey);
			}
		}

		#region private

		protected DataKey m_RootKey;

		protected SetLocation m_SetLocation;

		private TableLayoutPanel tableLayoutPanel1;
		private BELVOVEX.Controls.FadeButton buttonSet;

		private Label labelLocation;
		private TextBox textBoxLocation;

		private GroupBox groupBoxEventDateRange;
		private Label labelStart;
		private DateTimePicker dateTimePickerEventStart;
		private Label labelEnd;
		private DateTimePicker dateTimePickerEventEnd;

		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
			labelLocation = new System.Windows.Forms.Label();
			textBoxLocation = new System.Windows.Forms.TextBox();
			groupBoxEventDateRange = new System.Windows.Forms.GroupBox();
			labelStart = new System.Windows.Forms.Label();
			dateTimePickerEventStart = new System.Windows.Forms.DateTimePicker();
			labelEnd = new System.Windows.Forms.Label();
			dateTimePickerEventEnd = new System.Windows.Forms.DateTimePicker();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			buttonSet = new BELVOVEX.Controls.FadeButton();
			groupBoxEventDateRange.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelLocation
			// 
			labelLocation.AutoSize = true;
			labelLocation.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelLocation.Location = new System.Drawing.Point(3, 0);
			labelLocation.Name = "labelLocation";
			labelLocation.Size = new System.Drawing.Size(48, 13);
			labelLocation.TabIndex = 0;
			labelLocation.Text = "Location";
			// 
			// textBoxLocation
			// 
			textBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxLocation.BackColor = System.Drawing.Color.White;
			textBoxLocation.Location = new System.Drawing.Point(3, 16);
			textBoxLocation.Multiline = true;
			textBoxLocation.Name = "textBoxLocation";
			textBoxLocation.ReadOnly = true;
			textBoxLocation.Size = new System.Drawing.Size(722, 54);
			textBoxLocation.TabIndex = 0;
			textBoxLocation.TabStop = false;
			textBoxLocation.Tag = "location";
			// 
			// buttonSet
			// 
			buttonSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonSet.BackColor = System.Drawing.Color.Transparent;
			buttonSet.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
			buttonSet.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
			buttonSet.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
			buttonSet.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
			buttonSet.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
			buttonSet.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
			buttonSet.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
			buttonSet.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
			buttonSet.FadingSpeed = 15;
			buttonSet.FlatAppearance.BorderSize = 0;
			buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonSet.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
			buttonSet.IsPressed = false;
			buttonSet.KeepPress = false;
			buttonSet.Location = new System.Drawing.Point(627, 76);
			buttonSet.Name = "buttonSet";
			buttonSet.Radius = 10;
			buttonSet.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.No;
			buttonSet.Size = new System.Drawing.Size(98, 23);
			buttonSet.TabIndex = 1;
			buttonSet.Text = "Set";
			buttonSet.UseVisualStyleBackColor = true;
			buttonSet.Click += new System.EventHandler(OnClickSet);
			// 
			// groupBoxEventDateRange
			// 
			groupBoxEventDateRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			groupBoxEventDateRange.Controls.Add(labelStart);
			groupBoxEventDateRange.Controls.Add(dateTimePickerEventStart);
			groupBoxEventDateRange.Controls.Add(labelEnd);
			groupBoxEventDateRange.Controls.Add(dateTimePickerEventEnd);
			groupBoxEventDateRange.Location = new System.Drawing.Point(3, 99);
			groupBoxEventDateRange.Name = "groupBoxEventDateRange";
			groupBoxEventDateRange.Size = new System.Drawing.Size(722, 79);
			groupBoxEventDateRange.TabIndex = 2;
			groupBoxEventDateRange.TabStop = false;
			groupBoxEventDateRange.Text = "Event date range";
			// 
			// labelStart
			// 
			labelStart.AutoSize = true;
			labelStart.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelStart.Location = new System.Drawing.Point(6, 23);
			labelStart.Name = "labelStart";
			labelStart.Size = new System.Drawing.Size(29, 13);
			labelStart.TabIndex = 1;
			labelStart.Text = "Start";
			// 
			// dateTimePickerEventStart
			// 
			dateTimePickerEventStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			dateTimePickerEventStart.CustomFormat = "yyyy-MM-ddTHH:mm:ss";
			dateTimePickerEventStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerEventStart.Location = new System.Drawing.Point(76, 19);
			dateTimePickerEventStart.Name = "dateTimePickerEventStart";
			dateTimePickerEventStart.Size = new System.Drawing.Size(640, 20);
			dateTimePickerEventStart.TabIndex = 0;
			dateTimePickerEventStart.Tag = "start";
			// 
			// labelEnd
			// 
			labelEnd.AutoSize = true;
			labelEnd.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelEnd.Location = new System.Drawing.Point(6, 53);
			labelEnd.Name = "labelEnd";
			labelEnd.Size = new System.Drawing.Size(26, 13);
			labelEnd.TabIndex = 1;
			labelEnd.Text = "End";
			// 
			// dateTimePickerEventEnd
			// 
			dateTimePickerEventEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			dateTimePickerEventEnd.CustomFormat = "yyyy-MM-ddTHH:mm:ss";
			dateTimePickerEventEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerEventEnd.Location = new System.Drawing.Point(76, 49);
			dateTimePickerEventEnd.Name = "dateTimePickerEventEnd";
			dateTimePickerEventEnd.Size = new System.Drawing.Size(640, 20);
			dateTimePickerEventEnd.TabIndex = 1;
			dateTimePickerEventEnd.Tag = "end";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(labelLocation, 0, 0);
			tableLayoutPanel1.Controls.Add(textBoxLocation, 0, 1);
			tableLayoutPanel1.Controls.Add(buttonSet, 0, 2);
			tableLayoutPanel1.Controls.Add(groupBoxEventDateRange, 0, 3);
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 4;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
			tableLayoutPanel1.Size = new System.Drawing.Size(728, 181);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// FroogleEventsReqComps
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(tableLayoutPanel1);
			Name = "FroogleEventsReqComps";
			Size = new System.Drawing.Size(734, 463);
			groupBoxEventDateRange.ResumeLayout(false);
			groupBoxEventDateRange.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

		private void OnClickSet(object sender, EventArgs e)
		{
			// The dialog opens on the current text, and any result other than OK leaves the box
			// unchanged.
			m_SetLocation.Location = textBoxLocation.Text;
			if (m_SetLocation.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				textBoxLocation.Text = m_SetLocation.Location;
			}
		}
	}
}
