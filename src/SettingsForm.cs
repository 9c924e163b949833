/*
 * Settings dialog whose constructors all chain to the parameterless one, which builds the designer
 * controls and applies the default layout. The sized overloads then reapply the layout for the
 * given size, and the third also takes a default directory and a frame data object. Four flags
 * start false, info data starts as a fresh object, and frame data stays null unless the third
 * constructor supplies it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GoodFrame;


public sealed partial class SettingsForm: Form
{
	private bool suppressEvents = false;
	private bool previewEnabled = false;
	/// <summary>
	/// Default comes from a resource lookup and is replaced only by a non-empty directory passed to
	/// the third constructor.
	/// </summary>
	private string defaultDirectory = ResourceKeys.Get(1204516958);
	private InfoData2 infoData = new InfoData2();
	private FrameData2 frameData;
	private bool isModified = false;
	private bool isClosing = false;
	private IContainer components;
	private Label label1;
	private TextBox textBox1;
	private Button button1;
	private TextBox textBox2;
	private CheckBox checkBox1;
	private CheckBox checkBox2;
	private CheckBox checkBox3;
	private NumericSpinner numericSpinner1;
	private Label label2;
	private ComboBox comboBox1;
	private NumericSpinner numericSpinner2;
	private Label label3;
	private CheckBox checkBox4;
	private Button button2;
	private TextBox textBox3;
	private NumericSpinner numericSpinner3;
	private Label label4;
	private NumericSpinner numericSpinner4;
	private Label label5;
	private Button button3;
	private TextBox textBox4;
	private NumericSpinner numericSpinner5;
	private Label label6;
	private NumericSpinner numericSpinner6;
	private Label label7;
	private CheckBox checkBox5;
	private NumericSpinner numericSpinner7;
	private Label label8;
	private ComboBox comboBox2;
	private Button button4;
	private Button button5;
	private FontDialog fontDialog1;
	private OpenFileDialog openFileDialog1;
	private Button button6;
	private PictureBox pictureBox1;
	private Label label9;
	private Button button7;
	private PictureBox pictureBox2;
	private Label label10;
	private ColorDialog colorDialog1;
	private CheckBox checkBox6;
	private CheckBox checkBox7;
	private NumericSpinner numericSpinner8;
	private Label label11;
	private ColorSwatch colorSwatch1;
	private ColorSwatch colorSwatch2;
	private ColorSwatch colorSwatch3;
	private Button button8;
	private Button button9;
	private ToolTip toolTip1;
	private FrameViewer frameViewer1;
	private RadioButton radioButton1;
	private RadioButton radioButton2;
	private RadioButton radioButton3;
	private RadioButton radioButton4;
	private RadioButton radioButton5;
	private RadioButton radioButton6;
    
    public SettingsForm()
	{
	    InitializeComponent();
	    this.ApplyLayout();
	}

    /// <summary>
    /// Because of the this() chaining, ApplyLayout runs twice: first with no size, then with the
    /// given one.
    /// </summary>
    public SettingsForm(Size size): this()
    {
		this.ApplyLayout(size);
	}
    
    public SettingsForm(string DefaultDir, Size size, GoodFrame.FrameData2 fd): this()
    {
		this.ApplyLayout(size);
		// A null or empty argument keeps the resource default rather than clearing it.
		if (!string.IsNullOrEmpty(DefaultDir)) {
			this.defaultDirectory = DefaultDir;
		}
		// Stored as passed; the other constructors leave this field null.
		this.frameData = fd;
	}
    
    protected override void Dispose(bool disposing)
    {
        // Only an explicit dispose releases the designer container; base disposal then frees the
        // form itself.
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
