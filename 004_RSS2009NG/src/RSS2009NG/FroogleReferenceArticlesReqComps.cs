/*
 * Edits a reference article's author and publication name, two text boxes under their labels in a
 * one-column table. RootKey must be set before anything is saved: it looks up or creates the
 * "ReqComps" subkey and passes the control and that key to Module1.LoadPluginData. ValidateAndSave
 * sends the same control and key to Module1.SavePluginData and accepts the input unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
	/// <summary>
	/// The required fields of a reference article: its author and the name of its publication.
	/// </summary>
	public class FroogleReferenceArticlesReqComps : UserControl, IPlugin
	{
		public FroogleReferenceArticlesReqComps()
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
			Module1.SavePluginData(this, m_RootKey);

			// No field is checked, so saving never fails from here.
			return true;
		}

		public virtual DataKey RootKey
		{
			set
			{
				// Creating the subkey only when the lookup returns null keeps one "ReqComps" key
				// per parent.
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

		private Label labelAuthor;
		private TextBox textBoxArticleAuthor;

		private Label labelPublicationName;
		private TextBox textBoxPublicationName;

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
			labelAuthor = new System.Windows.Forms.Label();
			textBoxArticleAuthor = new System.Windows.Forms.TextBox();
			labelPublicationName = new System.Windows.Forms.Label();
			textBoxPublicationName = new System.Windows.Forms.TextBox();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// labelAuthor
			// 
			labelAuthor.AutoSize = true;
			labelAuthor.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelAuthor.Location = new System.Drawing.Point(3, 0);
			labelAuthor.Name = "labelAuthor";
			labelAuthor.Size = new System.Drawing.Size(38, 13);
			labelAuthor.TabIndex = 0;
			labelAuthor.Text = "Author";
			// 
			// textBoxArticleAuthor
			// 
			textBoxArticleAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxArticleAuthor.Location = new System.Drawing.Point(3, 16);
			textBoxArticleAuthor.Name = "textBoxArticleAuthor";
			textBoxArticleAuthor.Size = new System.Drawing.Size(722, 20);
			textBoxArticleAuthor.TabIndex = 0;
			textBoxArticleAuthor.Tag = "author";
			// 
			// labelPublicationName
			// 
			labelPublicationName.AutoSize = true;
			labelPublicationName.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
			labelPublicationName.Location = new System.Drawing.Point(3, 37);
			labelPublicationName.Name = "labelPublicationName";
			labelPublicationName.Size = new System.Drawing.Size(86, 13);
			labelPublicationName.TabIndex = 2;
			labelPublicationName.Text = "Publication name";
			// 
			// textBoxPublicationName
			// 
			textBoxPublicationName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			textBoxPublicationName.Location = new System.Drawing.Point(3, 53);
			textBoxPublicationName.Name = "textBoxPublicationName";
			textBoxPublicationName.Size = new System.Drawing.Size(722, 20);
			textBoxPublicationName.TabIndex = 1;
			textBoxPublicationName.Tag = "publication_name";
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right));
			tableLayoutPanel1.ColumnCount = 1;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableLayoutPanel1.Controls.Add(labelAuthor, 0, 0);
			tableLayoutPanel1.Controls.Add(textBoxArticleAuthor, 0, 1);
			tableLayoutPanel1.Controls.Add(labelPublicationName, 0, 2);
			tableLayoutPanel1.Controls.Add(textBoxPublicationName, 0, 3);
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
			// FroogleReferenceArticlesReqComps
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.White;
			Controls.Add(tableLayoutPanel1);
			Name = "FroogleReferenceArticlesReqComps";
			Size = new System.Drawing.Size(734, 463);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
