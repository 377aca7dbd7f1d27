/*
 * A user control for optional recipe fields: cooking and preparation minutes, course, cuisine,
 * meal type, ID and image links. Setting RootKey picks the "RecComps" subkey of the given key and
 * loads the fields from it. ValidateAndSave writes them back to that same key, so RootKey must be
 * set first. The image-link box is read-only and changes only through the dialog opened by Set.
 */
namespace RSS2009NG {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using BELVOVEX.NET;

	public class FroogleRecipesRecComps:UserControl,IPlugin {
		/// <summary>
		/// Null until RootKey is set. Both loading and saving use it.
		/// </summary>
		protected DataKey m_RootKey;
		/// <summary>
		/// Created once in the constructor and reused on every Set click.
		/// </summary>
		protected AddAllImagesLinks m_AddImagesLinks;
		private TableLayoutPanel tableLayoutPanel;
		private Label labelCookingtime;
		private Label labelPreparationTime;
		private NumericUpDown numericUpDownCookingTime;
		private NumericUpDown numericUpDownPreparationTime;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labelCourse;
		private Label labelCuisine;
		private Label labelMealType;
		private TextBox textBoxCourse;
		private TextBox textBoxCuisine;
		private TextBox textBoxMealType;
		private TableLayoutPanel tableLayoutPanel2;
		private Label labelID;
		private TextBox textBoxID;
		private Label labelImageLink;
		private TextBox textBoxAllImageLink;
		private Button buttonSet;
		private Container components;
		
		public FroogleRecipesRecComps() {
			InitializeComponent();
			m_AddImagesLinks=new AddAllImagesLinks();
		}

		public virtual bool ValidateAndSave() {
			// A cleared spinner is reset so that its Value and Text both read 0 before saving.
			if(String.IsNullOrEmpty(numericUpDownCookingTime.Text)) {
				numericUpDownCookingTime.Value=0;
				numericUpDownCookingTime.Text="0";
			}

			if(String.IsNullOrEmpty(numericUpDownPreparationTime.Text)) {
				numericUpDownPreparationTime.Value=0;
				numericUpDownPreparationTime.Text="0";
			}
			Module1.SavePluginData(this,m_RootKey);
			return true;
		}

		public virtual DataKey RootKey {
			 set {
				// An existing "RecComps" subkey is reused. It is created only when missing.
				m_RootKey=value.GetSubKey("RecComps");
				if(m_RootKey==null)
					m_RootKey=value.CreateSubKey("RecComps");
				Module1.LoadPluginData(this,m_RootKey);
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				try {
					if(components!=null)
						components.Dispose();
					// The dialog is not part of components, so it is disposed here.
					m_AddImagesLinks.Dispose();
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
			labelCookingtime=new Label();
			labelPreparationTime=new Label();
			numericUpDownCookingTime=new NumericUpDown();
			numericUpDownPreparationTime=new NumericUpDown();
			tableLayoutPanel1=new TableLayoutPanel();
			labelCourse=new Label();
			labelCuisine=new Label();
			labelMealType=new Label();
			textBoxCourse=new TextBox();
			textBoxCuisine=new TextBox();
			textBoxMealType=new TextBox();
			tableLayoutPanel2=new TableLayoutPanel();
			labelID=new Label();
			textBoxID=new TextBox();
			labelImageLink=new Label();
			textBoxAllImageLink=new TextBox();
			buttonSet=new Button();
			tableLayoutPanel.SuspendLayout();
			((ISupportInitialize)numericUpDownCookingTime).BeginInit();
			((ISupportInitialize)numericUpDownPreparationTime).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			SuspendLayout();

			// tableLayoutPanel
			tableLayoutPanel.Anchor=topWide;
			tableLayoutPanel.ColumnCount=3;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,45F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,10F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,45F));
			tableLayoutPanel.Controls.Add(labelCookingtime,0,0);
			tableLayoutPanel.Controls.Add(labelPreparationTime,2,0);
			tableLayoutPanel.Controls.Add(numericUpDownCookingTime,0,1);
			tableLayoutPanel.Controls.Add(numericUpDownPreparationTime,2,1);
			tableLayoutPanel.Location=new Point(3,17);
			tableLayoutPanel.Name="tableLayoutPanel";
			tableLayoutPanel.RowCount=2;
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent,100F));
			tableLayoutPanel.Size=new Size(728,39);
			tableLayoutPanel.TabIndex=0;

