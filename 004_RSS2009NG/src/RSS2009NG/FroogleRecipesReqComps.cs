/*
 * A user control for two required recipe fields: main ingredient and servings. It follows the same
 * pattern as the optional-fields control. The RootKey setter picks or creates the "ReqComps"
 * subkey and loads the fields, and ValidateAndSave later saves them to that key.
 */
namespace RSS2009NG {
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

public class FroogleRecipesReqComps:UserControl,IPlugin {
	private TableLayoutPanel tableLayoutPanel;
	private Label labelMainIngredient;
	private Label labelServings;
	private TextBox textBoxMainIngredient;
	private NumericUpDown numericUpDownServings;
	private Container components;

	public FroogleRecipesReqComps() {
		InitializeComponent();
	}

	#region Form Properties
	public virtual bool ValidateAndSave() {
		// An empty servings box is set to 0 in both Value and Text before saving.
		if(String.IsNullOrEmpty(numericUpDownServings.Text)) {
			numericUpDownServings.Value=0;
			numericUpDownServings.Text="0";
		}
		Module1.SavePluginData(this,m_RootKey);
		return true;
	}
	#endregion Form Properties

	/// <summary>
	/// Null until RootKey is set.
	/// </summary>
	protected DataKey m_RootKey;

	public virtual DataKey RootKey {
		set {
			// An existing subkey is reused. It is created only when GetSubKey returns null.
			m_RootKey=value.GetSubKey("ReqComps");
			if(m_RootKey==null)
				m_RootKey=value.CreateSubKey("ReqComps");
			Module1.LoadPluginData(this,m_RootKey);
		}
	}

	protected override void Dispose(bool disposing) {
		if(disposing) {
			try {
				if(components!=null)
					components.Dispose();
			} finally {
				base.Dispose(true);
			}
		} else {
			base.Dispose(false);
		}
	}

	private void InitializeComponent() {
		Color labelColor=Color.FromArgb(21,66,139);
		AnchorStyles topWide=AnchorStyles.Top|AnchorStyles.Left|AnchorStyles.Right;

		tableLayoutPanel=new TableLayoutPanel();
		labelMainIngredient=new Label();
		labelServings=new Label();
		textBoxMainIngredient=new TextBox();
		numericUpDownServings=new NumericUpDown();
		tableLayoutPanel.SuspendLayout();
		((ISupportInitialize)numericUpDownServings).BeginInit();
		SuspendLayout();

		// tableLayoutPanel
		tableLayoutPanel.Anchor=topWide;
		tableLayoutPanel.ColumnCount=1;
		tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,100F));
		tableLayoutPanel.Controls.Add(labelMainIngredient,0,0);
		tableLayoutPanel.Controls.Add(labelServings,0,2);
		tableLayoutPanel.Controls.Add(textBoxMainIngredient,0,1);
		tableLayoutPanel.Controls.Add(numericUpDownServings,0,3);
		tableLayoutPanel.Location=new Point(3,17);
		tableLayoutPanel.Name="tableLayoutPanel";
		tableLayoutPanel.RowCount=4;
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,24F));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
		tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,24F));
		tableLayoutPanel.Size=new Size(728,79);
		tableLayoutPanel.TabIndex=0;

		// labelMainIngredient
		labelMainIngredient.AutoSize=true;
		labelMainIngredient.ForeColor=labelColor;
		labelMainIngredient.Location=new Point(3,0);
		labelMainIngredient.Name="labelMainIngredient";
		labelMainIngredient.Size=new Size(79,13);
		labelMainIngredient.TabIndex=0;
		labelMainIngredient.Text="Main ingredient";

		// labelServings
		labelServings.AutoSize=true;
		labelServings.ForeColor=labelColor;
		labelServings.Location=new Point(3,37);
		labelServings.Name="labelServings";
		labelServings.Size=new Size(48,13);
		labelServings.TabIndex=1;
		labelServings.Text="Servings";

		// textBoxMainIngredient
		textBoxMainIngredient.Anchor=topWide;
		textBoxMainIngredient.Location=new Point(3,16);
		textBoxMainIngredient.Name="textBoxMainIngredient";
		textBoxMainIngredient.Size=new Size(722,20);
		textBoxMainIngredient.TabIndex=0;
		textBoxMainIngredient.Tag="main_ingredient";

		// numericUpDownServings
		numericUpDownServings.Anchor=topWide;
		numericUpDownServings.Location=new Point(3,53);
		numericUpDownServings.Maximum=new decimal(new int[] {100000000,0,0,0});
		numericUpDownServings.Name="numericUpDownServings";
		numericUpDownServings.Size=new Size(722,20);
		numericUpDownServings.TabIndex=1;
		numericUpDownServings.Tag="servings";

		// FroogleRecipesReqComps
		AutoScaleDimensions=new SizeF(6F,13F);
		AutoScaleMode=AutoScaleMode.Font;
		BackColor=Color.White;
		Controls.Add(tableLayoutPanel);
		Name="FroogleRecipesReqComps";
		Size=new Size(734,463);
		tableLayoutPanel.ResumeLayout(false);
		tableLayoutPanel.PerformLayout();
		((ISupportInitialize)numericUpDownServings).EndInit();
		ResumeLayout(false);
	}
}
}
