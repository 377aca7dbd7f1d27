/*
 * Provides a WinForms input panel for a vehicle's condition, make, model, price, year and
 * location, and keeps those values under a "ReqComps" sub-key of a caller-supplied DataKey.
 * Setting RootKey finds or creates that sub-key and then fills the controls through
 * Module1.LoadPluginData. ValidateAndSave puts zero into any blank numeric box and writes the
 * values back through Module1.SavePluginData. RootKey must be set before ValidateAndSave, because
 * m_RootKey is null until then. The location can only be changed through a SetLocation dialog,
 * which the control creates once and disposes with itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    #region FroogleVehiclesReqComps
    /// <summary>
    /// Provide the User in put for building a Vehicle Component
    /// </summary>
    public class FroogleVehiclesReqComps : UserControl, IPlugin
    {
        private TextBox textBoxVehicleCondition;
        private Label labelMake;
        private TextBox textBoxVehicleMake;
        private Label labelModel;
        private TextBox textBoxVehicleModel;
        private NumericUpDown numericUpDownVehiclePrice;
        private Label labelPrice;
        private NumericUpDown numericUpDownVehicleYear;
        private Label labelYear;
        private Label labelLocation;
        private TextBox textBoxLocation;
        /// <summary>
        /// Holds the "ReqComps" sub-key resolved by the RootKey setter; it is null before that
        /// setter runs.
        /// </summary>
        protected DataKey m_RootKey;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelCondition;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private BELVOVEX.Controls.FadeButton buttonSet;
        /// <summary>
        /// A single dialog instance is reused for every Set click and is disposed in Dispose.
        /// </summary>
        private SetLocation m_SetLocation;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Initialize the User intrface and SetLocation 
        /// </summary>
        public FroogleVehiclesReqComps()
        {
            try
            {
                InitializeComponent();
                m_SetLocation = new SetLocation();
            }
            catch
            {
                // If building the controls or the dialog throws, the partly built control is
                // released and the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }//--------------------------------------------------------------------------

        /// <summary>
        /// Check data validity and save
        /// </summary>
        /// <returns></returns>
        public virtual bool ValidateAndSave()
        {
            //Numeric up down controls may be empty on their initial startup;
            //set them to zero before saving.
            if (string.IsNullOrEmpty(numericUpDownVehiclePrice.Text))
                numericUpDownVehiclePrice.Value = 00;
            if (string.IsNullOrEmpty(numericUpDownVehicleYear.Text))
                numericUpDownVehicleYear.Value = 00;

            Module1.SavePluginData(this, m_RootKey);
            return true;
        }//--------------------------------------------------------------------------
        /// <summary>
        /// Set the data key for storage of extended properties
        /// </summary>
        public virtual DataKey RootKey
        {
            set
            {
                // An existing sub-key is reused so that saved values load again; a new one is
                // created only when GetSubKey returns null.
                m_RootKey = value.GetSubKey("ReqComps");
                if (m_RootKey == null)
                    m_RootKey = value.CreateSubKey("ReqComps");

                // load control values
                Module1.LoadPluginData(this, m_RootKey);
            }
        } // RootKey

        /// <summary>
        /// Let the user pick the location in a dialog
        /// </summary>
        private void OnClickSet(object sender, EventArgs e)
        {
            // Seeds the dialog with the current text; a result other than OK leaves the read-only
            // box unchanged.
            m_SetLocation.Location = textBoxLocation.Text;
            if (m_SetLocation.ShowDialog() == DialogResult.OK)
                textBoxLocation.Text = m_SetLocation.Location;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (components != null)
                        components.Dispose();
                    m_SetLocation.Dispose();
                }
                finally
                {
                    // The finally block makes the base cleanup run even if disposing the
                    // components or the dialog throws.
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        /// <summary>
        /// Lays out three stacked panels: condition, price and year; make and model side by side;
        /// then location with its Set button. The price box allows two decimals up to 2 × 2^32 +
        /// 1410065408 = 10,000,000,000, and the year box allows 0 to 9999.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxVehicleCondition = new TextBox();
            this.labelMake = new Label();
            this.textBoxVehicleMake = new TextBox();
            this.labelModel = new Label();
            this.textBoxVehicleModel = new TextBox();
            this.numericUpDownVehiclePrice = new NumericUpDown();
            this.labelPrice = new Label();
            this.numericUpDownVehicleYear = new NumericUpDown();
            this.labelYear = new Label();
            this.labelLocation = new Label();
            this.textBoxLocation = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelCondition = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.buttonSet = new BELVOVEX.Controls.FadeButton();
            ((System.ComponentModel.ISupportInitialize)this.numericUpDownVehiclePrice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.numericUpDownVehicleYear).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxVehicleCondition
            // 
            this.textBoxVehicleCondition.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxVehicleCondition.Location = new Point(3, 16);
            this.textBoxVehicleCondition.Name = "textBoxVehicleCondition";
            this.textBoxVehicleCondition.Size = new Size(722, 20);
            this.textBoxVehicleCondition.TabIndex = 0;
            this.textBoxVehicleCondition.Tag = "condition";
            // 
            // labelMake
            // 
            this.labelMake.AutoSize = true;
            this.labelMake.ForeColor = Color.FromArgb(21, 66, 139);
            this.labelMake.Location = new Point(3, 0);
            this.labelMake.Name = "labelMake";
            this.labelMake.Size = new Size(34, 13);
            this.labelMake.TabIndex = 0;
            this.labelMake.Text = "Make";
            // 
            // textBoxVehicleMake
            // 
            this.textBoxVehicleMake.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxVehicleMake.Location = new Point(3, 16);
            this.textBoxVehicleMake.Name = "textBoxVehicleMake";
            this.textBoxVehicleMake.Size = new Size(321, 20);
            this.textBoxVehicleMake.TabIndex = 0;
            this.textBoxVehicleMake.Tag = "make";
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.ForeColor = Color.FromArgb(21, 66, 139);
            this.labelModel.Location = new Point(402, 0);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new Size(36, 13);
            this.labelModel.TabIndex = 0;
            this.labelModel.Text = "Model";
            // 
            // textBoxVehicleModel
            // 
            this.textBoxVehicleModel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxVehicleModel.Location = new Point(402, 16);
            this.textBoxVehicleModel.Name = "textBoxVehicleModel";
            this.textBoxVehicleModel.Size = new Size(323, 20);
            this.textBoxVehicleModel.TabIndex = 1;
            this.textBoxVehicleModel.Tag = "model";
            // 
            // numericUpDownVehiclePrice
            // 
            this.numericUpDownVehiclePrice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numericUpDownVehiclePrice.DecimalPlaces = 2;
            this.numericUpDownVehiclePrice.Location = new Point(3, 53);
            this.numericUpDownVehiclePrice.Maximum = new decimal(new int[] { 1410065408, 2, 0, 0 });
            this.numericUpDownVehiclePrice.Name = "numericUpDownVehiclePrice";
            this.numericUpDownVehiclePrice.Size = new Size(722, 20);
            this.numericUpDownVehiclePrice.TabIndex = 1;
            this.numericUpDownVehiclePrice.Tag = "price";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.ForeColor = Color.FromArgb(21, 66, 139);
            this.labelPrice.Location = new Point(3, 37);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new Size(31, 13);
            this.labelPrice.TabIndex = 11;
            this.labelPrice.Text = "Price";
            // 
            // numericUpDownVehicleYear
            // 
            this.numericUpDownVehicleYear.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.numericUpDownVehicleYear.Location = new Point(3, 90);
            this.numericUpDownVehicleYear.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDownVehicleYear.Name = "numericUpDownVehicleYear";
            this.numericUpDownVehicleYear.Size = new Size(722, 20);
            this.numericUpDownVehicleYear.TabIndex = 2;
            this.numericUpDownVehicleYear.Tag = "year";
            // 
            // labelYear
            // 
            this.labelYear.AutoSize = true;
            this.labelYear.ForeColor = Color.FromArgb(21, 66, 139);
            this.labelYear.Location = new Point(3, 74);
            this.labelYear.Name = "labelYear";
            this.labelYear.Size = new Size(29, 13);
            this.labelYear.TabIndex = 31;
            this.labelYear.Text = "Year";
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.ForeColor = Color.FromArgb(21, 66, 139);
            this.labelLocation.Location = new Point(3, 0);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new Size(48, 13);
            this.labelLocation.TabIndex = 34;
            this.labelLocation.Text = "Location";
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxLocation.BackColor = Color.White;
            this.textBoxLocation.Location = new Point(3, 16);
            this.textBoxLocation.Multiline = true;
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.ReadOnly = true;
            this.textBoxLocation.Size = new Size(722, 54);
            this.textBoxLocation.TabIndex = 1;
            this.textBoxLocation.TabStop = false;
            this.textBoxLocation.Tag = "location";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelCondition, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxVehicleCondition, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPrice, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownVehiclePrice, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDownVehicleYear, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelYear, 0, 4);
            this.tableLayoutPanel1.Location = new Point(3, 17);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(728, 113);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelCondition
            // 
            this.labelCondition.AutoSize = true;
            this.labelCondition.ForeColor = Color.FromArgb(21, 66, 139);
            this.labelCondition.Location = new Point(3, 0);
            this.labelCondition.Name = "labelCondition";
            this.labelCondition.Size = new Size(51, 13);
            this.labelCondition.TabIndex = 0;
            this.labelCondition.Text = "Condition";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tableLayoutPanel2.Controls.Add(this.labelMake, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxVehicleMake, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelModel, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxVehicleModel, 2, 1);
            this.tableLayoutPanel2.Location = new Point(3, 133);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new Size(728, 39);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.buttonSet, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.labelLocation, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.textBoxLocation, 0, 1);
            this.tableLayoutPanel3.Location = new Point(3, 173);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(728, 103);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // buttonSet
            // 
            this.buttonSet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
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
            this.buttonSet.Location = new Point(627, 76);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Radius = 10;
            this.buttonSet.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonSet.Size = new Size(98, 23);
            this.buttonSet.TabIndex = 0;
            this.buttonSet.Text = "Set";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new EventHandler(this.OnClickSet);
            // 
            // FroogleVehiclesReqComps
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FroogleVehiclesReqComps";
            this.Size = new Size(734, 463);
            ((System.ComponentModel.ISupportInitialize)this.numericUpDownVehiclePrice).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.numericUpDownVehicleYear).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
        }
    }
    #endregion
}
