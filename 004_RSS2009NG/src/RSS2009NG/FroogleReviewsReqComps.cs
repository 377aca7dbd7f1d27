/*
 * Edits a review's item name and rating as two plain text boxes in a one-column table. The host
 * first sets RootKey, which locates or creates the "ReqComps" subkey and loads it into the
 * controls through Module1.LoadPluginData. ValidateAndSave writes them back to the same key
 * through Module1.SavePluginData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	/// <summary>
	/// The required fields of a review: the name of the item reviewed and its rating.
	/// </summary>
	public class FroogleReviewsReqComps : UserControl, IPlugin
	{
		public FroogleReviewsReqComps()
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
		/// The rating is saved as typed, with no range or number check, and the method always
		/// returns true.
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
				// A null lookup means no stored values yet, so an empty subkey is created and
				// loaded instead.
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

		private Label labelNameOfItemReviewed;
		private TextBox textBoxNameOfItemReviewed;

		private Label labelRating;
		private TextBox textBoxRating;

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
			labelNameOfItemReviewed = new System.Windows.Forms.Label();
			textBoxNameOfItemReviewed = new System.Windows.Forms.TextBox();
			labelRating = new System.Windows.Forms.Label();
			textBoxRating = new System.Windows.Forms.TextBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelNameOfItemReviewed
			// 
			labelNameOfItemReviewed.AutoSize = true;
			labelNameOfItemReviewed.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelNameOfItemReviewed.Location = new System.Drawing.Point(3, 0);
			labelNameOfItemReviewed.Name = "labelNameOfItemReviewed";
			labelNameOfItemReviewed.Size = new System.Drawing.Size(115, 13);
			labelNameOfItemReviewed.TabIndex = 0;
			labelNameOfItemReviewed.Text = "Name of item reviewed";
			// 
			// textBoxNameOfItemReviewed
			// 
			textBoxNameOfItemReviewed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxNameOfItemReviewed.Location = new System.Drawing.Point(3, 16);
			textBoxNameOfItemReviewed.Name = "textBoxNameOfItemReviewed";
			textBoxNameOfItemReviewed.Size = new System.Drawing.Size(722, 20);
			textBoxNameOfItemReviewed.TabIndex = 0;
			textBoxNameOfItemReviewed.Tag = "name_of_item_reviewed";
			// 
			// labelRating
			// 
			labelRating.AutoSize = true;
			labelRating.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelRating.Location = new System.Drawing.Point(3, 37);
			labelRating.Name = "labelRating";
			labelRating.Size = new System.Drawing.Size(38, 13);
			labelRating.TabIndex = 2;
			labelRating.Text = "Rating";
			// 
			// textBoxRating
			// 
			textBoxRating.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxRating.Location = new System.Drawing.Point(3, 53);
			textBoxRating.Name = "textBoxRating";
			textBoxRating.Size = new System.Drawing.Size(722, 20);
			textBoxRating.TabIndex = 1;
			textBoxRating.Tag = "rating";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(labelNameOfItemReviewed, 0, 0);
			tableLayoutPanel1.Controls.Add(textBoxNameOfItemReviewed, 0, 1);
			tableLayoutPanel1.Controls.Add(labelRating, 0, 2);
			tableLayoutPanel1.Controls.Add(textBoxRating, 0, 3);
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
			// FroogleReviewsReqComps
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(tableLayoutPanel1);
			Name = "FroogleReviewsReqComps";
			Size = new System.Drawing.Size(734, 463);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
