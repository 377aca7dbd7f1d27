/*
 * Edits the two required values of a news article, a source text box and a date picker shown as
 * date and time, stacked in a one-column table. The host sets RootKey first, which finds or
 * creates the "ReqComps" subkey and passes this control and that key to Module1.LoadPluginData.
 * ValidateAndSave later hands the same pair to Module1.SavePluginData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	/// <summary>
	/// The required fields of a news article: its source and its publish date, which has no enable
	/// box and is always written.
	/// </summary>
	public class FroogleNewsReqComps : UserControl, IPlugin
	{
		public FroogleNewsReqComps()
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

		/// <summary>
		/// Checks nothing and always returns true, so it depends on RootKey having been set first.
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
				// An existing subkey is reused so earlier values load back; a new one is made only
				// when the lookup returns null.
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

		private Label labelNewsSource;
		private TextBox textBoxNewsSource;

		private Label labelPublishDate;
		private DateTimePicker dateTimePickerNewsPublishDate;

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
			labelNewsSource = new System.Windows.Forms.Label();
			textBoxNewsSource = new System.Windows.Forms.TextBox();
			labelPublishDate = new System.Windows.Forms.Label();
			dateTimePickerNewsPublishDate = new System.Windows.Forms.DateTimePicker();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelNewsSource
			// 
			labelNewsSource.AutoSize = true;
			labelNewsSource.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelNewsSource.Location = new System.Drawing.Point(3, 0);
			labelNewsSource.Name = "labelNewsSource";
			labelNewsSource.Size = new System.Drawing.Size(64, 13);
			labelNewsSource.TabIndex = 0;
			labelNewsSource.Text = "News source";
			// 
			// textBoxNewsSource
			// 
			textBoxNewsSource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxNewsSource.Location = new System.Drawing.Point(3, 16);
			textBoxNewsSource.Name = "textBoxNewsSource";
			textBoxNewsSource.Size = new System.Drawing.Size(722, 20);
			textBoxNewsSource.TabIndex = 0;
			textBoxNewsSource.Tag = "news_source";
			// 
			// labelPublishDate
			// 
			labelPublishDate.AutoSize = true;
			labelPublishDate.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelPublishDate.Location = new System.Drawing.Point(3, 37);
			labelPublishDate.Name = "labelPublishDate";
			labelPublishDate.Size = new System.Drawing.Size(67, 13);
			labelPublishDate.TabIndex = 2;
			labelPublishDate.Text = "Publish date";
			// 
			// dateTimePickerNewsPublishDate
			// 
			dateTimePickerNewsPublishDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			dateTimePickerNewsPublishDate.CustomFormat = "yyyy-MM-ddTHH:mm:ss";
			dateTimePickerNewsPublishDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerNewsPublishDate.Location = new System.Drawing.Point(3, 53);
			dateTimePickerNewsPublishDate.Name = "dateTimePickerNewsPublishDate";
			dateTimePickerNewsPublishDate.Size = new System.Drawing.Size(722, 20);
			dateTimePickerNewsPublishDate.TabIndex = 1;
			dateTimePickerNewsPublishDate.Tag = "publish_date";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(labelNewsSource, 0, 0);
			tableLayoutPanel1.Controls.Add(textBoxNewsSource, 0, 1);
			tableLayoutPanel1.Controls.Add(labelPublishDate, 0, 2);
			tableLayoutPanel1.Controls.Add(dateTimePickerNewsPublishDate, 0, 3);
			tableLayoutPanel1.Location = new System.Drawing.Point(3, 17);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 4;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			tableLayoutPanel1.Size = new System.Drawing.Size(728, 74);
			tableLayoutPanel1.TabIndex = 0;
			// 
			// FroogleNewsReqComps
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(tableLayoutPanel1);
			Name = "FroogleNewsReqComps";
			Size = new System.Drawing.Size(734, 463);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
