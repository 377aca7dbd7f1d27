/*
 * Edits a product's ID, price and condition in a one-column table of labels and inputs, with price
 * in a two-decimal up-down box. Setting RootKey must come first: it finds or creates the
 * "ReqComps" subkey and loads values through Module1.LoadPluginData. ValidateAndSave fills in a
 * blank price and then stores everything under that key with Module1.SavePluginData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	/// <summary>
	/// The required fields of a product: its ID, price and condition.
	/// </summary>
	public class FroogleProductsReqComps : UserControl, IPlugin
	{
		public FroogleProductsReqComps()
		{
			try
			{
				InitializeComponent();
			}
			catch
			{
				// Releases what the base control already created before rethrowing.
				base.Dispose(true);
				throw;
			}
		}

		public virtual bool ValidateAndSave()
		{
			// A cleared price box is set to "0.00" before the save, so the save step never reads
			// an empty price text.
			if (string.IsNullOrEmpty(numericUpDownProductPrice.Text))
			{
				numericUpDownProductPrice.Text = "0.00";
			}

			Module1.SavePluginData(this, m_RootKey);

			// Nothing is rejected, so the result is always true.
			return true;
		}

		public virtual DataKey RootKey
		{
			set
			{
				// Reusing the found subkey keeps stored values; creating one covers a key seen for
				// the first time.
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

		private TableLayoutPanel tableLayoutPanel1;

		private Label labelID;
		private TextBox textBoxID;

		private Label labelPrice;
		private NumericUpDown numericUpDownProductPrice;

		private Label labelCondition;
		private TextBox textBoxProductCondition;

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
			labelID = new System.Windows.Forms.Label();
			textBoxID = new System.Windows.Forms.TextBox();
			labelPrice = new System.Windows.Forms.Label();
			numericUpDownProductPrice = new System.Windows.Forms.NumericUpDown();
			labelCondition = new System.Windows.Forms.Label();
			textBoxProductCondition = new System.Windows.Forms.TextBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(numericUpDownProductPrice)).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelID
			// 
			labelID.AutoSize = true;
			labelID.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelID.Location = new System.Drawing.Point(3, 0);
			labelID.Name = "labelID";
			labelID.Size = new System.Drawing.Size(18, 13);
			labelID.TabIndex = 0;
			labelID.Text = "ID";
			// 
			// textBoxID
			// 
			textBoxID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxID.Location = new System.Drawing.Point(3, 16);
			textBoxID.Name = "textBoxID";
			textBoxID.Size = new System.Drawing.Size(722, 20);
			textBoxID.TabIndex = 0;
			textBoxID.Tag = "id";
			// 
			// labelPrice
			// 
			labelPrice.AutoSize = true;
			labelPrice.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelPrice.Location = new System.Drawing.Point(3, 37);
			labelPrice.Name = "labelPrice";
			labelPrice.Size = new System.Drawing.Size(31, 13);
			labelPrice.TabIndex = 2;
			labelPrice.Text = "Price";
			// 
			// numericUpDownProductPrice
			// 
			numericUpDownProductPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			numericUpDownProductPrice.DecimalPlaces = 2;
			numericUpDownProductPrice.Location = new System.Drawing.Point(3, 53);
			numericUpDownProductPrice.Maximum = new System.Decimal(new int[] {1410065408, 2, 0, 0});
			numericUpDownProductPrice.Name = "numericUpDownProductPrice";
			numericUpDownProductPrice.Size = new System.Drawing.Size(722, 20);
			numericUpDownProductPrice.TabIndex = 1;
			numericUpDownProductPrice.Tag = "price";
			// 
			// labelCondition
			// 
			labelCondition.AutoSize = true;
			labelCondition.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelCondition.Location = new System.Drawing.Point(3, 74);
			labelCondition.Name = "labelCondition";
			labelCondition.Size = new System.Drawing.Size(51, 13);
			labelCondition.TabIndex = 4;
			labelCondition.Text = "Condition";
			// 
			// textBoxProductCondition
			// 
			textBoxProductCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxProductCondition.Location = new System.Drawing.Point(3, 90);
			textBoxProductCondition.Name = "textBoxProductCondition";
			textBoxProductCondition.Size = new System.Drawing.Size(722, 20);
			textBoxProductCondition.TabIndex = 2;
			textBoxProductCondition.Tag = "condition";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(labelID, 0, 0);
			tableLayoutPanel1.Controls.Add(textBoxID, 0, 1);
			tableLayoutPanel1.Controls.Add(labelPrice, 0, 2);
			tableLayoutPanel1.Controls.Add(numericUpDownProductPrice, 0, 3);
			tableLayoutPanel1.Controls.Add(labelCondition, 0, 4);
			tableLayoutPanel1.Controls.Add(textBoxProductCondition, 0, 5);
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 6;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.Size = new System.Drawing.Size(728, 111);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// FroogleProductsReqComps
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(tableLayoutPanel1);
			Name = "FroogleProductsReqComps";
			Size = new System.Drawing.Size(734, 463);
			((System.ComponentModel.ISupportInitialize)(numericUpDownProductPrice)).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