			// labelCookingtime
			labelCookingtime.AutoSize=true;
			labelCookingtime.ForeColor=labelColor;
			labelCookingtime.Location=new Point(3,0);
			labelCookingtime.Name="labelCookingtime";
			labelCookingtime.Size=new Size(124,13);
			labelCookingtime.TabIndex=0;
			labelCookingtime.Text="Cooking time (in minutes)";

			// labelPreparationTime
			labelPreparationTime.AutoSize=true;
			labelPreparationTime.ForeColor=labelColor;
			labelPreparationTime.Location=new Point(402,0);
			labelPreparationTime.Name="labelPreparationTime";
			labelPreparationTime.Size=new Size(139,13);
			labelPreparationTime.TabIndex=1;
			labelPreparationTime.Text="Preparation time (in minutes)";

			// numericUpDownCookingTime
			numericUpDownCookingTime.Anchor=topWide;
			numericUpDownCookingTime.Location=new Point(3,16);
			numericUpDownCookingTime.Maximum=new decimal(new int[] {100000000,0,0,0});
			numericUpDownCookingTime.Name="numericUpDownCookingTime";
			numericUpDownCookingTime.Size=new Size(321,20);
			numericUpDownCookingTime.TabIndex=0;
			numericUpDownCookingTime.Tag="cooking_time";

			// numericUpDownPreparationTime
			numericUpDownPreparationTime.Anchor=topWide;
			numericUpDownPreparationTime.Location=new Point(402,16);
			numericUpDownPreparationTime.Maximum=new decimal(new int[] {100000000,0,0,0});
			numericUpDownPreparationTime.Name="numericUpDownPreparationTime";
			numericUpDownPreparationTime.Size=new Size(323,20);
			numericUpDownPreparationTime.TabIndex=1;
			numericUpDownPreparationTime.Tag="preparation_time";

