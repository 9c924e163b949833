using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GoodFrame;

public sealed partial class SettingsForm
{
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.label1 = new System.Windows.Forms.Label();
		this.textBox1 = new System.Windows.Forms.TextBox();
		this.button1 = new System.Windows.Forms.Button();
		this.textBox2 = new System.Windows.Forms.TextBox();
		this.checkBox1 = new System.Windows.Forms.CheckBox();
		this.checkBox2 = new System.Windows.Forms.CheckBox();
		this.checkBox3 = new System.Windows.Forms.CheckBox();
		this.numericSpinner1 = new NumericSpinner();
		this.label2 = new System.Windows.Forms.Label();
		this.comboBox1 = new System.Windows.Forms.ComboBox();
		this.numericSpinner2 = new NumericSpinner();
		this.label3 = new System.Windows.Forms.Label();
		this.checkBox4 = new System.Windows.Forms.CheckBox();
		this.button2 = new System.Windows.Forms.Button();
		this.textBox3 = new System.Windows.Forms.TextBox();
		this.numericSpinner3 = new NumericSpinner();
		this.label4 = new System.Windows.Forms.Label();
		this.numericSpinner4 = new NumericSpinner();
		this.label5 = new System.Windows.Forms.Label();
		this.button3 = new System.Windows.Forms.Button();
		this.textBox4 = new System.Windows.Forms.TextBox();
		this.numericSpinner5 = new NumericSpinner();
		this.label6 = new System.Windows.Forms.Label();
		this.numericSpinner6 = new NumericSpinner();
		this.label7 = new System.Windows.Forms.Label();
		this.checkBox5 = new System.Windows.Forms.CheckBox();
		this.numericSpinner7 = new NumericSpinner();
		this.label8 = new System.Windows.Forms.Label();
		this.comboBox2 = new System.Windows.Forms.ComboBox();
		this.button4 = new System.Windows.Forms.Button();
		this.button5 = new System.Windows.Forms.Button();
		this.fontDialog1 = new System.Windows.Forms.FontDialog();
		this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
		this.button6 = new System.Windows.Forms.Button();
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.label9 = new System.Windows.Forms.Label();
		this.button7 = new System.Windows.Forms.Button();
		this.pictureBox2 = new System.Windows.Forms.PictureBox();
		this.label10 = new System.Windows.Forms.Label();
		this.colorDialog1 = new System.Windows.Forms.ColorDialog();
		this.checkBox6 = new System.Windows.Forms.CheckBox();
		this.checkBox7 = new System.Windows.Forms.CheckBox();
		this.numericSpinner8 = new NumericSpinner();
		this.label11 = new System.Windows.Forms.Label();
		this.colorSwatch1 = new ColorSwatch();
		this.colorSwatch2 = new ColorSwatch();
		this.colorSwatch3 = new ColorSwatch();
		this.button8 = new System.Windows.Forms.Button();
		this.button9 = new System.Windows.Forms.Button();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.frameViewer1 = new FrameViewer();
		this.radioButton1 = new System.Windows.Forms.RadioButton();
		this.radioButton2 = new System.Windows.Forms.RadioButton();
		this.radioButton3 = new System.Windows.Forms.RadioButton();
		this.radioButton4 = new System.Windows.Forms.RadioButton();
		this.radioButton5 = new System.Windows.Forms.RadioButton();
		this.radioButton6 = new System.Windows.Forms.RadioButton();
		this.colorSwatch1.SuspendLayout();
		this.colorSwatch2.SuspendLayout();
		this.colorSwatch3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
		this.SuspendLayout();
		// 
		// colorSwatch1
		// 
		this.colorSwatch1.FillColor = System.Drawing.SystemColors.Control;
		this.colorSwatch1.BorderColor = System.Drawing.Color.Silver;
		this.colorSwatch1.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.colorSwatch1.Controls.Add(this.checkBox1);
		this.colorSwatch1.Controls.Add(this.textBox1);
		this.colorSwatch1.Controls.Add(this.button1);
		this.colorSwatch1.Controls.Add(this.label2);
		this.colorSwatch1.Controls.Add(this.comboBox1);
		this.colorSwatch1.Controls.Add(this.checkBox2);
		this.colorSwatch1.Controls.Add(this.label3);
		this.colorSwatch1.Controls.Add(this.numericSpinner1);
		this.colorSwatch1.Controls.Add(this.numericSpinner2);
		this.colorSwatch1.Controls.Add(this.label4);
		this.colorSwatch1.Controls.Add(this.numericSpinner3);
		this.colorSwatch1.CornerRadius = 10;
		this.colorSwatch1.Location = new System.Drawing.Point(8, 8);
		this.colorSwatch1.Name = "colorSwatch1";
		this.colorSwatch1.Size = new System.Drawing.Size(404, 100);
		// 
		// checkBox1
		// 
		this.checkBox1.Location = new System.Drawing.Point(12, 10);
		this.checkBox1.Name = "checkBox1";
		this.checkBox1.Size = new System.Drawing.Size(84, 20);
		this.checkBox1.Text = "Logo";
		this.checkBox1.UseVisualStyleBackColor = true;
		this.checkBox1.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// textBox1
		// 
		this.textBox1.Location = new System.Drawing.Point(100, 10);
		this.textBox1.Name = "textBox1";
		this.textBox1.Size = new System.Drawing.Size(262, 20);
		this.textBox1.TextChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// button1
		// 
		this.button1.Location = new System.Drawing.Point(366, 8);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(28, 23);
		this.button1.Text = "...";
		this.toolTip1.SetToolTip(this.button1, "Choose the logo image");
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.button1_Click);
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(12, 41);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(84, 16);
		this.label2.Text = "Position";
		// 
		// comboBox1
		// 
		this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox1.FormattingEnabled = true;
		this.comboBox1.Items.AddRange(new object[] {
		            "Top left",
		            "Top right",
		            "Bottom left",
		            "Bottom right"});
		this.comboBox1.Location = new System.Drawing.Point(100, 38);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(130, 21);
		this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// checkBox2
		// 
		this.checkBox2.Location = new System.Drawing.Point(240, 38);
		this.checkBox2.Name = "checkBox2";
		this.checkBox2.Size = new System.Drawing.Size(154, 20);
		this.checkBox2.Text = "From the photo's edge";
		this.checkBox2.UseVisualStyleBackColor = true;
		this.checkBox2.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// label3
		// 
		this.label3.Location = new System.Drawing.Point(12, 71);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(84, 16);
		this.label3.Text = "Offset X, Y";
		// 
		// numericSpinner1
		// 
		this.numericSpinner1.AllowDecimal = false;
		this.numericSpinner1.AllowNegative = true;
		this.numericSpinner1.AllowGroupSeparator = false;
		this.numericSpinner1.Location = new System.Drawing.Point(100, 68);
		this.numericSpinner1.MaximumValue = new decimal(new int[] {10000, 0, 0, 0});
		this.numericSpinner1.MinimumValue = new decimal(new int[] {10000, 0, 0, -2147483648});
		this.numericSpinner1.MaxDecimalPlaces = 0u;
		this.numericSpinner1.Name = "numericSpinner1";
		this.numericSpinner1.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner1.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// numericSpinner2
		// 
		this.numericSpinner2.AllowDecimal = false;
		this.numericSpinner2.AllowNegative = true;
		this.numericSpinner2.AllowGroupSeparator = false;
		this.numericSpinner2.Location = new System.Drawing.Point(166, 68);
		this.numericSpinner2.MaximumValue = new decimal(new int[] {10000, 0, 0, 0});
		this.numericSpinner2.MinimumValue = new decimal(new int[] {10000, 0, 0, -2147483648});
		this.numericSpinner2.MaxDecimalPlaces = 0u;
		this.numericSpinner2.Name = "numericSpinner2";
		this.numericSpinner2.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner2.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// label4
		// 
		this.label4.Location = new System.Drawing.Point(240, 71);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(60, 16);
		this.label4.Text = "Opacity";
		// 
		// numericSpinner3
		// 
		this.numericSpinner3.AllowDecimal = false;
		this.numericSpinner3.AllowNegative = false;
		this.numericSpinner3.AllowGroupSeparator = false;
		this.numericSpinner3.Location = new System.Drawing.Point(304, 68);
		this.numericSpinner3.MaximumValue = new decimal(new int[] {255, 0, 0, 0});
		this.numericSpinner3.MinimumValue = new decimal(new int[] {0, 0, 0, 0});
		this.numericSpinner3.MaxDecimalPlaces = 0u;
		this.numericSpinner3.Name = "numericSpinner3";
		this.numericSpinner3.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner3.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// colorSwatch2
		// 
		this.colorSwatch2.FillColor = System.Drawing.SystemColors.Control;
		this.colorSwatch2.BorderColor = System.Drawing.Color.Silver;
		this.colorSwatch2.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.colorSwatch2.Controls.Add(this.checkBox3);
		this.colorSwatch2.Controls.Add(this.textBox2);
		this.colorSwatch2.Controls.Add(this.button2);
		this.colorSwatch2.Controls.Add(this.label9);
		this.colorSwatch2.Controls.Add(this.pictureBox1);
		this.colorSwatch2.Controls.Add(this.button6);
		this.colorSwatch2.Controls.Add(this.button9);
		this.colorSwatch2.Controls.Add(this.label5);
		this.colorSwatch2.Controls.Add(this.numericSpinner4);
		this.colorSwatch2.Controls.Add(this.label6);
		this.colorSwatch2.Controls.Add(this.numericSpinner5);
		this.colorSwatch2.Controls.Add(this.checkBox4);
		this.colorSwatch2.Controls.Add(this.radioButton1);
		this.colorSwatch2.Controls.Add(this.radioButton2);
		this.colorSwatch2.Controls.Add(this.radioButton3);
		this.colorSwatch2.CornerRadius = 10;
		this.colorSwatch2.Location = new System.Drawing.Point(8, 116);
		this.colorSwatch2.Name = "colorSwatch2";
		this.colorSwatch2.Size = new System.Drawing.Size(404, 132);
		// 
		// checkBox3
		// 
		this.checkBox3.Location = new System.Drawing.Point(12, 10);
		this.checkBox3.Name = "checkBox3";
		this.checkBox3.Size = new System.Drawing.Size(84, 20);
		this.checkBox3.Text = "Watermark";
		this.checkBox3.UseVisualStyleBackColor = true;
		this.checkBox3.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// textBox2
		// 
		this.textBox2.Location = new System.Drawing.Point(100, 10);
		this.textBox2.Name = "textBox2";
		this.textBox2.Size = new System.Drawing.Size(294, 20);
		this.textBox2.TextChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// button2
		// 
		this.button2.Location = new System.Drawing.Point(100, 38);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(80, 23);
		this.button2.Text = "Font...";
		this.button2.UseVisualStyleBackColor = true;
		this.button2.Click += new System.EventHandler(this.button2_Click);
		// 
		// label9
		// 
		this.label9.Location = new System.Drawing.Point(190, 42);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(50, 16);
		this.label9.Text = "Colour";
		// 
		// pictureBox1
		// 
		this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox1.Location = new System.Drawing.Point(244, 38);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(30, 23);
		this.pictureBox1.TabStop = false;
		// 
		// button6
		// 
		this.button6.Location = new System.Drawing.Point(278, 38);
		this.button6.Name = "button6";
		this.button6.Size = new System.Drawing.Size(28, 23);
		this.button6.Text = "...";
		this.toolTip1.SetToolTip(this.button6, "Choose the watermark colour");
		this.button6.UseVisualStyleBackColor = true;
		this.button6.Click += new System.EventHandler(this.button6_Click);
		// 
		// button9
		// 
		this.button9.Location = new System.Drawing.Point(314, 38);
		this.button9.Name = "button9";
		this.button9.Size = new System.Drawing.Size(80, 23);
		this.button9.Text = "Highlight...";
		this.button9.UseVisualStyleBackColor = true;
		this.button9.Click += new System.EventHandler(this.button9_Click);
		// 
		// label5
		// 
		this.label5.Location = new System.Drawing.Point(12, 73);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(84, 16);
		this.label5.Text = "Opacity";
		// 
		// numericSpinner4
		// 
		this.numericSpinner4.AllowDecimal = false;
		this.numericSpinner4.AllowNegative = false;
		this.numericSpinner4.AllowGroupSeparator = false;
		this.numericSpinner4.Location = new System.Drawing.Point(100, 70);
		this.numericSpinner4.MaximumValue = new decimal(new int[] {255, 0, 0, 0});
		this.numericSpinner4.MinimumValue = new decimal(new int[] {0, 0, 0, 0});
		this.numericSpinner4.MaxDecimalPlaces = 0u;
		this.numericSpinner4.Name = "numericSpinner4";
		this.numericSpinner4.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner4.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(176, 73);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(50, 16);
		this.label6.Text = "Angle";
		// 
		// numericSpinner5
		// 
		this.numericSpinner5.AllowDecimal = false;
		this.numericSpinner5.AllowNegative = true;
		this.numericSpinner5.AllowGroupSeparator = false;
		this.numericSpinner5.Location = new System.Drawing.Point(230, 70);
		this.numericSpinner5.MaximumValue = new decimal(new int[] {360, 0, 0, 0});
		this.numericSpinner5.MinimumValue = new decimal(new int[] {360, 0, 0, -2147483648});
		this.numericSpinner5.MaxDecimalPlaces = 0u;
		this.numericSpinner5.Name = "numericSpinner5";
		this.numericSpinner5.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner5.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// checkBox4
		// 
		this.checkBox4.Location = new System.Drawing.Point(310, 70);
		this.checkBox4.Name = "checkBox4";
		this.checkBox4.Size = new System.Drawing.Size(84, 20);
		this.checkBox4.Text = "Tile";
		this.checkBox4.UseVisualStyleBackColor = true;
		this.checkBox4.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// radioButton1
		// 
		this.radioButton1.Location = new System.Drawing.Point(100, 100);
		this.radioButton1.Name = "radioButton1";
		this.radioButton1.Size = new System.Drawing.Size(90, 20);
		this.radioButton1.Text = "Plain";
		this.radioButton1.UseVisualStyleBackColor = true;
		this.radioButton1.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// radioButton2
		// 
		this.radioButton2.Location = new System.Drawing.Point(196, 100);
		this.radioButton2.Name = "radioButton2";
		this.radioButton2.Size = new System.Drawing.Size(90, 20);
		this.radioButton2.Text = "Embossed";
		this.radioButton2.UseVisualStyleBackColor = true;
		this.radioButton2.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// radioButton3
		// 
		this.radioButton3.Location = new System.Drawing.Point(292, 100);
		this.radioButton3.Name = "radioButton3";
		this.radioButton3.Size = new System.Drawing.Size(100, 20);
		this.radioButton3.Text = "Engraved";
		this.radioButton3.UseVisualStyleBackColor = true;
		this.radioButton3.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// colorSwatch3
		// 
		this.colorSwatch3.FillColor = System.Drawing.SystemColors.Control;
		this.colorSwatch3.BorderColor = System.Drawing.Color.Silver;
		this.colorSwatch3.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.colorSwatch3.Controls.Add(this.checkBox5);
		this.colorSwatch3.Controls.Add(this.textBox3);
		this.colorSwatch3.Controls.Add(this.button3);
		this.colorSwatch3.Controls.Add(this.label10);
		this.colorSwatch3.Controls.Add(this.pictureBox2);
		this.colorSwatch3.Controls.Add(this.button7);
		this.colorSwatch3.Controls.Add(this.button8);
		this.colorSwatch3.Controls.Add(this.label8);
		this.colorSwatch3.Controls.Add(this.comboBox2);
		this.colorSwatch3.Controls.Add(this.checkBox6);
		this.colorSwatch3.Controls.Add(this.label7);
		this.colorSwatch3.Controls.Add(this.numericSpinner6);
		this.colorSwatch3.Controls.Add(this.numericSpinner7);
		this.colorSwatch3.Controls.Add(this.label11);
		this.colorSwatch3.Controls.Add(this.numericSpinner8);
		this.colorSwatch3.Controls.Add(this.radioButton4);
		this.colorSwatch3.Controls.Add(this.radioButton5);
		this.colorSwatch3.Controls.Add(this.radioButton6);
		this.colorSwatch3.CornerRadius = 10;
		this.colorSwatch3.Location = new System.Drawing.Point(8, 256);
		this.colorSwatch3.Name = "colorSwatch3";
		this.colorSwatch3.Size = new System.Drawing.Size(404, 162);
		// 
		// checkBox5
		// 
		this.checkBox5.Location = new System.Drawing.Point(12, 10);
		this.checkBox5.Name = "checkBox5";
		this.checkBox5.Size = new System.Drawing.Size(84, 20);
		this.checkBox5.Text = "Signature";
		this.checkBox5.UseVisualStyleBackColor = true;
		this.checkBox5.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// textBox3
		// 
		this.textBox3.Location = new System.Drawing.Point(100, 10);
		this.textBox3.Name = "textBox3";
		this.textBox3.Size = new System.Drawing.Size(294, 20);
		this.textBox3.TextChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// button3
		// 
		this.button3.Location = new System.Drawing.Point(100, 38);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(80, 23);
		this.button3.Text = "Font...";
		this.button3.UseVisualStyleBackColor = true;
		this.button3.Click += new System.EventHandler(this.button3_Click);
		// 
		// label10
		// 
		this.label10.Location = new System.Drawing.Point(190, 42);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(50, 16);
		this.label10.Text = "Colour";
		// 
		// pictureBox2
		// 
		this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pictureBox2.Location = new System.Drawing.Point(244, 38);
		this.pictureBox2.Name = "pictureBox2";
		this.pictureBox2.Size = new System.Drawing.Size(30, 23);
		this.pictureBox2.TabStop = false;
		// 
		// button7
		// 
		this.button7.Location = new System.Drawing.Point(278, 38);
		this.button7.Name = "button7";
		this.button7.Size = new System.Drawing.Size(28, 23);
		this.button7.Text = "...";
		this.toolTip1.SetToolTip(this.button7, "Choose the signature colour");
		this.button7.UseVisualStyleBackColor = true;
		this.button7.Click += new System.EventHandler(this.button7_Click);
		// 
		// button8
		// 
		this.button8.Location = new System.Drawing.Point(314, 38);
		this.button8.Name = "button8";
		this.button8.Size = new System.Drawing.Size(80, 23);
		this.button8.Text = "Background...";
		this.button8.UseVisualStyleBackColor = true;
		this.button8.Click += new System.EventHandler(this.button8_Click);
		// 
		// label8
		// 
		this.label8.Location = new System.Drawing.Point(12, 73);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(84, 16);
		this.label8.Text = "Position";
		// 
		// comboBox2
		// 
		this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboBox2.FormattingEnabled = true;
		this.comboBox2.Items.AddRange(new object[] {
		            "Top left",
		            "Top right",
		            "Bottom left",
		            "Bottom right"});
		this.comboBox2.Location = new System.Drawing.Point(100, 70);
		this.comboBox2.Name = "comboBox2";
		this.comboBox2.Size = new System.Drawing.Size(130, 21);
		this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// checkBox6
		// 
		this.checkBox6.Location = new System.Drawing.Point(240, 70);
		this.checkBox6.Name = "checkBox6";
		this.checkBox6.Size = new System.Drawing.Size(154, 20);
		this.checkBox6.Text = "From the photo's edge";
		this.checkBox6.UseVisualStyleBackColor = true;
		this.checkBox6.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// label7
		// 
		this.label7.Location = new System.Drawing.Point(12, 103);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(84, 16);
		this.label7.Text = "Offset X, Y";
		// 
		// numericSpinner6
		// 
		this.numericSpinner6.AllowDecimal = false;
		this.numericSpinner6.AllowNegative = true;
		this.numericSpinner6.AllowGroupSeparator = false;
		this.numericSpinner6.Location = new System.Drawing.Point(100, 100);
		this.numericSpinner6.MaximumValue = new decimal(new int[] {10000, 0, 0, 0});
		this.numericSpinner6.MinimumValue = new decimal(new int[] {10000, 0, 0, -2147483648});
		this.numericSpinner6.MaxDecimalPlaces = 0u;
		this.numericSpinner6.Name = "numericSpinner6";
		this.numericSpinner6.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner6.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// numericSpinner7
		// 
		this.numericSpinner7.AllowDecimal = false;
		this.numericSpinner7.AllowNegative = true;
		this.numericSpinner7.AllowGroupSeparator = false;
		this.numericSpinner7.Location = new System.Drawing.Point(166, 100);
		this.numericSpinner7.MaximumValue = new decimal(new int[] {10000, 0, 0, 0});
		this.numericSpinner7.MinimumValue = new decimal(new int[] {10000, 0, 0, -2147483648});
		this.numericSpinner7.MaxDecimalPlaces = 0u;
		this.numericSpinner7.Name = "numericSpinner7";
		this.numericSpinner7.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner7.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// label11
		// 
		this.label11.Location = new System.Drawing.Point(240, 103);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(60, 16);
		this.label11.Text = "Opacity";
		// 
		// numericSpinner8
		// 
		this.numericSpinner8.AllowDecimal = false;
		this.numericSpinner8.AllowNegative = false;
		this.numericSpinner8.AllowGroupSeparator = false;
		this.numericSpinner8.Location = new System.Drawing.Point(304, 100);
		this.numericSpinner8.MaximumValue = new decimal(new int[] {255, 0, 0, 0});
		this.numericSpinner8.MinimumValue = new decimal(new int[] {0, 0, 0, 0});
		this.numericSpinner8.MaxDecimalPlaces = 0u;
		this.numericSpinner8.Name = "numericSpinner8";
		this.numericSpinner8.Size = new System.Drawing.Size(60, 20);
		this.numericSpinner8.Validated += new System.EventHandler(this.Settings_Changed);
		// 
		// radioButton4
		// 
		this.radioButton4.Location = new System.Drawing.Point(100, 130);
		this.radioButton4.Name = "radioButton4";
		this.radioButton4.Size = new System.Drawing.Size(90, 20);
		this.radioButton4.Text = "Plain";
		this.radioButton4.UseVisualStyleBackColor = true;
		this.radioButton4.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// radioButton5
		// 
		this.radioButton5.Location = new System.Drawing.Point(196, 130);
		this.radioButton5.Name = "radioButton5";
		this.radioButton5.Size = new System.Drawing.Size(90, 20);
		this.radioButton5.Text = "Embossed";
		this.radioButton5.UseVisualStyleBackColor = true;
		this.radioButton5.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// radioButton6
		// 
		this.radioButton6.Location = new System.Drawing.Point(292, 130);
		this.radioButton6.Name = "radioButton6";
		this.radioButton6.Size = new System.Drawing.Size(100, 20);
		this.radioButton6.Text = "Engraved";
		this.radioButton6.UseVisualStyleBackColor = true;
		this.radioButton6.CheckedChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(12, 432);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(84, 16);
		this.label1.Text = "Name";
		// 
		// textBox4
		// 
		this.textBox4.Location = new System.Drawing.Point(108, 429);
		this.textBox4.Name = "textBox4";
		this.textBox4.Size = new System.Drawing.Size(304, 20);
		this.textBox4.TextChanged += new System.EventHandler(this.Settings_Changed);
		// 
		// checkBox7
		// 
		this.checkBox7.Checked = true;
		this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
		this.checkBox7.Location = new System.Drawing.Point(12, 460);
		this.checkBox7.Name = "checkBox7";
		this.checkBox7.Size = new System.Drawing.Size(100, 20);
		this.checkBox7.Text = "Preview";
		this.checkBox7.UseVisualStyleBackColor = true;
		this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox7_CheckedChanged);
		// 
		// button4
		// 
		this.button4.Location = new System.Drawing.Point(256, 458);
		this.button4.Name = "button4";
		this.button4.Size = new System.Drawing.Size(75, 23);
		this.button4.Text = "OK";
		this.button4.UseVisualStyleBackColor = true;
		this.button4.Click += new System.EventHandler(this.button4_Click);
		// 
		// button5
		// 
		this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button5.Location = new System.Drawing.Point(337, 458);
		this.button5.Name = "button5";
		this.button5.Size = new System.Drawing.Size(75, 23);
		this.button5.Text = "Cancel";
		this.button5.UseVisualStyleBackColor = true;
		this.button5.Click += new System.EventHandler(this.button5_Click);
		// 
		// frameViewer1
		// 
		this.frameViewer1.FrameData = null;
		this.frameViewer1.InfoData = null;
		this.frameViewer1.Location = new System.Drawing.Point(420, 8);
		this.frameViewer1.Name = "frameViewer1";
		this.frameViewer1.Size = new System.Drawing.Size(472, 484);
		// 
		// openFileDialog1
		// 
		this.openFileDialog1.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif|All files|*.*";
		// 
		// SettingsForm
		// 
		this.AcceptButton = this.button4;
		this.CancelButton = this.button5;
		this.ClientSize = new System.Drawing.Size(900, 500);
		this.Controls.Add(this.frameViewer1);
		this.Controls.Add(this.button5);
		this.Controls.Add(this.button4);
		this.Controls.Add(this.checkBox7);
		this.Controls.Add(this.textBox4);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.colorSwatch3);
		this.Controls.Add(this.colorSwatch2);
		this.Controls.Add(this.colorSwatch1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SettingsForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Info settings";
		this.Load += new System.EventHandler(this.SettingsForm_Load);
		this.colorSwatch1.ResumeLayout(false);
		this.colorSwatch1.PerformLayout();
		this.colorSwatch2.ResumeLayout(false);
		this.colorSwatch2.PerformLayout();
		this.colorSwatch3.ResumeLayout(false);
		this.colorSwatch3.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// The layout at the default client size.
	/// </summary>
	private void ApplyLayout()
	{
		this.ApplyLayout(new Size(900, 500));
	}

	/// <summary>
	/// The form takes the client size; the preview fills the room right of the groups.
	/// </summary>
	private void ApplyLayout(Size size)
	{
		this.ClientSize = size;
		this.frameViewer1.Location = new Point(420, 8);
		this.frameViewer1.Size = new Size(size.Width - 428, size.Height - 16);
	}

	/// <summary>
	/// Fills the controls from infoData with their change handlers held off, then shows the design
	/// (set by the constructor after InitializeComponent) under the info.
	/// </summary>
	private void SettingsForm_Load(object sender, EventArgs e)
	{
		this.suppressEvents = true;

		this.checkBox1.Checked = this.infoData.logoUse;
		this.textBox1.Text = this.infoData.logoFileName;
		this.comboBox1.SelectedIndex = this.infoData.logoPosition;
		this.numericSpinner1.Text = this.infoData.logoHorOffset.ToString();
		this.numericSpinner2.Text = this.infoData.logoVerOffset.ToString();
		this.checkBox2.Checked = this.infoData.logoPictureBorder;
		this.numericSpinner3.Text = this.infoData.logoOpacity.ToString();

		this.checkBox3.Checked = this.infoData.wmUse;
		this.textBox2.Text = this.infoData.wmText;
		this.pictureBox1.BackColor = this.infoData.wmColor;
		this.numericSpinner4.Text = this.infoData.wmOpacity.ToString();
		this.numericSpinner5.Text = this.infoData.wmAngle.ToString();
		this.checkBox4.Checked = this.infoData.wmTile;
		this.radioButton1.Checked = this.infoData.wmType == 0;
		this.radioButton2.Checked = this.infoData.wmType == 1;
		this.radioButton3.Checked = this.infoData.wmType == 2;

		this.checkBox5.Checked = this.infoData.signatureUse;
		this.textBox3.Text = this.infoData.signatureText;
		this.pictureBox2.BackColor = this.infoData.signatureColor;
		this.comboBox2.SelectedIndex = this.infoData.signaturePosition;
		this.numericSpinner6.Text = this.infoData.signatureHorOffset.ToString();
		this.numericSpinner7.Text = this.infoData.signatureVerOffset.ToString();
		this.numericSpinner8.Text = this.infoData.signatureOpacity.ToString();
		this.checkBox6.Checked = this.infoData.signaturePictureBorder;
		this.radioButton4.Checked = this.infoData.signatureType == 0;
		this.radioButton5.Checked = this.infoData.signatureType == 1;
		this.radioButton6.Checked = this.infoData.signatureType == 2;

		this.textBox4.Text = this.infoData.infoName;
		this.openFileDialog1.InitialDirectory = this.defaultDirectory;

		this.suppressEvents = false;

		this.frameViewer1.FrameData = this.frameData;
		this.checkBox7_CheckedChanged(sender, e);
	}

	/// <summary>
	/// Reads every control into infoData; colours and fonts are set by their buttons.
	/// </summary>
	private void InfoData_Save()
	{
		this.infoData.infoName = this.textBox4.Text;

		this.infoData.logoUse = this.checkBox1.Checked;
		this.infoData.logoFileName = this.textBox1.Text;
		this.infoData.logoPosition = this.comboBox1.SelectedIndex;
		this.infoData.logoHorOffset = this.numericSpinner1.AsInteger();
		this.infoData.logoVerOffset = this.numericSpinner2.AsInteger();
		this.infoData.logoPictureBorder = this.checkBox2.Checked;
		this.infoData.logoOpacity = this.numericSpinner3.AsInteger();

		this.infoData.wmUse = this.checkBox3.Checked;
		this.infoData.wmText = this.textBox2.Text;
		this.infoData.wmOpacity = this.numericSpinner4.AsInteger();
		this.infoData.wmAngle = this.numericSpinner5.AsInteger();
		this.infoData.wmTile = this.checkBox4.Checked;
		this.infoData.wmType = this.radioButton1.Checked ? 0 : (this.radioButton2.Checked ? 1 : 2);

		this.infoData.signatureUse = this.checkBox5.Checked;
		this.infoData.signatureText = this.textBox3.Text;
		this.infoData.signaturePosition = this.comboBox2.SelectedIndex;
		this.infoData.signatureHorOffset = this.numericSpinner6.AsInteger();
		this.infoData.signatureVerOffset = this.numericSpinner7.AsInteger();
		this.infoData.signatureOpacity = this.numericSpinner8.AsInteger();
		this.infoData.signaturePictureBorder = this.checkBox6.Checked;
		this.infoData.signatureType = this.radioButton4.Checked ? 0 : (this.radioButton5.Checked ? 1 : 2);
	}

	/// <summary>
	/// Shared by every editing control: takes the change into infoData and redraws.
	/// </summary>
	private void Settings_Changed(object sender, EventArgs e)
	{
		if (this.suppressEvents || this.isClosing)
			return;

		this.isModified = true;

		InfoData_Save();

		if (this.previewEnabled)
			this.frameViewer1.UpdatePreview();
	}

	/// <summary>
	/// Preview on: the info is drawn over the design; off: the design alone.
	/// </summary>
	private void checkBox7_CheckedChanged(object sender, EventArgs e)
	{
		this.previewEnabled = this.checkBox7.Checked;

		this.frameViewer1.InfoData = this.previewEnabled ? this.infoData : null;
		this.frameViewer1.UpdatePreview();
	}

	private void button1_Click(object sender, EventArgs e)
	{
		if (this.openFileDialog1.ShowDialog(this) == DialogResult.OK)
			this.textBox1.Text = this.openFileDialog1.FileName;
	}

	private void button2_Click(object sender, EventArgs e)
	{
		this.fontDialog1.Font = this.infoData.WMFont;

		if (this.fontDialog1.ShowDialog(this) == DialogResult.OK)
		{
			this.infoData.WMFont = this.fontDialog1.Font;
			Settings_Changed(sender, e);
		}
	}

	private void button3_Click(object sender, EventArgs e)
	{
		this.fontDialog1.Font = this.infoData.SignatureFont;

		if (this.fontDialog1.ShowDialog(this) == DialogResult.OK)
		{
			this.infoData.SignatureFont = this.fontDialog1.Font;
			Settings_Changed(sender, e);
		}
	}

	/// <summary>
	/// Shows the colour dialog on the colour; true when a new one was chosen.
	/// </summary>
	private bool PickColor(ref Color color)
	{
		this.colorDialog1.Color = color;

		if (this.colorDialog1.ShowDialog(this) != DialogResult.OK)
			return false;

		color = this.colorDialog1.Color;
		return true;
	}

	private void button6_Click(object sender, EventArgs e)
	{
		if (PickColor(ref this.infoData.wmColor))
		{
			this.pictureBox1.BackColor = this.infoData.wmColor;
			Settings_Changed(sender, e);
		}
	}

	private void button7_Click(object sender, EventArgs e)
	{
		if (PickColor(ref this.infoData.signatureColor))
		{
			this.pictureBox2.BackColor = this.infoData.signatureColor;
			Settings_Changed(sender, e);
		}
	}

	private void button8_Click(object sender, EventArgs e)
	{
		if (PickColor(ref this.infoData.signatureBkgColor))
			Settings_Changed(sender, e);
	}

	private void button9_Click(object sender, EventArgs e)
	{
		if (PickColor(ref this.infoData.wmHilightColor))
			Settings_Changed(sender, e);
	}

	/// <summary>
	/// An empty or invalid name is reported and keeps the dialog open; otherwise infoData is
	/// written as name + ".xml" in the form's folder and the dialog closes with OK.
	/// </summary>
	private void button4_Click(object sender, EventArgs e)
	{
		if (this.textBox4.Text == string.Empty)
		{
			MessageBox.Show(IconResources.FrameNameEmpty(), IconResources.FenTitreAttention());
			this.textBox4.Focus();
			return;
		}

		if (!NameValidator.IsValidName(this.textBox4.Text))
		{
			MessageBox.Show(IconResources.FrameNameInvalid(), IconResources.FenTitreAttention());
			this.textBox4.Focus();
			return;
		}

		InfoData_Save();

		if (this.frameData != null)
		{
			this.infoData.photoRefWidth = this.frameData.photoRefWidth;
			this.infoData.photoRefHeight = this.frameData.photoRefHeight;
		}

		try
		{
			// A folder EnsureDirectory could not make fails the FileStream below.
			FileStore.EnsureDirectory(this.defaultDirectory);

			XmlSerializer serializer = new XmlSerializer(typeof(InfoData2));

			using (FileStream stream = new FileStream(Path.Combine(this.defaultDirectory, this.textBox4.Text + ".xml"), FileMode.Create))
			{
				serializer.Serialize(stream, this.infoData);
			}
		}
		catch (Exception)
		{
			MessageBox.Show(IconResources.FrameSaveError(), IconResources.FenTitreAttention());
			this.textBox4.Focus();
			return;
		}

		this.isClosing = true;
		this.DialogResult = DialogResult.OK;
	}

	private void button5_Click(object sender, EventArgs e)
	{
		this.isClosing = true;
		this.Close();
	}
}
