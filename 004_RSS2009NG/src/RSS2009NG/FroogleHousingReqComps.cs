/*
 * A plugin panel edits a listing type, a price and a location, and stores them under a "ReqComps"
 * subkey of the data key it is given. Setting RootKey finds or creates that subkey and fills the
 * controls through Module1.LoadPluginData. ValidateAndSave writes them back through
 * Module1.SavePluginData, so RootKey must be set first. The location box is read-only and changes
 * only through the SetLocation dialog that the Set button opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	public class FroogleHousingReqComps : UserControl, IPlugin
	{
		public FroogleHousingReqComps()
		{
			try
			{
				InitializeComponent();

				string[] sTexts = new string[]
				{
					"str_none",
					"str_foreclosure",
					"str_forrent",
					"str_forsale",
					"str_newhome",
					"str_roomforrent",
					"str_sublet"
				};

				// Items are added in array order, so each combo index matches a position in
				// sTexts. The shown text comes from LangDic.
				for (int i = 0; i < sTexts.Length; ++i)
				{
					comboBoxListingType.Items.Add(BELVOVEX.NET.LangDic.GetText(sTexts[i]));
				}

				m_SetLocation = new SetLocation();
			}
			catch
			{
				// If construction fails, the half-built control is disposed before the exception
				// is rethrown.
				base.Dispose(true);
				throw;
			}
		}

		public virtual bool ValidateAndSave()
		{
			// A cleared price box is set to "0.00" before saving.
			if (string.IsNullOrEmpty(numericUpDownPrice.Text))
			{
				numericUpDownPrice.Text = "0.00";
			}

			Module1.SavePluginData(this, m_RootKey);

			return true;
		}

		public virtual DataKey RootKey
		{
			set
			{
				// An existing subkey is reused, and one is created only when none is found.
				m_RootKey = value.GetSubKey("ReqComps");
				if (m_RootKey == null)
				{
					m_RootKey = value.CreateSubKey("ReqComps");
				}

				Module1.LoadPluginData(this, m_RootKey);
			}
		}

		#region private

		protected DataKey m_RootKey;

		#region Component Designer generated code

			private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
			private BELVOVEX.Controls.FadeButton buttonSet;

		#endregion

		#region private
		
		protected SetLocation m_SetLocation;
		
		#endregion

		#region private
		
		private Label labelListingType;
		private ComboBox comboBoxListingType;
		
		private Label labelPrice;
		private NumericUpDown numericUpDownPrice;
		
		private Label labelLocation;
		private TextBox textBoxLocation;
		
		///<summary>
		///Required designer variable.
		///</summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
				m_SetLocation.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		private void InitializeComponent()
		{
			labelListingType = new System.Windows.Forms.Label();
			comboBoxListingType = new System.Windows.Forms.ComboBox();
			labelPrice = new System.Windows.Forms.Label();
			numericUpDownPrice = new System.Windows.Forms.NumericUpDown();
			labelLocation = new System.Windows.Forms.Label();
			textBoxLocation = new System.Windows.Forms.TextBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			buttonSet = new BELVOVEX.Controls.FadeButton();
			((System.ComponentModel.ISupportInitialize)(numericUpDownPrice)).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelListingType
			// 
			labelListingType.AutoSize = true;
			labelListingType.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(66)), ((System.Byte)(139)));
			labelListingType.Location = new System.Drawing.Point(3, 0);
			labelListingType.Name = "labelListingType";
			labelListingType.Size = new System.Drawing.Size(60, 13);
			labelListingType.TabIndex = 0;
			labelListingType.Text = "Listing type";
			// 
			// comboBoxListingType
			// 
			comboBoxListingType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			comboBoxListingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			comboBoxListingType.FormattingEnabled = true;
			comboBoxListingType.Location = new System.Drawing.Point(3, 16);
			comboBoxListingType.Name = "comboBoxListingType";
			comboBoxListingType.Size = new System.Drawing.Size(722, 21);
			comboBoxListingType.TabIndex = 0;
			comboBoxListingType.Tag = "listing_type";
			// 
			// labelPrice
			// 
			labelPrice.AutoSize = true;
			labelPrice.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(66)), ((System.Byte)(139)));
			labelPrice.Location = new System.Drawing.Point(3, 37);
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new System.Drawing.Size(31, 13);
			labelPrice.TabIndex = 2;
			labelPrice.Text = "Price";
			// 
			// numericUpDownPrice
			// 
			numericUpDownPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			numericUpDownPrice.DecimalPlaces = 2;
			numericUpDownPrice.Location = new System.Drawing.Point(3, 53);
			int[] numericUpDownPrice_Maximum = {1410065408, 2, 0, 0};
			numericUpDownPrice.Maximum = new System.Decimal(numericUpDownPrice_Maximum);
			numericUpDownPrice.Name = "numericUpDownPrice";
			numericUpDownPrice.Size = new System.Drawing.Size(722, 20);
			numericUpDownPrice.TabIndex = 1;
			numericUpDownPrice.Tag = "price";
			// 
			// labelLocation
			// 
			labelLocation.AutoSize = true;
			labelLocation.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(21)), ((System.Byte)(66)), ((System.Byte)(139)));
			labelLocation.Location = new System.Drawing.Point(3, 74);
			labelLocation.Name = "labelLocation";
			labelLocation.Size = new System.Drawing.Size(48, 13);
			labelLocation.TabIndex = 5;
			labelLocation.Text = "Location";
			// 
			// textBoxLocation
			// 
			textBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxLocation.BackColor = System.Drawing.Color.White;
			textBoxLocation.Location = new System.Drawing.Point(3, 90);
			textBoxLocation.Multiline = true;
			textBoxLocation.Name = "textBoxLocation";
			textBoxLocation.ReadOnly = true;
			textBoxLocation.Size = new System.Drawing.Size(722, 54);
			textBoxLocation.TabIndex = 3;
			textBoxLocation.TabStop = false;
			textBoxLocation.Tag = "location";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(buttonSet, 0, 6);
			tableLayoutPanel1.Controls.Add(labelListingType, 0, 0);
			tableLayoutPanel1.Controls.Add(comboBoxListingType, 0, 1);
			tableLayoutPanel1.Controls.Add(textBoxLocation, 0, 5);
			tableLayoutPanel1.Controls.Add(labelLocation, 0, 4);
			tableLayoutPanel1.Controls.Add(labelPrice, 0, 2);
			tableLayoutPanel1.Controls.Add(numericUpDownPrice, 0, 3);
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 7;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			tableLayoutPanel1.Size = new System.Drawing.Size(728, 176);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// buttonSet
			// 
			buttonSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			buttonSet.BackColor = System.Drawing.Color.Transparent;
			buttonSet.ColorBase = System.Drawing.Color.FromArgb(((System.Byte)(186)), ((System.Byte)(209)), ((System.Byte)(239)));
			buttonSet.ColorBaseStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(59)), ((System.Byte)(66)), ((System.Byte)(76)));
			buttonSet.ColorDisabled = System.Drawing.Color.FromArgb(((System.Byte)(157)), ((System.Byte)(157)), ((System.Byte)(157)));
			buttonSet.ColorDisabledStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(76)), ((System.Byte)(76)));
			buttonSet.ColorOn = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(213)), ((System.Byte)(89)));
			buttonSet.ColorOnStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(76)), ((System.Byte)(63)), ((System.Byte)(26)));
			buttonSet.ColorPress = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(127)), ((System.Byte)(0)));
			buttonSet.ColorPressStroke = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(153)), ((System.Byte)(76)), ((System.Byte)(0)));
			buttonSet.FadingSpeed = 15;
			buttonSet.FlatAppearance.BorderSize = 0;
			buttonSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonSet.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
			buttonSet.IsPressed = false;
			buttonSet.KeepPress = false;
			buttonSet.Location = new System.Drawing.Point(627, 150);
			buttonSet.Name = "buttonSet";
			buttonSet.Radius = 10;
			buttonSet.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.No;
			buttonSet.Size = new System.Drawing.Size(98, 23);
			buttonSet.TabIndex = 2;
			buttonSet.Text = "Set";
			buttonSet.UseVisualStyleBackColor = true;
			buttonSet.Click += new System.EventHandler(OnClickSet);
			// 
			// FroogleHousingReqComps
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(tableLayoutPanel1);
			Name = "FroogleHousingReqComps";
			Size = new System.Drawing.Size(734, 463);
			((System.ComponentModel.ISupportInitialize)(numericUpDownPrice)).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}

		private void OnClickSet(object sender, EventArgs e)
		{
			// The dialog starts with the current text, and the box changes only if the dialog
			// returns OK.
			m_SetLocation.Location = textBoxLocation.Text;
			if (m_SetLocation.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				textBoxLocation.Text = m_SetLocation.Location;
			}
		}
	}
}