			// tableLayoutPanel1
			tableLayoutPanel1.Anchor=topWide;
			tableLayoutPanel1.ColumnCount=1;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,100F));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute,20F));
			tableLayoutPanel1.Controls.Add(labelCourse,0,0);
			tableLayoutPanel1.Controls.Add(labelCuisine,0,2);
			tableLayoutPanel1.Controls.Add(labelMealType,0,4);
			tableLayoutPanel1.Controls.Add(textBoxCourse,0,1);
			tableLayoutPanel1.Controls.Add(textBoxCuisine,0,3);
			tableLayoutPanel1.Controls.Add(textBoxMealType,0,5);
			tableLayoutPanel1.Location=new Point(3,57);
			tableLayoutPanel1.Name="tableLayoutPanel1";
			tableLayoutPanel1.RowCount=6;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,24F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,24F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute,24F));
			tableLayoutPanel1.Size=new Size(728,113);
			tableLayoutPanel1.TabIndex=1;

			// labelCourse
			labelCourse.AutoSize=true;
			labelCourse.ForeColor=labelColor;
			labelCourse.Location=new Point(3,0);
			labelCourse.Name="labelCourse";
			labelCourse.Size=new Size(40,13);
			labelCourse.TabIndex=0;
			labelCourse.Text="Course";

			// labelCuisine
			labelCuisine.AutoSize=true;
			labelCuisine.ForeColor=labelColor;
			labelCuisine.Location=new Point(3,37);
			labelCuisine.Name="labelCuisine";
			labelCuisine.Size=new Size(41,13);
			labelCuisine.TabIndex=1;
			labelCuisine.Text="Cuisine";

			// labelMealType
			labelMealType.AutoSize=true;
			labelMealType.ForeColor=labelColor;
			labelMealType.Location=new Point(3,74);
			labelMealType.Name="labelMealType";
			labelMealType.Size=new Size(53,13);
			labelMealType.TabIndex=2;
			labelMealType.Text="Meal type";

			// textBoxCourse
			textBoxCourse.Anchor=topWide;
			textBoxCourse.Location=new Point(3,16);
			textBoxCourse.Name="textBoxCourse";
			textBoxCourse.Size=new Size(722,20);
			textBoxCourse.TabIndex=0;
			textBoxCourse.Tag="course";

			// textBoxCuisine
			textBoxCuisine.Anchor=topWide;
			textBoxCuisine.Location=new Point(3,53);
			textBoxCuisine.Name="textBoxCuisine";
			textBoxCuisine.Size=new Size(722,20);
			textBoxCuisine.TabIndex=1;
			textBoxCuisine.Tag="cuisine";

			// textBoxMealType
			textBoxMealType.Anchor=topWide;
			textBoxMealType.Location=new Point(3,90);
			textBoxMealType.Name="textBoxMealType";
			textBoxMealType.Size=new Size(722,20);
			textBoxMealType.TabIndex=2;
			textBoxMealType.Tag="meal_type";

			// tableLayoutPanel2
			tableLayoutPanel2.Anchor=topWide;
			tableLayoutPanel2.ColumnCount=1;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent,100F));
			tableLayoutPanel2.Controls.Add(labelID,0,0);
			tableLayoutPanel2.Controls.Add(textBoxID,0,1);
			tableLayoutPanel2.Controls.Add(labelImageLink,0,2);
			tableLayoutPanel2.Controls.Add(textBoxAllImageLink,0,3);
			tableLayoutPanel2.Controls.Add(buttonSet,0,4);
			tableLayoutPanel2.Location=new Point(3,171);
			tableLayoutPanel2.Name="tableLayoutPanel2";
			tableLayoutPanel2.RowCount=5;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,24F));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,13F));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,90F));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute,20F));
			tableLayoutPanel2.Size=new Size(728,172);
			tableLayoutPanel2.TabIndex=2;

			// labelID
			labelID.AutoSize=true;
			labelID.ForeColor=labelColor;
			labelID.Location=new Point(3,0);
			labelID.Name="labelID";
			labelID.Size=new Size(18,13);
			labelID.TabIndex=0;
			labelID.Text="ID";

			// textBoxID
			textBoxID.Anchor=topWide;
			textBoxID.Location=new Point(3,16);
			textBoxID.Name="textBoxID";
			textBoxID.Size=new Size(722,20);
			textBoxID.TabIndex=0;
			textBoxID.Tag="id";

			// labelImageLink
			labelImageLink.AutoSize=true;
			labelImageLink.ForeColor=labelColor;
			labelImageLink.Location=new Point(3,37);
			labelImageLink.Name="labelImageLink";
			labelImageLink.Size=new Size(59,13);
			labelImageLink.TabIndex=2;
			labelImageLink.Text="Image Link";

			// textBoxAllImageLink
			textBoxAllImageLink.Anchor=AnchorStyles.Top|AnchorStyles.Bottom|AnchorStyles.Left|AnchorStyles.Right;
			textBoxAllImageLink.BackColor=Color.White;
			textBoxAllImageLink.Location=new Point(3,53);
			textBoxAllImageLink.Multiline=true;
			textBoxAllImageLink.Name="textBoxAllImageLink";
			textBoxAllImageLink.ReadOnly=true;
			textBoxAllImageLink.Size=new Size(722,84);
			textBoxAllImageLink.TabIndex=1;
			textBoxAllImageLink.Tag="image_link";

			// buttonSet
			buttonSet.Anchor=AnchorStyles.Top|AnchorStyles.Right;
			buttonSet.FlatStyle=FlatStyle.System;
			buttonSet.Location=new Point(630,143);
			buttonSet.Name="buttonSet";
			buttonSet.Size=new Size(95,23);
			buttonSet.TabIndex=2;
			buttonSet.Text="Set";
			buttonSet.UseVisualStyleBackColor=true;
			buttonSet.Click+=new EventHandler(OnClickSet);

			// FroogleRecipesRecComps
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			BackColor=Color.White;
			Controls.Add(tableLayoutPanel2);
			Controls.Add(tableLayoutPanel1);
			Controls.Add(tableLayoutPanel);
			Name="FroogleRecipesRecComps";
			Size=new Size(734,463);
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			((ISupportInitialize)numericUpDownCookingTime).EndInit();
			((ISupportInitialize)numericUpDownPreparationTime).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// The current links go into the dialog. Only OK copies the edited value back; Cancel
		/// leaves the box unchanged.
		/// </summary>
		private void OnClickSet(object sender,EventArgs e) {
			m_AddImagesLinks.ImageLink=textBoxAllImageLink.Text;
			if(m_AddImagesLinks.ShowDialog()==DialogResult.OK) {
				textBoxAllImageLink.Text=m_AddImagesLinks.ImageLink;
			}
		}
	}
}
