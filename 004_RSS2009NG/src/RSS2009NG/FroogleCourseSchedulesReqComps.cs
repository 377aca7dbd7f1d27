/*
 * A Windows Forms control that edits a course start and end date-time and a course times string,
 * stored as plugin data under a "ReqComps" subkey. Setting RootKey finds or creates that subkey
 * and loads its data into the control; ValidateAndSave writes the control's data back to the same
 * subkey through Module1.
 */
namespace RSS2009NG {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BELVOVEX.NET;
    
    
    public class FroogleCourseSchedulesReqComps : UserControl, IPlugin {
        
        private TableLayoutPanel tableLayoutPanel;
        
        private GroupBox groupBoxCourseDateRange;
        
        private Label labelEnd;
        
        private Label labelStart;
        
        private DateTimePicker dateTimePickerCourseEnd;
        
        private DateTimePicker dateTimePickerCourseStart;
        
        private Label labelCourseTimes;
        
        private TextBox textBoxCourseTimes;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components;
        
        protected DataKey m_RootKey;
        
        public FroogleCourseSchedulesReqComps() {
            // If InitializeComponent throws, the finally block disposes the partly built control
            // before the exception propagates.
            bool initialized = false;
            try {
                InitializeComponent();
                initialized = true;
            }
            finally {
                if ((initialized == false)) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Returns true once saving finishes; nothing is checked first.
        /// </summary>
        public virtual bool ValidateAndSave() {
            Module1.SavePluginData(this, m_RootKey);
            return true;
        }

        public virtual DataKey RootKey {
            set {
                // RootKey must be set before ValidateAndSave, or m_RootKey is still null when it
                // is passed to SavePluginData.
                m_RootKey = value.GetSubKey("ReqComps");
                if ((m_RootKey == null)) {
                    m_RootKey = value.CreateSubKey("ReqComps");
                }
                Module1.LoadPluginData(this, m_RootKey);
            }
        }
        
        private void DisposeComponents() {
            if ((components != null)) {
                components.Dispose();
            }
        }
        
        private void InitializeComponent() {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxCourseDateRange = new System.Windows.Forms.GroupBox();
            this.labelEnd = new System.Windows.Forms.Label();
            this.labelStart = new System.Windows.Forms.Label();
            this.dateTimePickerCourseEnd = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerCourseStart = new System.Windows.Forms.DateTimePicker();
            this.labelCourseTimes = new System.Windows.Forms.Label();
            this.textBoxCourseTimes = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.groupBoxCourseDateRange.SuspendLayout();
            this.SuspendLayout();
            //
            //tableLayoutPanel
            //
            this.tableLayoutPanel.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right);
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.groupBoxCourseDateRange, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelCourseTimes, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textBoxCourseTimes, 0, 2);
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 85F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 13F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(728, 125);
            this.tableLayoutPanel.TabIndex = 0;
            //
            //groupBoxCourseDateRange
            //
            this.groupBoxCourseDateRange.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right);
            this.groupBoxCourseDateRange.Controls.Add(this.labelEnd);
            this.groupBoxCourseDateRange.Controls.Add(this.labelStart);
            this.groupBoxCourseDateRange.Controls.Add(this.dateTimePickerCourseEnd);
            this.groupBoxCourseDateRange.Controls.Add(this.dateTimePickerCourseStart);
            this.groupBoxCourseDateRange.Location = new System.Drawing.Point(3, 3);
            this.groupBoxCourseDateRange.Name = "groupBoxCourseDateRange";
            this.groupBoxCourseDateRange.Size = new System.Drawing.Size(722, 79);
            this.groupBoxCourseDateRange.TabIndex = 0;
            this.groupBoxCourseDateRange.TabStop = false;
            this.groupBoxCourseDateRange.Text = "Course date range";
            //
            //labelEnd
            //
            this.labelEnd.AutoSize = true;
            this.labelEnd.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.labelEnd.Location = new System.Drawing.Point(6, 53);
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Size = new System.Drawing.Size(26, 13);
            this.labelEnd.TabIndex = 1;
            this.labelEnd.Text = "End";
            //
            //labelStart
            //
            this.labelStart.AutoSize = true;
            this.labelStart.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.labelStart.Location = new System.Drawing.Point(6, 23);
            this.labelStart.Name = "labelStart";
            this.labelStart.Size = new System.Drawing.Size(29, 13);
            this.labelStart.TabIndex = 1;
            this.labelStart.Text = "Start";
            //
            //dateTimePickerCourseEnd
            //
            this.dateTimePickerCourseEnd.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right);
            this.dateTimePickerCourseEnd.CustomFormat = "yyyy-MM-ddTHH:mm:ss";
            this.dateTimePickerCourseEnd.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerCourseEnd.Location = new System.Drawing.Point(76, 49);
            this.dateTimePickerCourseEnd.Name = "dateTimePickerCourseEnd";
            this.dateTimePickerCourseEnd.Size = new System.Drawing.Size(640, 20);
            this.dateTimePickerCourseEnd.TabIndex = 1;
            this.dateTimePickerCourseEnd.Tag = "end";
            //
            //dateTimePickerCourseStart
            //
            this.dateTimePickerCourseStart.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right);
            this.dateTimePickerCourseStart.CustomFormat = "yyyy-MM-ddTHH:mm:ss";
            this.dateTimePickerCourseStart.Format = DateTimePickerFormat.Custom;
            this.dateTimePickerCourseStart.Location = new System.Drawing.Point(76, 19);
            this.dateTimePickerCourseStart.Name = "dateTimePickerCourseStart";
            this.dateTimePickerCourseStart.Size = new System.Drawing.Size(640, 20);
            this.dateTimePickerCourseStart.TabIndex = 0;
            this.dateTimePickerCourseStart.Tag = "start";
            //
            //labelCourseTimes
            //
            this.labelCourseTimes.AutoSize = true;
            this.labelCourseTimes.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.labelCourseTimes.Location = new System.Drawing.Point(3, 85);
            this.labelCourseTimes.Name = "labelCourseTimes";
            this.labelCourseTimes.Size = new System.Drawing.Size(67, 13);
            this.labelCourseTimes.TabIndex = 1;
            this.labelCourseTimes.Text = "Course times";
            //
            //textBoxCourseTimes
            //
            this.textBoxCourseTimes.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                        | AnchorStyles.Right);
            this.textBoxCourseTimes.Location = new System.Drawing.Point(3, 101);
            this.textBoxCourseTimes.Name = "textBoxCourseTimes";
            this.textBoxCourseTimes.Size = new System.Drawing.Size(722, 20);
            this.textBoxCourseTimes.TabIndex = 2;
            this.textBoxCourseTimes.Tag = "course_times";
            //
            //FroogleCourseSchedulesReqComps
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "FroogleCourseSchedulesReqComps";
            this.Size = new System.Drawing.Size(734, 463);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.groupBoxCourseDateRange.ResumeLayout(false);
            this.groupBoxCourseDateRange.PerformLayout();
            this.ResumeLayout(false);
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The finally block makes base disposal run even if disposing the components
                // throws.
                try {
                    DisposeComponents();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
