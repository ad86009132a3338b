/*
 * A single window collects height from a drop-down list, weight in pounds and waist in inches, and
 * echoes them in a summary label. Once all three are complete, it computes a BMI, picks a weight
 * category and waist-based risk levels, and builds an HTML report plus a plain-text copy. Key
 * presses on the two text boxes pass through number_KeyPress, and every text or selection change
 * calls check_values, which drives the pictures, the button and the stored report strings html1,
 * html2, html3 and text1. The Generate button writes those strings to a temporary HTML file and
 * opens it, and the clipboard picture copies text1. The heights table that converts the drop-down
 * text to inches is filled in Form1_Load, before any user edit can reach check_values.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using PersistWindowStateClass;

namespace health_and_fitness_calculator
{
	/// <summary>
	/// The form holds the whole user interface and also contains the program entry point, Main.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Wired up in the constructor with this form as Parent and a registry path; its load and
		/// save events hand a registry key to LoadState and SaveState.
		/// </summary>
		private PersistWindowState m_windowState;
		private System.Windows.Forms.PictureBox people_bg;
		/// <summary>
		/// Maps each drop-down entry's exact text, such as 5' 6", to boxed int inches (66); filled
		/// once in Form1_Load and read by check_values, and the blank first item has no key.
		/// </summary>
		private System.Collections.Hashtable heights = new Hashtable(); 
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox question_mark;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox optionBox;
		private System.Windows.Forms.ComboBox height;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label weight_label;
		private System.Windows.Forms.TextBox weight;
		private System.Windows.Forms.Label waist_label;
		private System.Windows.Forms.TextBox waist_value;
		private System.Windows.Forms.PictureBox waist_pic;
		private System.Windows.Forms.PictureBox height_pic;
		private System.Windows.Forms.PictureBox weight_pic;
		private System.Windows.Forms.PictureBox checkmark_pic;
		private System.Windows.Forms.PictureBox clipboard_pic;
		private System.Windows.Forms.PictureBox clipboard_on;
		private string heightArray;
		private string bodyStyle;
		private string bodyEnd;
		/// <summary>
		/// Set by check_values only when all three inputs are complete; exactly one of the four
		/// *_on strings holds "on", and it is spliced into the CSS class of that category's cells
		/// in html1.
		/// </summary>
		private string bmi_status;
		private string under_on;
		private string normal_on;
		private string over_on;
		private string obese_on;
		/// <summary>
		/// Report pieces rebuilt on each complete pass of check_values; they stay null until the
		/// first complete input and keep their last values if a field is later cleared.
		/// </summary>
		private string html1;
		private string html2;
		private string html3;
		private string text1;
		/// <summary>
		/// Risk words inserted into the report; waist only changes them from BMI 25 up, using 40
		/// inches for men and 35 for women.
		/// </summary>
		private string waist_status_men;
		private string waist_status_women;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button generate_button;
		private System.Windows.Forms.Label text_label;
		/// <summary>
		/// Receives the placeholder in Form1_Load and the joined report from check_values through
		/// setTextBox.
		/// </summary>
		private string html_output;

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Persisted under the name "m_data"; 34 is used when no stored value exists, because
		/// LoadState passes the current value as the default.
		/// </summary>
		private int m_data = 34; // private data to persist

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Shared CSS and closing tags; bodyStyle opens the placeholder report in Form1_Load,
			// and bodyEnd closes both that placeholder and the help page.
			bodyStyle = "<style> html,body { margin:2px; font-size:11px; font-family:Verdana, Arial, Helvetica, sans-serif; } h2 {font-size:14px; margin-bottom:5px; } " +
						"h3 { font-size:12px; margin-top:10px; margin-bottom:0px; </style>";
			bodyEnd = "</body></html>";
			m_windowState = new PersistWindowState();
			// Attach the form to PersistWindowState
			m_windowState.Parent = this;

			// Registry path (optional)
			m_windowState.RegistryPath = @"Software\HealthAndFitness\FitnessCalculator";

			// Setup some event handlers (optional)
			m_windowState.LoadStateEvent +=new PersistWindowState.WindowStateDelegate(LoadState);
			m_windowState.SaveStateEvent +=new PersistWindowState.WindowStateDelegate(SaveState);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose releases the designer components, including the tooltip; a
			// finalizer call runs just the base cleanup.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Settings
		/// <summary>
		/// The cast to int matches what SaveState writes, and the current m_data comes back when
		/// the name is absent from the key.
		/// </summary>
		private void LoadState(object sender, Microsoft.Win32.RegistryKey key)
		{
			m_data = (int)key.GetValue("m_data", m_data);
		}
		/// <summary>
		/// Stores m_data in the key supplied by SaveStateEvent so a later LoadState can read it.
		/// </summary>
		private void SaveState(object sender, Microsoft.Win32.RegistryKey key)
		{
			key.SetValue("m_data", m_data);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Form1));
			this.people_bg = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.question_mark = new System.Windows.Forms.PictureBox();
			this.optionBox = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.waist_value = new System.Windows.Forms.TextBox();
			this.waist_label = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.weight = new System.Windows.Forms.TextBox();
			this.weight_label = new System.Windows.Forms.Label();
			this.height = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.height_pic = new System.Windows.Forms.PictureBox();
			this.waist_pic = new System.Windows.Forms.PictureBox();
			this.weight_pic = new System.Windows.Forms.PictureBox();
			this.checkmark_pic = new System.Windows.Forms.PictureBox();
			this.clipboard_pic = new System.Windows.Forms.PictureBox();
			this.clipboard_on = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.generate_button = new System.Windows.Forms.Button();
			this.text_label = new System.Windows.Forms.Label();
			this.optionBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// people_bg
			// 
			this.people_bg.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.people_bg.Image = ((System.Drawing.Image)(resources.GetObject("people_bg.Image")));
			this.people_bg.Location = new System.Drawing.Point(288, 208);
			this.people_bg.Name = "people_bg";
			this.people_bg.Size = new System.Drawing.Size(200, 296);
			this.people_bg.TabIndex = 0;
			this.people_bg.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(72, 80);
			this.pictureBox1.TabIndex = 2;
			this.pictureBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1, "Bmi-Tool.example Logo");

			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(112, 16);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(272, 56);
			this.pictureBox2.TabIndex = 3;
			this.pictureBox2.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox2, "Click to visit www.bmi-tool.example");
			this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
			// 
			// question_mark
			// 
			this.question_mark.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.question_mark.Cursor = System.Windows.Forms.Cursors.Hand;
			this.question_mark.Image = ((System.Drawing.Image)(resources.GetObject("question_mark.Image")));
			this.question_mark.Location = new System.Drawing.Point(424, 16);
			this.question_mark.Name = "question_mark";
			this.question_mark.Size = new System.Drawing.Size(48, 40);
			this.question_mark.TabIndex = 4;
			this.question_mark.TabStop = false;
			this.toolTip1.SetToolTip(this.question_mark, "Click for some frequently asked questions");
			this.question_mark.Click += new System.EventHandler(this.question_mark_Click);
			// 
			// optionBox
			// 
			this.optionBox.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.optionBox.Controls.Add(this.label3);
			this.optionBox.Controls.Add(this.waist_value);
			this.optionBox.Controls.Add(this.waist_label);
			this.optionBox.Controls.Add(this.label2);
			this.optionBox.Controls.Add(this.weight);
			this.optionBox.Controls.Add(this.weight_label);
			this.optionBox.Controls.Add(this.height);
			this.optionBox.Controls.Add(this.label1);
			this.optionBox.Location = new System.Drawing.Point(8, 88);
			this.optionBox.Name = "optionBox";
			this.optionBox.Size = new System.Drawing.Size(472, 48);
			this.optionBox.TabIndex = 5;
			this.optionBox.TabStop = false;
			this.optionBox.Text = "Please fill in the following:";
			// 
			// label3
			// 
			this.label3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.label3.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(408, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 24);
			this.label3.TabIndex = 8;
			this.label3.Text = "in";
			// 
			// waist_value
			// 
			this.waist_value.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.waist_value.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.waist_value.Location = new System.Drawing.Point(384, 14);
			this.waist_value.MaxLength = 2;
			this.waist_value.Name = "waist_value";
			this.waist_value.Size = new System.Drawing.Size(27, 26);
			this.waist_value.TabIndex = 3;
			this.waist_value.Text = "";
			this.waist_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.number_KeyPress);
			this.waist_value.TextChanged += new System.EventHandler(this.waist_value_TextChanged);
			// 
			// waist_label
			// 
			this.waist_label.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.waist_label.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.waist_label.Location = new System.Drawing.Point(320, 16);
			this.waist_label.Name = "waist_label";
			this.waist_label.Size = new System.Drawing.Size(72, 24);
			this.waist_label.TabIndex = 6;
			this.waist_label.Text = "Waist:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label2.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(263, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 24);
			this.label2.TabIndex = 5;
			this.label2.Text = "lbs";
			// 
			// weight
			// 
			this.weight.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.weight.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.weight.Location = new System.Drawing.Point(224, 14);
			this.weight.MaxLength = 3;
			this.weight.Name = "weight";
			this.weight.Size = new System.Drawing.Size(38, 26);
			this.weight.TabIndex = 2;
			this.weight.Text = "";
			this.weight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.number_KeyPress);
			this.weight.TextChanged += new System.EventHandler(this.weight_TextChanged);
			// 
			// weight_label
			// 
			this.weight_label.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.weight_label.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.weight_label.Location = new System.Drawing.Point(160, 16);
			this.weight_label.Name = "weight_label";
			this.weight_label.Size = new System.Drawing.Size(72, 24);
			this.weight_label.TabIndex = 3;
			this.weight_label.Text = "Weight:";
			// 
			// height
			// 
			this.height.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.height.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.height.Items.AddRange(new object[] {
														"",
														"4\' 1\"",
														"4\' 2\"",
														"4\' 3\"",
														"4\' 4\"",
														"4\' 5\"",
														"4\' 6\"",
														"4\' 7\"",
														"4\' 8\"",
														"4\' 9\"",
														"4\' 10\"",
														"4\' 11\"",
														"5\' 0\"",
														"5\' 1\"",
														"5\' 2\"",
														"5\' 3\"",
														"5\' 4\"",
														"5\' 5\"",
														"5\' 6\"",
														"5\' 7\"",
														"5\' 8\"",
														"5\' 9\"",
														"5\' 10\"",
														"5\' 11\"",
														"6\' 0\"",
														"6\' 1\"",
														"6\' 2\"",
														"6\' 3\"",
														"6\' 4\"",
														"6\' 5\"",
														"6\' 6\"",
														"6\' 7\"",
														"6\' 8\"",
														"6\' 9\"",
														"6\' 10\"",
														"6\' 11\"",
														"7\' 0\"",
														"7\' 1\"",
														"7\' 2\"",
														"7\' 3\"",
														"7\' 4\""});
			this.height.Location = new System.Drawing.Point(70, 15);
			this.height.Name = "height";
			this.height.Size = new System.Drawing.Size(66, 27);
			this.height.TabIndex = 1;
			this.height.SelectedIndexChanged += new System.EventHandler(this.height_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Height:";
			// 
			// height_pic
			// 
			this.height_pic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.height_pic.Image = ((System.Drawing.Image)(resources.GetObject("height_pic.Image")));
			this.height_pic.Location = new System.Drawing.Point(288, 208);
			this.height_pic.Name = "height_pic";
			this.height_pic.Size = new System.Drawing.Size(32, 296);
			this.height_pic.TabIndex = 6;
			this.height_pic.TabStop = false;
			this.height_pic.Visible = false;
			// 
			// waist_pic
			// 
			this.waist_pic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.waist_pic.Image = ((System.Drawing.Image)(resources.GetObject("waist_pic.Image")));
			this.waist_pic.Location = new System.Drawing.Point(318, 305);
			this.waist_pic.Name = "waist_pic";
			this.waist_pic.Size = new System.Drawing.Size(145, 48);
			this.waist_pic.TabIndex = 7;
			this.waist_pic.TabStop = false;
			this.waist_pic.Visible = false;
			// 
			// weight_pic
			// 
			this.weight_pic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.weight_pic.Image = ((System.Drawing.Image)(resources.GetObject("weight_pic.Image")));
			this.weight_pic.Location = new System.Drawing.Point(318, 385);
			this.weight_pic.Name = "weight_pic";
			this.weight_pic.Size = new System.Drawing.Size(152, 81);
			this.weight_pic.TabIndex = 8;
			this.weight_pic.TabStop = false;
			this.weight_pic.Visible = false;
			// 
			// checkmark_pic
			// 
			this.checkmark_pic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.checkmark_pic.Image = ((System.Drawing.Image)(resources.GetObject("checkmark_pic.Image")));
			this.checkmark_pic.Location = new System.Drawing.Point(374, 305);
			this.checkmark_pic.Name = "checkmark_pic";
			this.checkmark_pic.Size = new System.Drawing.Size(62, 56);
			this.checkmark_pic.TabIndex = 1;
			this.checkmark_pic.TabStop = false;
			this.toolTip1.SetToolTip(this.checkmark_pic, "Yeah! You\'ve filled in everything!");
			this.checkmark_pic.Visible = false;
			// 
			// clipboard_pic
			// 
			this.clipboard_pic.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.clipboard_pic.Image = ((System.Drawing.Image)(resources.GetObject("clipboard_pic.Image")));
			this.clipboard_pic.Location = new System.Drawing.Point(376, 152);
			this.clipboard_pic.Name = "clipboard_pic";
			this.clipboard_pic.Size = new System.Drawing.Size(48, 40);
			this.clipboard_pic.TabIndex = 12;
			this.clipboard_pic.TabStop = false;
			this.toolTip1.SetToolTip(this.clipboard_pic, "Click to copy your Health Report to the clipboard");
			// 
			// clipboard_on
			// 
			this.clipboard_on.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.clipboard_on.Cursor = System.Windows.Forms.Cursors.Hand;
			this.clipboard_on.Image = ((System.Drawing.Image)(resources.GetObject("clipboard_on.Image")));
			this.clipboard_on.Location = new System.Drawing.Point(376, 152);
			this.clipboard_on.Name = "clipboard_on";
			this.clipboard_on.Size = new System.Drawing.Size(48, 40);
			this.clipboard_on.TabIndex = 15;
			this.clipboard_on.TabStop = false;
			this.toolTip1.SetToolTip(this.clipboard_on, "Click to add the report to your clipboard (copies in HTML)");
			this.clipboard_on.Visible = false;
			this.clipboard_on.Click += new System.EventHandler(this.clipboard_on_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 400;
			// 
			// generate_button
			// 
			this.generate_button.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.generate_button.Cursor = System.Windows.Forms.Cursors.Hand;
			this.generate_button.Enabled = false;
			this.generate_button.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.generate_button.Location = new System.Drawing.Point(16, 160);
			this.generate_button.Name = "generate_button";
			this.generate_button.Size = new System.Drawing.Size(256, 32);
			this.generate_button.TabIndex = 17;
			this.generate_button.Text = "Generate Report";
			this.generate_button.Click += new System.EventHandler(this.generate_button_Click);
			// 
			// text_label
			// 
			this.text_label.BackColor = System.Drawing.Color.White;
			this.text_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.text_label.Location = new System.Drawing.Point(16, 216);
			this.text_label.Name = "text_label";
			this.text_label.Size = new System.Drawing.Size(256, 272);
			this.text_label.TabIndex = 18;
			this.text_label.Text = "As you fill out the fields above, the values will display here.  When you have co" +
				"mpleted filling out the form, you can click the \"Generate Report\" button to view" +
				" your report.";
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(252)), ((System.Byte)(233)));
			this.ClientSize = new System.Drawing.Size(488, 501);
			this.Controls.Add(this.text_label);
			this.Controls.Add(this.generate_button);
			this.Controls.Add(this.clipboard_on);
			this.Controls.Add(this.clipboard_pic);
			this.Controls.Add(this.checkmark_pic);
			this.Controls.Add(this.waist_pic);
			this.Controls.Add(this.weight_pic);
			this.Controls.Add(this.height_pic);
			this.Controls.Add(this.optionBox);
			this.Controls.Add(this.question_mark);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.people_bg);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(496, 528);
			this.Name = "Form1";
			this.Text = "Health-and-Fitness-Calculator v.1.32";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.optionBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Runs the message loop until the form closes; STAThread gives the single-threaded
			// apartment that Windows Forms and the clipboard require.
			Application.Run(new Form1());
		}

		// Checks for numeric input, or a decimal point.
		private static bool CheckForNumeric(char ch)
		{ 
			// Anything failing all three tests returns false, so letters, signs and spaces are
			// rejected; Delete and the arrow keys do not raise KeyPress and are unaffected.
			int char_value = (int)ch;

			if ((char_value < 48 || char_value > 57) &&       //  Numeric values from the top of the keyboard.
				char_value != 46 &&                           //  Decimal point
				char_value != 8)                              //  Backspace character.        
			{
				return false;
			}
			return true;
		}

		// Handle number buttons.
		private void number_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Flag source of event as handled if character is not a digit, or is a second decimal point.
			TextBox box = (TextBox)sender;
			// The second-period test ignores the selected text, because typing replaces it: in
			// "1.5" with ".5" selected the remainder "1" has no period, so the new one is
			// accepted, while with nothing selected it is rejected.
			if (!CheckForNumeric(e.KeyChar) || (e.KeyChar == '.' && box.Text.Remove(box.SelectionStart, box.SelectionLength).IndexOf('.') >= 0)) 
			{
				e.Handled = true;
			}
		}

		public void update_prereport(string waist_html, string height_html, string weight_html)
		{
			// Always lists height, weight and waist in that order, leaving empty lines for blank
			// values, and overwrites the label on each call.
			text_label.Text = "\n" + height_html + "\n" + weight_html + "\n" + waist_html + "\n";
		}

		public void check_values() 
		{
			// The strings are filled in the order waist, weight, height, so earlier label updates
			// show partial data and only the last call carries all three values.
			string waist_value_string = "";
			string height_value_string = "";
			string weight_value_string = "";

			// A field counts as complete only by its length: waist needs two characters (MaxLength
			// 2), weight three (MaxLength 3), and height any entry but the blank one. Each overlay
			// picture's Visible flag then serves as that field's completion state.
			int waist_value_length = this.waist_value.TextLength;
			if (waist_value_length > 1) {
				waist_pic.Visible = true;
				waist_value_string = "Waist: " + waist_value.Text + " in";
				update_prereport(waist_value_string, height_value_string, weight_value_string);
			} else {
				waist_pic.Visible = false;
				waist_value_string = "";
				update_prereport(waist_value_string, height_value_string, weight_value_string);
			}

			int weight_length = this.weight.TextLength;
			// Weight must fill all three characters, so 150 counts but 95 does not.
			if (weight_length > 2) {
				weight_pic.Visible = true;
				weight_value_string = "Weight: " + weight.Text + " lbs";
				update_prereport(waist_value_string, height_value_string, weight_value_string);
			} else {
				weight_pic.Visible = false;
				weight_value_string = "";
				update_prereport(waist_value_string, height_value_string, weight_value_string);
			}

			int height_length = this.height.Text.Length;
			if (height_length > 0) {
				height_pic.Visible = true;
				// The drop-down text is the hashtable key, so 5' 6" shows as "Height: 5' 6" (66
				// inches )".
				height_value_string = "Height: " + height.Text + " (" + heights[height.Text] + " inches )";
				update_prereport(waist_value_string, height_value_string, weight_value_string);
			} else {
				height_pic.Visible = false;
				height_value_string = "";
				update_prereport(waist_value_string, height_value_string, weight_value_string);
			}

			// When all three flags are set, the checkmark is brought over the waist picture it
			// overlaps, and the button and clipboard link become available.
			if (this.height_pic.Visible && this.weight_pic.Visible && this.waist_pic.Visible) {
				this.checkmark_pic.BringToFront();
				this.checkmark_pic.Visible = true;
				this.generate_button.Enabled = true;
				this.clipboard_on.Visible = true;

				// Parsing happens only here, after the length checks, and the height is turned
				// back from the boxed inches value into an int.
				decimal waist = decimal.Parse(waist_value.Text);
				decimal weight = decimal.Parse(this.weight.Text);
				string height = heights[this.height.Text].ToString();	// in inches
				int height_int = int.Parse(height);

				// Imperial BMI: pounds times 703 divided by inches squared. For 150 lbs at 5' 6",
				// 150 * 703 / 4356 = 24.208..., which rounds to 24.2 and falls in Normal.
				decimal bmi_index = weight * 703 / (height_int * height_int);
				// Rounding happens before classification, so 24.96 becomes 25.0 and is classed
				// Overweight; decimal.Round without a mode sends a midpoint to the even digit.
				bmi_index = decimal.Round(bmi_index,1);


				// Under-weight weight/height [23]
				if (bmi_index < 18.5m) {
					bmi_status = "Underweight";
					under_on = "on";
					normal_on = "";
					over_on = "";
					obese_on = "";
					// Below BMI 25, both risk words are "no higher" whatever the waist value.
					waist_status_men = "no higher";
					waist_status_women = "no higher";
				}
				// Health weight/height [24]
				else if ((bmi_index >= 18.5m) && (bmi_index < 25)) {
					bmi_status = "Normal";
					under_on = "";
					normal_on = "on";
					over_on = "";
					obese_on = "";
					waist_status_men = "no higher";
					waist_status_women = "no higher";
				}
				// Over weight weight/height [25]
				else if ((bmi_index >= 25) && (bmi_index < 30)) {
					bmi_status = "Overweight";
					under_on = "";
					normal_on = "";
					over_on = "on";
					obese_on = "";
					
					// For Overweight, a 38 inch waist gives Increased for men but High for women,
					// since the women's cut-off is 35.
					if (waist < 40) {
						waist_status_men = "Increased";
					} else {
						waist_status_men = "High";
					}

					if (waist < 35) {
						waist_status_women = "Increased";
					} else {
						waist_status_women = "High";
					}
				}
				// Obese weight/height
				else if (bmi_index >= 30) 
				{
					bmi_status = "Obese";
					under_on = "";
					normal_on = "";
					over_on = "";
					obese_on = "on";

					// Obese weight/height [30s]
					if (bmi_index >= 30 && bmi_index < 35) {
						// From 30 to under 35, the same cut-offs move risk from High to Very High;
						// from 35 it is Very High whatever the waist, and from 40 it is always
						// Extremely High.
						if (waist < 40) {
							waist_status_men = "High";
						} else {
							waist_status_men = "Very High";
						}

						if (waist < 35) {
							waist_status_women = "High";
						} else {
							waist_status_women = "Very High";
						}
					// Obese weight/height [30s]
					} else if (bmi_index >= 35 && (bmi_index < 40)) {
						if (waist < 40) {
							waist_status_men = "Very high";
						} else {
							waist_status_men = "Very High";
						}

						if (waist < 35) {
							waist_status_women = "Very high";
						} else {
							waist_status_women = "Very High";
						}
					// Extremely obese weight/height [40s]
					} else if (bmi_index >= 40) {
						if (waist < 40) {
							waist_status_men = "Extremely High";
						} else {
							waist_status_men = "Extremely High";
						}

						if (waist < 35) {
							waist_status_women = "Extremely High";
						} else {
							waist_status_women = "Extremely High";
						}
					}
				}

				// For Normal, both cells of that row get the classes normal-td-off and on, and the
				// .on rule draws their top and bottom borders.
				html1		= "<html> " + 
					"\t" + @"<head>" + 
					"\t\t" + @"<style> html,body { margin:5px; font-size:11px; font-family:Verdana, Arial, Helvetica, sans-serif; } h2 {font-size:14px; margin-bottom:2px; text-decoration:underline; } " +	
					"\t\tp {" +
					"\t\t\tmargin-top:3px;" +
					"\t\t\tmargin-bottom:3px;" +
					"\t\t}" +
					"\t\t\t.underweight-td-off {" +
					"\t\t\t\tbackground-color:#DBEBFF;" +
					"\t\t\t}" +
					"\t\t\t.normal-td-off {" +
					"\t\t\t\tbackground-color:#C0FFCD;" +
					"\t\t\t}" +
					"\t\t\t.over-td-off {" +
					"\t\t\t\tbackground-color:#F9FFDB;" +
					"\t\t\t}" +
					"\t\t\t.obese-td-off {" +
					"\t\t\t\tbackground-color:#FFD4D7;" +
					"\t\t\t}" +
					"\t\t\t.bmi-table {" +
					"\t\t\t\tfont-size:11px;" +
					"\t\t\t\tfont-family:Verdana, Arial, Helvetica, sans-serif;" +
					"\t\t\t}" +
					"\t\t\t.on {" +
					"\t\t\t\tborder-top:2px solid black;" +
					"\t\t\t\tborder-bottom:2px solid black;" +
					"\t\t\t}" +
					"\t\t</style>" + 
					"\t</head>" +
					"<body>" +
					"\t<h2>Your Health Report</h2>" +
					"\t<p>Please read more information below your results</p>" +
					"\t<table>" +
					"\t\t<tr>" +
					"\t\t\t<td width=\"50%\"></td>" +
					"\t\t\t<td>" +
					"\t\t\t\t<table class=\"bmi-table\" cellpadding=\"2\" cellspacing=\"1\">" +
					"\t\t\t\t\t<tr>" +
					"\t\t\t\t\t\t<th nowrap>BMI</th>" +
					"\t\t\t\t\t\t<th nowrap>Weight Status</th>" +
					"\t\t\t\t\t</tr>" +
					"\t\t\t\t\t<tr>" +
					"\t\t\t\t\t\t<td nowrap class=\"underweight-td-off " + under_on + "\">Below 18.5</td>" +
					"\t\t\t\t\t\t<td nowrap class=\"underweight-td-off " + under_on + "\">Underweight</td>" +
					"\t\t\t\t\t</tr>" +
					"\t\t\t\t\t<tr>" +
					"\t\t\t\t\t\t<td nowrap class=\"normal-td-off  " + normal_on + "\">18.5 - 24.9</td>" +
					"\t\t\t\t\t\t<td nowrap class=\"normal-td-off " + normal_on + "\">Normal</td>" +
					"\t\t\t\t\t</tr>" +
					"\t\t\t\t\t<tr>" +
					"\t\t\t\t\t\t<td nowrap class=\"over-td-off " + over_on + "\">25.0-29.9</td>" +
					"\t\t\t\t\t\t<td nowrap class=\"over-td-off " + over_on + "\">Overweight</td>" +
					"\t\t\t\t\t</tr>" +
					"\t\t\t\t\t<tr class=\"on\">" +
					"\t\t\t\t\t\t<td nowrap class=\"obese-td-off " + obese_on + "\">30.0 and Above</td>" +
					"\t\t\t\t\t\t<td nowrap class=\"obese-td-off " + obese_on + "\">Obese</td>" +
					"\t\t\t\t\t</tr>" +
					"\t\t\t\t</table>" +
					"\t\t\t</td>" +
					"\t\t\t<td width=\"50%\"></td>" +
					"\t\t</tr>" +
					"\t</table>";

				// bmi_index appears with its one-decimal rounding, such as 24.2, followed by the
				// women's and then the men's risk words.
				html2		= "<p>Your BMI Index is <b>" + 
					bmi_index + "</b>, putting you in the <strong>" + bmi_status + "</strong> weight category. " +
					"If you have a more athletic build, or have lower muscle mass (as is often the case with seniors), " +
					"your BMI may be a less accurate measurement of your weight status.</p>" +
					"\t<hr>" +
					"\t<p><strong>Females: </strong><br>" +
					"According to the National Heart, Lung and Blood Institute, your waist size in connection with your " +
					"BMI status indicates that you are at <strong>" + waist_status_women + "</strong> risk for type 2 diabetes, hypertension and CVD.</p>" +
					"<hr>" +
					"\t<p><strong>Males: </strong><br>" +
					"\tAccording to the National Heart, Lung and Blood Institute, your waist size " +
					" in connection with your BMI status indicates that you are at <strong>" + waist_status_men + "</strong> risk for type 2 diabetes," +
					" hypertension and CVD.</p>" +
					"\t<hr>" +
					"\t<a name=\"moreinfo\"></a>";

				// Fixed text independent of the inputs, appended after html2.
				html3		= "<h2>More Information</h2>" +
					"\t<p>The BMI as a measurement of health has significant limitations. For instance, it does not take into account genetic history or habits such as smoking and drinking. However, it is useful in connection with several other measurements to determine your risk for certain diseases including diabetes and heart disease.<strong> It is important to consult with a doctor before basing any nutritional decisions on the results of this calculator.</strong></p>" +
					"\t<h2>What is the BMI?</h2>" +
					"\t<p>The BMI (Body Mass Index) was developed by a Belgium statistician by the name of Adolphe Quelet in the mid-19th-century. " +
					"It is an internationally recognized measurement of weight status, though the table which relates the numeric value to the actual weight status varies in several countries. " +
					" We use the categories established by the US Department of Health and Human Services.</p>";

				// Hands the joined report to html_output; the Generate button builds its file from
				// html1, html2 and html3 directly.
				setTextBox(html1 + html2 + html3);

				// Plain-text twin of html2 and html3 with dashed separator lines, read by
				// clipboard_on_Click.
				text1		= "Your BMI Index is " + 
					bmi_index + ", putting you in the " + bmi_status + " weight category. " +
					"If you have a more athletic build, or have lower muscle mass (as is often the case with seniors), " +
					"your BMI may be a less accurate measurement of your weight status." +
					"\n-------------------------\n" +
					"Females:\nAccording to the National Heart, Lung and Blood Institute, your waist size in connection with your " +
					"BMI status indicates that you are at " + waist_status_women + " for type 2 diabetes, hypertension and CVD." +
					"\n-------------------------\n" +
					"Males:\nAccording to the National Heart, Lung and Blood Institute, your waist size in connection with your " +
					"BMI status indicates that you are at " + waist_status_men + " for type 2 diabetes, hypertension and CVD." +
					"\n-------------------------\n" +				
					"More Information:\nThe BMI as a measurement of health has significant limitations. For instance, it does not " +
					"take into account genetic history or habits such as smoking and drinking. However, it is useful in connection with " +
					"several other measurements to determine your risk for certain diseases including diabetes and heart disease. " +
					"It is important to consult with a doctor before basing any nutritional decisions on the results of this calculator." +
					"\n-------------------------\n" +
					"What is the BMI?\nThe BMI (Body Mass Index) was developed by a Belgium statistician by the name of Adolphe Quelet " +
					"in the mid-19th-century. It is an internationally recognized measurement of weight status, though the table which relates " +
					"the numeric value to the actual weight status varies in several countries. We use the categories established by the " +
					"US Department of Health and Human Services.";


			} else {
				// Any incomplete field hides the checkmark and the clipboard link and disables the
				// button, but the last computed report strings remain.
				checkmark_pic.Visible = false;
				clipboard_on.Visible = false;
				generate_button.Enabled = false;
			}
		}

		/// <summary>
		/// Each of the three change handlers recomputes everything through check_values, so every
		/// accepted keystroke refreshes the label and, when complete, the report.
		/// </summary>
		private void waist_value_TextChanged(object sender, System.EventArgs e)
		{
			check_values();
		}

		private void height_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			check_values();
		}

		private void weight_TextChanged(object sender, System.EventArgs e)
		{
			check_values();
		}

		public void Form1_Load(object sender, System.EventArgs e)
		{
			// Fills the placeholder report, then the height table, whose 40 keys must match the
			// drop-down entries exactly, including spaces and quote marks; Hashtable.Add throws on
			// a repeated key.
			setTextBox(bodyStyle + "<body><h2>Your Health Report</h2><p>Your report will display here after you have filled in the three input boxes above.</p>" + bodyEnd);

			// creates hashtable for height conversion
			heights.Add("4' 1\"",	49);
			// Inches are feet times 12 plus the inch part, so 4' 2" gives 48 + 2 = 50.
			heights.Add("4' 2\"",	50);
			heights.Add("4' 3\"",	51);
			heights.Add("4' 4\"",	52);
			heights.Add("4' 5\"",	53);
			heights.Add("4' 6\"",	54);
			heights.Add("4' 7\"",	55);
			heights.Add("4' 8\"",	56);
			heights.Add("4' 9\"",	57);
			heights.Add("4' 10\"",	58);
			heights.Add("4' 11\"",	59);
			heights.Add("5' 0\"",	60);
			heights.Add("5' 1\"",	61);
			heights.Add("5' 2\"",	62);
			heights.Add("5' 3\"",	63);
			heights.Add("5' 4\"",	64);
			heights.Add("5' 5\"",	65);
			heights.Add("5' 6\"",	66);
			heights.Add("5' 7\"",	67);
			heights.Add("5' 8\"",	68);
			heights.Add("5' 9\"",	69);
			heights.Add("5' 10\"",	70);
			heights.Add("5' 11\"",	71);
			heights.Add("6' 0\"",	72);
			heights.Add("6' 1\"",	73);
			heights.Add("6' 2\"",	74);
			heights.Add("6' 3\"",	75);
			heights.Add("6' 4\"",	76);
			heights.Add("6' 5\"",	77);
			heights.Add("6' 6\"",	78);
			heights.Add("6' 7\"",	79);
			heights.Add("6' 8\"",	80);
			heights.Add("6' 9\"",	81);
			heights.Add("6' 10\"",	82);
			heights.Add("6' 11\"",	83);
			heights.Add("7' 0\"",	84);
			heights.Add("7' 1\"",	85);
			heights.Add("7' 2\"",	86);
			heights.Add("7' 3\"",	87);
			heights.Add("7' 4\"",	88);

		}

		private void clipboard_on_Click(object sender, System.EventArgs e)
		{
			// Places text1 on the clipboard; the link is only visible once check_values has built
			// text1.
			Clipboard.SetDataObject(text1);
			MessageBox.Show("Your health report has been copied to the clipboard", "Health-And-Fitness-Calculator", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
		}

		private void pictureBox2_Click(object sender, System.EventArgs e)
		{
			// Passing a URL to Process.Start lets the shell open it in the default browser.
			System.Diagnostics.Process.Start("http://www.bmi-tool.example");
		}

		private void setTextBox(string html)
		{
			// Only records the HTML; nothing here displays it.
			html_output = html;
		}

		private void question_mark_Click(object sender, System.EventArgs e)
		{
			// The help page is written to a temporary HTML file and opened the same way as the
			// report.
			WriteToTempFile("<h1><a href=\"http://www.bmi-tool.example\">Bmi-Tool.example</a></h1>" +
				"<h2>Health and Fitness Calculator Help</h2>" +
				"<h3><strong>Does the Health-and-Fitness-Calculator really calculate how healthy I am?</strong></h3>" +
				" <p>The Health-and-Fitness-Calculator gives you two useful measurements, one of which being your B" +
				"MI (Body Mass Index) and the other being your risk of certain weight and size related illnesses like" +
				" diabetes and CVD. These two measurements are generally good indicators as to your general state of" +
				" health, but is not a substitute for more comprehensive measurements of health like physicals and" +
				" doctors visits.</p>" +
				" <h3><strong>How do I measure my waist?</strong></h3>" +
				" <p>Your waist is defined as the area between the bottom of your ribs and the top of your pelvic bo" +
				"ne. When you fill in the waist measurement input box, you will see measuring tapes around the peopl" +
				"e's waists, which should give you a good indicator of where to measure on your own body.</p>" +
				" <h3><strong>Is there a place I can report problems with your program?</strong></h3>" +
				" <p>Sure, if you find any bugs or have suggestions for how to make it better, just visit www.bmi-tool.example" +
				" and navigate to the contact form. Alternately, you can send an e-mail to <a href=" +
				"\"mailto:info@bmi-tool.example\">info@bmi-tool.example</a>. </p>" + bodyEnd);
		}
		
		public string WriteToTempFile(string Data)  //  Writes to a temporary file, and opens that file.
		{
			string strTempFile;
			// GetTempFileName creates an empty file and returns its name; appending .html gives a
			// second path that the associated HTML viewer will open, and that path is the one
			// written.
			strTempFile = System.IO.Path.GetTempFileName() +  ".html";

			// Append mode creates the file when it is absent, and the seek to the end keeps any
			// write after existing content.
			FileStream fs=new FileStream(strTempFile, FileMode.Append, FileAccess.Write);
			StreamWriter sw=new StreamWriter(fs);
			sw.BaseStream.Seek(0, SeekOrigin.End);
			sw.WriteLine(Data);

			sw.Flush();
			// Closing the writer also closes the FileStream, so the file is complete before
			// another program opens it.
			sw.Close();
			// Starting a file path opens it with the program associated with .html and returns
			// without waiting.
			System.Diagnostics.Process.Start(strTempFile);
			return strTempFile;
		}


		private void generate_button_Click(object sender, System.EventArgs e)
		{
			// Uses the pieces from the last complete check_values pass; the button is enabled only
			// while all three fields are complete.
			this.WriteToTempFile(html1 + html2 + html3);
		}
	}
}
