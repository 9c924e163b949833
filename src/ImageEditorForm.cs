/*
 * Windows Forms editor that loads one image and changes it step by step through FrameMode
 * operations. originalBitmap keeps the image as opened, currentBitmap holds the edited result, and
 * overlayBitmap is an optional second image. The overlay is laid over the current image only when
 * it is shown or saved, so it never becomes part of currentBitmap. Most handlers parse their text
 * boxes, pass currentBitmap to a FrameMode method, store the returned bitmap and call
 * RefreshImage. An image has to be opened or loaded before the other buttons have anything to work
 * on, and every handler reports failures in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Drawing.Imaging;

public sealed class ImageEditorForm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Label imagePathLabel;
	private System.Windows.Forms.TextBox imagePathTextBox;
	private System.Windows.Forms.Button openButton;
	private System.Windows.Forms.Button loadButton;
	private System.Windows.Forms.PictureBox previewPictureBox;
	private System.Windows.Forms.Button invertButton;
	private System.Windows.Forms.Button grayScaleButton;
	private System.Windows.Forms.Button sepiaButton;
	private System.Windows.Forms.Button stretchButton;
	private System.Windows.Forms.TextBox stretchScaleTextBox;
	private System.Windows.Forms.Button stretchToButton;
	private System.Windows.Forms.TextBox stretchToWidthTextBox;
	private System.Windows.Forms.TextBox stretchToHeightTextBox;
	private System.Windows.Forms.Label stretchToXLabel;
	private System.Windows.Forms.Label stretchFitXLabel;
	private System.Windows.Forms.TextBox stretchFitHeightTextBox;
	private System.Windows.Forms.TextBox stretchFitWidthTextBox;
	private System.Windows.Forms.Button stretchFitButton;
	private System.Windows.Forms.Button mirrorHorzButton;
	private System.Windows.Forms.Button mirrorVertButton;
	private System.Windows.Forms.Button cropButton;
	private System.Windows.Forms.TextBox cropToYTextBox;
	private System.Windows.Forms.TextBox cropToXTextBox;
	private System.Windows.Forms.TextBox cropFromYTextBox;
	private System.Windows.Forms.TextBox cropFromXTextBox;
	private System.Windows.Forms.Label cropFromLabel;
	private System.Windows.Forms.Label cropToLabel;
	private System.Windows.Forms.Button overlayButton;
	private System.Windows.Forms.TextBox overlayPathTextBox;
	private System.Windows.Forms.Label copyOverLabel;
	private System.Windows.Forms.Label bottomEdgeLabel;
	private System.Windows.Forms.TextBox overlayPaddingTextBox;
	private System.Windows.Forms.Label paddingLabel;
	private System.Windows.Forms.ComboBox anchorComboBox;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Label saveLabel;
	private System.Windows.Forms.Label formatLabel;
	private System.Windows.Forms.Label fixToLabel;
	private System.Windows.Forms.Button topLeftButton;
	private System.Windows.Forms.Label xPlusLabel;
	private System.Windows.Forms.TextBox topLeftTextBox;
	private System.Windows.Forms.Button bmpButton;
	private System.Windows.Forms.Button gifButton;
	private System.Windows.Forms.Button fitButton;
	private System.Windows.Forms.Button pngButton;
	private System.Windows.Forms.Label sizeLabel;
	/// <summary>
	/// Set only by the Open and Clipboard handlers; OnCancelClick clones it back into currentBitmap
	/// to undo every edit since loading.
	/// </summary>
	private Bitmap originalBitmap;
	/// <summary>
	/// Working image that each edit handler replaces with the bitmap FrameMode returns; it stays
	/// null until an image is opened.
	/// </summary>
	private Bitmap currentBitmap;
	/// <summary>
	/// Kept separate so it is composited fresh on every refresh and output, using the current
	/// padding and anchor; OnCancelClick sets it back to null.
	/// </summary>
	private Bitmap overlayBitmap;
	private Label outputFitLabel;
	private ComboBox filterComboBox;
	private Button outputButton;
	private Button expandButton;
	private TextBox expandTextBox;
	private System.ComponentModel.Container components = null;

	public ImageEditorForm()
	{
		InitializeComponent();
		// Set after InitializeComponent because the items only exist from then on. RefreshImage
		// and OnOutputClick parse the selected string back into FrameMode.Anchor, so the combo
		// items must match the enum names.
		this.anchorComboBox.SelectedItem = FrameMode.Anchor.BottomRight.ToString();
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Builds and places every control and wires each Click event to its On...Click handler.
	/// loadButton and overlayButton both read "Clipboard" but call different handlers.
	/// </summary>
	private void InitializeComponent()
	{
		this.imagePathLabel = new System.Windows.Forms.Label();
		this.imagePathTextBox = new System.Windows.Forms.TextBox();
		this.openButton = new System.Windows.Forms.Button();
		this.loadButton = new System.Windows.Forms.Button();
		this.previewPictureBox = new System.Windows.Forms.PictureBox();
		this.invertButton = new System.Windows.Forms.Button();
		this.grayScaleButton = new System.Windows.Forms.Button();
		this.sepiaButton = new System.Windows.Forms.Button();
		this.stretchButton = new System.Windows.Forms.Button();
		this.stretchScaleTextBox = new System.Windows.Forms.TextBox();
		this.stretchToButton = new System.Windows.Forms.Button();
		this.stretchToWidthTextBox = new System.Windows.Forms.TextBox();
		this.stretchToHeightTextBox = new System.Windows.Forms.TextBox();
		this.stretchToXLabel = new System.Windows.Forms.Label();
		this.stretchFitXLabel = new System.Windows.Forms.Label();
		this.stretchFitHeightTextBox = new System.Windows.Forms.TextBox();
		this.stretchFitWidthTextBox = new System.Windows.Forms.TextBox();
		this.stretchFitButton = new System.Windows.Forms.Button();
		this.mirrorHorzButton = new System.Windows.Forms.Button();
		this.mirrorVertButton = new System.Windows.Forms.Button();
		this.cropButton = new System.Windows.Forms.Button();
		this.cropToYTextBox = new System.Windows.Forms.TextBox();
		this.cropToXTextBox = new System.Windows.Forms.TextBox();
		this.cropFromYTextBox = new System.Windows.Forms.TextBox();
		this.cropFromXTextBox = new System.Windows.Forms.TextBox();
		this.cropFromLabel = new System.Windows.Forms.Label();
		this.cropToLabel = new System.Windows.Forms.Label();
		this.overlayButton = new System.Windows.Forms.Button();
		this.overlayPathTextBox = new System.Windows.Forms.TextBox();
		this.copyOverLabel = new System.Windows.Forms.Label();
		this.bottomEdgeLabel = new System.Windows.Forms.Label();
		this.overlayPaddingTextBox = new System.Windows.Forms.TextBox();
		this.paddingLabel = new System.Windows.Forms.Label();
		this.anchorComboBox = new System.Windows.Forms.ComboBox();
		this.cancelButton = new System.Windows.Forms.Button();
		this.saveLabel = new System.Windows.Forms.Label();
		this.formatLabel = new System.Windows.Forms.Label();
		this.fixToLabel = new System.Windows.Forms.Label();
		this.topLeftButton = new System.Windows.Forms.Button();
		this.xPlusLabel = new System.Windows.Forms.Label();
		this.topLeftTextBox = new System.Windows.Forms.TextBox();
		this.bmpButton = new System.Windows.Forms.Button();
		this.gifButton = new System.Windows.Forms.Button();
		this.fitButton = new System.Windows.Forms.Button();
		this.pngButton = new System.Windows.Forms.Button();
		this.sizeLabel = new System.Windows.Forms.Label();
		this.outputFitLabel = new System.Windows.Forms.Label();
		this.filterComboBox = new System.Windows.Forms.ComboBox();
		this.outputButton = new System.Windows.Forms.Button();
		this.expandButton = new System.Windows.Forms.Button();
		this.expandTextBox = new System.Windows.Forms.TextBox();
		((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).BeginInit();
		this.SuspendLayout();
		// 
		// imagePathLabel
		// 
		this.imagePathLabel.Location = new System.Drawing.Point(8, 8);
		this.imagePathLabel.Name = "imagePathLabel";
		this.imagePathLabel.Size = new System.Drawing.Size(100, 23);
		this.imagePathLabel.TabIndex = 0;
		this.imagePathLabel.Text = "Image Path:";
		// 
		// imagePathTextBox
		// 
		this.imagePathTextBox.Location = new System.Drawing.Point(48, 5);
		this.imagePathTextBox.Name = "imagePathTextBox";
		this.imagePathTextBox.Size = new System.Drawing.Size(288, 20);
		this.imagePathTextBox.TabIndex = 1;
		this.imagePathTextBox.Text = "";
		// 
		// openButton
		// 
		this.openButton.Location = new System.Drawing.Point(352, 6);
		this.openButton.Name = "openButton";
		this.openButton.Size = new System.Drawing.Size(75, 23);
		this.openButton.TabIndex = 2;
		this.openButton.Text = "Open";
		this.openButton.Click += new System.EventHandler(this.OnOpenClick);
		// 
		// loadButton
		// 
		this.loadButton.Location = new System.Drawing.Point(440, 6);
		this.loadButton.Name = "loadButton";
		this.loadButton.Size = new System.Drawing.Size(75, 23);
		this.loadButton.TabIndex = 3;
		this.loadButton.Text = "Clipboard";
		this.loadButton.Click += new System.EventHandler(this.OnLoadClick);
		// 
		// previewPictureBox
		// 
		this.previewPictureBox.Location = new System.Drawing.Point(8, 317);
		this.previewPictureBox.Name = "previewPictureBox";
		this.previewPictureBox.Size = new System.Drawing.Size(100, 50);
		this.previewPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
		this.previewPictureBox.TabIndex = 4;
		this.previewPictureBox.TabStop = false;
		// 
		// invertButton
		// 
		this.invertButton.Location = new System.Drawing.Point(8, 40);
		this.invertButton.Name = "invertButton";
		this.invertButton.Size = new System.Drawing.Size(75, 23);
		this.invertButton.TabIndex = 5;
		this.invertButton.Text = "Invert";
		this.invertButton.Click += new System.EventHandler(this.OnInvertClick);
		// 
		// grayScaleButton
		// 
		this.grayScaleButton.Location = new System.Drawing.Point(8, 72);
		this.grayScaleButton.Name = "grayScaleButton";
		this.grayScaleButton.Size = new System.Drawing.Size(75, 23);
		this.grayScaleButton.TabIndex = 6;
		this.grayScaleButton.Text = "Gray Scale";
		this.grayScaleButton.Click += new System.EventHandler(this.OnGrayScaleClick);
		// 
		// sepiaButton
		// 
		this.sepiaButton.Location = new System.Drawing.Point(8, 104);
		this.sepiaButton.Name = "sepiaButton";
		this.sepiaButton.Size = new System.Drawing.Size(75, 23);
		this.sepiaButton.TabIndex = 7;
		this.sepiaButton.Text = "Sepia";
		this.sepiaButton.Click += new System.EventHandler(this.OnSepiaClick);
		// 
		// stretchButton
		// 
		this.stretchButton.Location = new System.Drawing.Point(96, 40);
		this.stretchButton.Name = "stretchButton";
		this.stretchButton.Size = new System.Drawing.Size(75, 23);
		this.stretchButton.TabIndex = 8;
		this.stretchButton.Text = "Stretch";
		this.stretchButton.Click += new System.EventHandler(this.OnStretchClick);
		// 
		// stretchScaleTextBox
		// 
		this.stretchScaleTextBox.Location = new System.Drawing.Point(176, 40);
		this.stretchScaleTextBox.Name = "stretchScaleTextBox";
		this.stretchScaleTextBox.Size = new System.Drawing.Size(100, 20);
		this.stretchScaleTextBox.TabIndex = 9;
		this.stretchScaleTextBox.Text = "Stretch Scale";
		// 
		// stretchToButton
		// 
		this.stretchToButton.Location = new System.Drawing.Point(96, 72);
		this.stretchToButton.Name = "stretchToButton";
		this.stretchToButton.Size = new System.Drawing.Size(75, 23);
		this.stretchToButton.TabIndex = 10;
		this.stretchToButton.Text = "Stretch To";
		this.stretchToButton.Click += new System.EventHandler(this.OnStretchToClick);
		// 
		// stretchToWidthTextBox
		// 
		this.stretchToWidthTextBox.Location = new System.Drawing.Point(176, 72);
		this.stretchToWidthTextBox.Name = "stretchToWidthTextBox";
		this.stretchToWidthTextBox.Size = new System.Drawing.Size(40, 20);
		this.stretchToWidthTextBox.TabIndex = 11;
		this.stretchToWidthTextBox.Text = "0";
		// 
		// stretchToHeightTextBox
		// 
		this.stretchToHeightTextBox.Location = new System.Drawing.Point(232, 72);
		this.stretchToHeightTextBox.Name = "stretchToHeightTextBox";
		this.stretchToHeightTextBox.Size = new System.Drawing.Size(40, 20);
		this.stretchToHeightTextBox.TabIndex = 12;
		this.stretchToHeightTextBox.Text = "0";
		// 
		// stretchToXLabel
		// 
		this.stretchToXLabel.Location = new System.Drawing.Point(216, 75);
		this.stretchToXLabel.Name = "stretchToXLabel";
		this.stretchToXLabel.Size = new System.Drawing.Size(16, 23);
		this.stretchToXLabel.TabIndex = 13;
		this.stretchToXLabel.Text = "X";
		// 
		// stretchFitXLabel
		// 
		this.stretchFitXLabel.Location = new System.Drawing.Point(216, 104);
		this.stretchFitXLabel.Name = "stretchFitXLabel";
		this.stretchFitXLabel.Size = new System.Drawing.Size(16, 23);
		this.stretchFitXLabel.TabIndex = 17;
		this.stretchFitXLabel.Text = "X";
		// 
		// stretchFitHeightTextBox
		// 
		this.stretchFitHeightTextBox.Location = new System.Drawing.Point(232, 104);
		this.stretchFitHeightTextBox.Name = "stretchFitHeightTextBox";
		this.stretchFitHeightTextBox.Size = new System.Drawing.Size(40, 20);
		this.stretchFitHeightTextBox.TabIndex = 16;
		this.stretchFitHeightTextBox.Text = "320";
		// 
		// stretchFitWidthTextBox
		// 
		this.stretchFitWidthTextBox.Location = new System.Drawing.Point(176, 104);
		this.stretchFitWidthTextBox.Name = "stretchFitWidthTextBox";
		this.stretchFitWidthTextBox.Size = new System.Drawing.Size(40, 20);
		this.stretchFitWidthTextBox.TabIndex = 15;
		this.stretchFitWidthTextBox.Text = "320";
		// 
		// stretchFitButton
		// 
		this.stretchFitButton.Location = new System.Drawing.Point(96, 104);
		this.stretchFitButton.Name = "stretchFitButton";
		this.stretchFitButton.Size = new System.Drawing.Size(75, 23);
		this.stretchFitButton.TabIndex = 14;
		this.stretchFitButton.Text = "Stretch Fit";
		this.stretchFitButton.Click += new System.EventHandler(this.OnStretchFitClick);
		// 
		// mirrorHorzButton
		// 
		this.mirrorHorzButton.Location = new System.Drawing.Point(288, 40);
		this.mirrorHorzButton.Name = "mirrorHorzButton";
		this.mirrorHorzButton.Size = new System.Drawing.Size(75, 23);
		this.mirrorHorzButton.TabIndex = 18;
		this.mirrorHorzButton.Text = "Mirror Horz";
		this.mirrorHorzButton.Click += new System.EventHandler(this.OnMirrorHorzClick);
		// 
		// mirrorVertButton
		// 
		this.mirrorVertButton.Location = new System.Drawing.Point(376, 40);
		this.mirrorVertButton.Name = "mirrorVertButton";
		this.mirrorVertButton.Size = new System.Drawing.Size(75, 23);
		this.mirrorVertButton.TabIndex = 19;
		this.mirrorVertButton.Text = "Mirror Vert";
		this.mirrorVertButton.Click += new System.EventHandler(this.OnMirrorVertClick);
		// 
		// cropButton
		// 
		this.cropButton.Location = new System.Drawing.Point(288, 72);
		this.cropButton.Name = "cropButton";
		this.cropButton.Size = new System.Drawing.Size(75, 23);
		this.cropButton.TabIndex = 20;
		this.cropButton.Text = "Crop";
		this.cropButton.Click += new System.EventHandler(this.OnCropClick);
		// 
		// cropToYTextBox
		// 
		this.cropToYTextBox.Location = new System.Drawing.Point(512, 104);
		this.cropToYTextBox.Name = "cropToYTextBox";
		this.cropToYTextBox.Size = new System.Drawing.Size(40, 20);
		this.cropToYTextBox.TabIndex = 25;
		this.cropToYTextBox.Text = "320";
		// 
		// cropToXTextBox
		// 
		this.cropToXTextBox.Location = new System.Drawing.Point(456, 104);
		this.cropToXTextBox.Name = "cropToXTextBox";
		this.cropToXTextBox.Size = new System.Drawing.Size(40, 20);
		this.cropToXTextBox.TabIndex = 24;
		this.cropToXTextBox.Text = "320";
		// 
		// cropFromYTextBox
		// 
		this.cropFromYTextBox.Location = new System.Drawing.Point(512, 72);
		this.cropFromYTextBox.Name = "cropFromYTextBox";
		this.cropFromYTextBox.Size = new System.Drawing.Size(40, 20);
		this.cropFromYTextBox.TabIndex = 22;
		this.cropFromYTextBox.Text = "0";
		// 
		// cropFromXTextBox
		// 
		this.cropFromXTextBox.Location = new System.Drawing.Point(456, 72);
		this.cropFromXTextBox.Name = "cropFromXTextBox";
		this.cropFromXTextBox.Size = new System.Drawing.Size(40, 20);
		this.cropFromXTextBox.TabIndex = 21;
		this.cropFromXTextBox.Text = "0";
		// 
		// cropFromLabel
		// 
		this.cropFromLabel.Location = new System.Drawing.Point(368, 80);
		this.cropFromLabel.Name = "cropFromLabel";
		this.cropFromLabel.Size = new System.Drawing.Size(56, 23);
		this.cropFromLabel.TabIndex = 28;
		this.cropFromLabel.Text = "From (x, y) :";
		// 
		// cropToLabel
		// 
		this.cropToLabel.Location = new System.Drawing.Point(368, 104);
		this.cropToLabel.Name = "cropToLabel";
		this.cropToLabel.Size = new System.Drawing.Size(80, 23);
		this.cropToLabel.TabIndex = 29;
		this.cropToLabel.Text = "To (x, y) :";
		// 
		// overlayButton
		// 
		this.overlayButton.Location = new System.Drawing.Point(8, 144);
		this.overlayButton.Name = "overlayButton";
		this.overlayButton.Size = new System.Drawing.Size(75, 23);
		this.overlayButton.TabIndex = 30;
		this.overlayButton.Text = "Clipboard";
		this.overlayButton.Click += new System.EventHandler(this.OnOverlayClick);
		// 
		// overlayPathTextBox
		// 
		this.overlayPathTextBox.Location = new System.Drawing.Point(200, 144);
		this.overlayPathTextBox.Name = "overlayPathTextBox";
		this.overlayPathTextBox.Size = new System.Drawing.Size(352, 20);
		this.overlayPathTextBox.TabIndex = 31;
		this.overlayPathTextBox.Text = "D:\\Data2\\Projects\\GoodFrame\\images\\ball.jpg";
		// 
		// copyOverLabel
		// 
		this.copyOverLabel.Location = new System.Drawing.Point(96, 146);
		this.copyOverLabel.Name = "copyOverLabel";
		this.copyOverLabel.Size = new System.Drawing.Size(100, 23);
		this.copyOverLabel.TabIndex = 32;
		this.copyOverLabel.Text = "Copy ---- Over";
		// 
		// bottomEdgeLabel
		// 
		this.bottomEdgeLabel.Location = new System.Drawing.Point(96, 168);
		this.bottomEdgeLabel.Name = "bottomEdgeLabel";
		this.bottomEdgeLabel.Size = new System.Drawing.Size(100, 23);
		this.bottomEdgeLabel.TabIndex = 33;
		this.bottomEdgeLabel.Text = "On ---- bottom edge";
		// 
		// overlayPaddingTextBox
		// 
		this.overlayPaddingTextBox.Location = new System.Drawing.Point(200, 168);
		this.overlayPaddingTextBox.Name = "overlayPaddingTextBox";
		this.overlayPaddingTextBox.Size = new System.Drawing.Size(24, 20);
		this.overlayPaddingTextBox.TabIndex = 34;
		this.overlayPaddingTextBox.Text = "0";
		// 
		// paddingLabel
		// 
		this.paddingLabel.Location = new System.Drawing.Point(312, 168);
		this.paddingLabel.Name = "paddingLabel";
		this.paddingLabel.Size = new System.Drawing.Size(100, 23);
		this.paddingLabel.TabIndex = 35;
		this.paddingLabel.Text = "Padding";
		// 
		// anchorComboBox
		// 
		this.anchorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.anchorComboBox.Items.AddRange(new object[] {
												"TopLeft",
												"BottomLeft",
												"BottomRight",
												"TopRight",
												"Center"});
		this.anchorComboBox.Location = new System.Drawing.Point(368, 168);
		this.anchorComboBox.Name = "anchorComboBox";
		this.anchorComboBox.Size = new System.Drawing.Size(121, 21);
		this.anchorComboBox.TabIndex = 36;
		// 
		// cancelButton
		// 
		this.cancelButton.Location = new System.Drawing.Point(464, 40);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(75, 23);
		this.cancelButton.TabIndex = 37;
		this.cancelButton.Text = "Cancel";
		this.cancelButton.Click += new System.EventHandler(this.OnCancelClick);
		// 
		// saveLabel
		// 
		this.saveLabel.Location = new System.Drawing.Point(8, 200);
		this.saveLabel.Name = "saveLabel";
		this.saveLabel.Size = new System.Drawing.Size(100, 23);
		this.saveLabel.TabIndex = 38;
		this.saveLabel.Text = "Save";
		// 
		// formatLabel
		// 
		this.formatLabel.Location = new System.Drawing.Point(96, 200);
		this.formatLabel.Name = "formatLabel";
		this.formatLabel.Size = new System.Drawing.Size(100, 23);
		this.formatLabel.TabIndex = 39;
		this.formatLabel.Text = "Default Size";
		// 
		// fixToLabel
		// 
		this.fixToLabel.Location = new System.Drawing.Point(13, 224);
		this.fixToLabel.Name = "fixToLabel";
		this.fixToLabel.Size = new System.Drawing.Size(100, 23);
		this.fixToLabel.TabIndex = 40;
		this.fixToLabel.Text = "Fix to :";
		// 
		// topLeftButton
		// 
		this.topLeftButton.Location = new System.Drawing.Point(96, 224);
		this.topLeftButton.Name = "topLeftButton";
		this.topLeftButton.Size = new System.Drawing.Size(48, 23);
		this.topLeftButton.TabIndex = 41;
		this.topLeftButton.Text = "TopLeft";
		this.topLeftButton.Click += new System.EventHandler(this.OnTopLeftClick);
		// 
		// xPlusLabel
		// 
		this.xPlusLabel.Location = new System.Drawing.Point(152, 226);
		this.xPlusLabel.Name = "xPlusLabel";
		this.xPlusLabel.Size = new System.Drawing.Size(100, 23);
		this.xPlusLabel.TabIndex = 42;
		this.xPlusLabel.Text = "X + ";
		// 
		// topLeftTextBox
		// 
		this.topLeftTextBox.Location = new System.Drawing.Point(175, 225);
		this.topLeftTextBox.Name = "topLeftTextBox";
		this.topLeftTextBox.Size = new System.Drawing.Size(25, 20);
		this.topLeftTextBox.TabIndex = 43;
		this.topLeftTextBox.Text = "100";
		// 
		// bmpButton
		// 
		this.bmpButton.Location = new System.Drawing.Point(160, 256);
		this.bmpButton.Name = "bmpButton";
		this.bmpButton.Size = new System.Drawing.Size(48, 23);
		this.bmpButton.TabIndex = 47;
		this.bmpButton.Text = "Format";
		this.bmpButton.Click += new System.EventHandler(this.OnBmpClick);
		// 
		// gifButton
		// 
		this.gifButton.Location = new System.Drawing.Point(96, 256);
		this.gifButton.Name = "gifButton";
		this.gifButton.Size = new System.Drawing.Size(48, 23);
		this.gifButton.TabIndex = 50;
		this.gifButton.Text = "Gif";
		this.gifButton.Click += new System.EventHandler(this.OnGifClick);
		// 
		// fitButton
		// 
		this.fitButton.Location = new System.Drawing.Point(224, 224);
		this.fitButton.Name = "fitButton";
		this.fitButton.Size = new System.Drawing.Size(48, 23);
		this.fitButton.TabIndex = 51;
		this.fitButton.Text = "Fit";
		this.fitButton.Click += new System.EventHandler(this.OnFitClick);
		// 
		// pngButton
		// 
		this.pngButton.Location = new System.Drawing.Point(224, 256);
		this.pngButton.Name = "pngButton";
		this.pngButton.Size = new System.Drawing.Size(48, 23);
		this.pngButton.TabIndex = 52;
		this.pngButton.Text = "Png";
		this.pngButton.Click += new System.EventHandler(this.OnPngClick);
		// 
		// sizeLabel
		// 
		this.sizeLabel.Location = new System.Drawing.Point(336, 200);
		this.sizeLabel.Name = "sizeLabel";
		this.sizeLabel.Size = new System.Drawing.Size(100, 23);
		this.sizeLabel.TabIndex = 54;
		// 
		// outputFitLabel
		// 
		this.outputFitLabel.Location = new System.Drawing.Point(280, 224);
		this.outputFitLabel.Name = "outputFitLabel";
		this.outputFitLabel.Size = new System.Drawing.Size(80, 23);
		this.outputFitLabel.TabIndex = 56;
		this.outputFitLabel.Text = "Output fit";
		// 
		// filterComboBox
		// 
		this.filterComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.filterComboBox.Items.AddRange(new object[] {
												"None",
												"Pad",
												"Start",
												"Middle",
												"End",
												"Keep"});
		this.filterComboBox.Location = new System.Drawing.Point(360, 224);
		this.filterComboBox.Name = "filterComboBox";
		this.filterComboBox.Size = new System.Drawing.Size(168, 21);
		this.filterComboBox.TabIndex = 57;
		// 
		// outputButton
		// 
		this.outputButton.Location = new System.Drawing.Point(360, 255);
		this.outputButton.Name = "outputButton";
		this.outputButton.Size = new System.Drawing.Size(168, 23);
		this.outputButton.TabIndex = 58;
		this.outputButton.Text = "Output to .\\output\\";
		this.outputButton.UseVisualStyleBackColor = true;
		this.outputButton.Click += new System.EventHandler(this.OnOutputClick);
		// 
		// expandButton
		// 
		this.expandButton.Location = new System.Drawing.Point(96, 285);
		this.expandButton.Name = "expandButton";
		this.expandButton.Size = new System.Drawing.Size(48, 23);
		this.expandButton.TabIndex = 59;
		this.expandButton.Text = "Fit";
		this.expandButton.UseVisualStyleBackColor = true;
		this.expandButton.Click += new System.EventHandler(this.OnExpandClick);
		// 
		// expandTextBox
		// 
		this.expandTextBox.Location = new System.Drawing.Point(176, 287);
		this.expandTextBox.Name = "expandTextBox";
		this.expandTextBox.Size = new System.Drawing.Size(40, 20);
		this.expandTextBox.TabIndex = 60;
		// 
		// ImageEditorForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(568, 373);
		this.Controls.Add(this.expandTextBox);
		this.Controls.Add(this.expandButton);
		this.Controls.Add(this.outputButton);
		this.Controls.Add(this.filterComboBox);
		this.Controls.Add(this.outputFitLabel);
		this.Controls.Add(this.sizeLabel);
		this.Controls.Add(this.pngButton);
		this.Controls.Add(this.fitButton);
		this.Controls.Add(this.gifButton);
		this.Controls.Add(this.bmpButton);
		this.Controls.Add(this.topLeftTextBox);
		this.Controls.Add(this.xPlusLabel);
		this.Controls.Add(this.topLeftButton);
		this.Controls.Add(this.fixToLabel);
		this.Controls.Add(this.formatLabel);
		this.Controls.Add(this.saveLabel);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.anchorComboBox);
		this.Controls.Add(this.paddingLabel);
		this.Controls.Add(this.overlayPaddingTextBox);
		this.Controls.Add(this.bottomEdgeLabel);
		this.Controls.Add(this.copyOverLabel);
		this.Controls.Add(this.overlayPathTextBox);
		this.Controls.Add(this.overlayButton);
		this.Controls.Add(this.cropToLabel);
		this.Controls.Add(this.cropFromLabel);
		this.Controls.Add(this.cropToYTextBox);
		this.Controls.Add(this.cropToXTextBox);
		this.Controls.Add(this.cropFromYTextBox);
		this.Controls.Add(this.cropFromXTextBox);
		this.Controls.Add(this.cropButton);
		this.Controls.Add(this.mirrorVertButton);
		this.Controls.Add(this.mirrorHorzButton);
		this.Controls.Add(this.stretchFitXLabel);
		this.Controls.Add(this.stretchFitHeightTextBox);
		this.Controls.Add(this.stretchFitWidthTextBox);
		this.Controls.Add(this.stretchFitButton);
		this.Controls.Add(this.stretchToXLabel);
		this.Controls.Add(this.stretchToHeightTextBox);
		this.Controls.Add(this.stretchToWidthTextBox);
		this.Controls.Add(this.stretchToButton);
		this.Controls.Add(this.stretchScaleTextBox);
		this.Controls.Add(this.stretchButton);
		this.Controls.Add(this.sepiaButton);
		this.Controls.Add(this.grayScaleButton);
		this.Controls.Add(this.invertButton);
		this.Controls.Add(this.previewPictureBox);
		this.Controls.Add(this.loadButton);
		this.Controls.Add(this.openButton);
		this.Controls.Add(this.imagePathTextBox);
		this.Controls.Add(this.imagePathLabel);
		this.Name = "ImageEditorForm";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		this.Text = "Image Option";
		((System.ComponentModel.ISupportInitialize)(this.previewPictureBox)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	
	#region functions

	/// <summary>
	/// Shows currentBitmap, with the overlay composited when one is loaded, and updates the size
	/// and format labels. It has no try block of its own, so a parse failure here goes to the
	/// calling handler's catch.
	/// </summary>
	private void RefreshImage()
	{
		Bitmap tempBitmap = currentBitmap;
		if (overlayBitmap!=null) 
		{
			// int.Parse throws FormatException for non-numeric padding, and the calling handler
			// reports it.
			int padding = int.Parse(this.overlayPaddingTextBox.Text);
			FrameMode.Anchor anchor = (FrameMode.Anchor)Enum.Parse(typeof(FrameMode.Anchor), (string)this.anchorComboBox.SelectedItem);

			tempBitmap = FrameMode.Overlay(tempBitmap, overlayBitmap, padding, anchor);
		}
		previewPictureBox.Image = tempBitmap;
		sizeLabel.Text = String.Format("{0}x{1}", tempBitmap.Size.Width, tempBitmap.Size.Height);
		// The format name comes from the RawFormat of the displayed bitmap, so after an overlay it
		// reflects whatever bitmap Overlay returned.
		formatLabel.Text = FrameMode.GetFormatName(tempBitmap.RawFormat);

		// The form only grows and never shrinks. The picture box is AutoSize at (8,317), so a
		// 400x300 image needs a form at least 8+400+25 = 433 wide and 317+300+25 = 642 high.
		if (this.Width < (previewPictureBox.Location.X+previewPictureBox.Width+25))
		{
			this.Width = previewPictureBox.Location.X+previewPictureBox.Width+25; 
		}

		if (this.Height < (previewPictureBox.Location.Y+previewPictureBox.Height+25))
		{
			this.Height = previewPictureBox.Location.Y+previewPictureBox.Height+25; 
		}
	}
	#endregion

	#region event handlers

	private void OnOpenClick(object sender, EventArgs e)
	{
		try{
			// Clone gives later edits a separate copy, so originalBitmap stays as loaded for
			// OnCancelClick.
			originalBitmap = new Bitmap(imagePathTextBox.Text);
			currentBitmap = (Bitmap)originalBitmap.Clone();

			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnLoadClick(object sender, EventArgs e)
	{
		try{
			// Reads the same path box as OnOpenClick but loads through FrameMode.LoadImage. Its
			// ImageLoadException is reported by the type name of its inner exception.
			originalBitmap = FrameMode.LoadImage(imagePathTextBox.Text);
			currentBitmap = (Bitmap)originalBitmap.Clone();

			RefreshImage();
		}catch(FrameMode.ImageLoadException ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.InnerException.GetType().Name, ex.Message), "FrameEditor");
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnInvertClick(object sender, EventArgs e)
	{
		try{
			// The invert, gray scale and sepia handlers all follow one pattern: the returned
			// bitmap replaces currentBitmap and then the preview is refreshed.
			currentBitmap = FrameMode.Invert(currentBitmap);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnGrayScaleClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.GrayScale(currentBitmap);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnSepiaClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.Sepia(currentBitmap);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnStretchClick(object sender, EventArgs e)
	{
		try{
			// The box starts with the text "Stretch Scale", so clicking before typing a number
			// fails in double.Parse and shows the error.
			currentBitmap = FrameMode.Stretch(currentBitmap, double.Parse(this.stretchScaleTextBox.Text) );
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnStretchToClick(object sender, EventArgs e)
	{
		try{
			// Both boxes start at "0", and the parsed width and height are passed to StretchTo
			// unchanged.
			currentBitmap = FrameMode.StretchTo(currentBitmap, int.Parse(this.stretchToWidthTextBox.Text), int.Parse(this.stretchToHeightTextBox.Text) );
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnStretchFitClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.StretchFit(currentBitmap, int.Parse(this.stretchFitWidthTextBox.Text), int.Parse(this.stretchFitHeightTextBox.Text) );
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnMirrorHorzClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.MirrorHorizontal(currentBitmap);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnMirrorVertClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.MirrorVertical(currentBitmap);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnCropClick(object sender, EventArgs e)
	{
		try{
			int left = int.Parse(this.cropFromXTextBox.Text);
			int top = int.Parse(this.cropFromYTextBox.Text);
			int right = int.Parse(this.cropToXTextBox.Text);
			int bottom = int.Parse(this.cropToYTextBox.Text);
			// Turns the two corner points into a Rectangle of size (right-left, bottom-top). With
			// the defaults, (0,0) to (320,320) gives Rectangle(0,0,320,320). A "to" point left of
			// or above the "from" point gives a negative width or height.
			currentBitmap = FrameMode.Crop(currentBitmap, new Rectangle(left, top, right-left, bottom-top));
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnOverlayClick(object sender, EventArgs e)
	{
		try{
			// Loads only the overlay and leaves currentBitmap unchanged; the overlay shows up
			// through RefreshImage's compositing.
			overlayBitmap = FrameMode.LoadImage(this.overlayPathTextBox.Text);
			RefreshImage();
		}catch(FrameMode.ImageLoadException ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.InnerException.GetType().Name, ex.Message), "FrameEditor");
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnCancelClick(object sender, EventArgs e)
	{
		try{
			// Before any image is loaded originalBitmap is null, so Clone throws and the catch
			// shows the error.
			currentBitmap = (Bitmap)originalBitmap.Clone();
			overlayBitmap = null;
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}

	private void OnTopLeftClick(object sender, EventArgs e)
	{
		try{
			// The offset comes from topLeftTextBox, which defaults to 100.
			currentBitmap = FrameMode.FixTopLeft(currentBitmap, int.Parse(topLeftTextBox.Text));
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}

	private void OnBmpClick(object sender, EventArgs e)
	{
		try{
			// The Bmp, Gif and Png handlers replace currentBitmap with the converted bitmap, and
			// RefreshImage then shows the new format name.
			currentBitmap = FrameMode.ConvertFormat(currentBitmap, ImageFormat.Bmp);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}

	private void OnGifClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.ConvertFormat(currentBitmap, ImageFormat.Gif);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}

	private void OnFitClick(object sender, EventArgs e)
	{
		try{
			// The filter combo starts with no selection, so Enum.Parse gets null and throws until
			// a filter is picked. The item strings must match FrameMode.ColorFilter names.
			FrameMode.ColorFilter filter = (FrameMode.ColorFilter)Enum.Parse(typeof(FrameMode.ColorFilter), (string)this.filterComboBox.SelectedItem);
				
			currentBitmap = FrameMode.ApplyFilter(currentBitmap, filter);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}

	private void OnPngClick(object sender, EventArgs e)
	{
		try{
			currentBitmap = FrameMode.ConvertFormat(currentBitmap, ImageFormat.Png);
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	/// <summary>
	/// Does a linear search over the installed GDI+ encoders with an exact MIME string match and
	/// returns null when none matches.
	/// </summary>
	private static ImageCodecInfo GetEncoderInfo(string mimeType)
	{
		ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
		for(int i = 0 ; i < encoders.Length ; ++i)
		{
			if(encoders[i].MimeType == mimeType)
				return encoders[i];
		}
		return null;
	}
	private void OnOutputClick(object sender, EventArgs e)
	{
		try{
			// Repeats RefreshImage's overlay compositing so the saved file matches the preview,
			// without changing currentBitmap.
			Bitmap tempBitmap = currentBitmap;
			if (overlayBitmap!=null) 
			{
				int padding = int.Parse(this.overlayPaddingTextBox.Text);
				FrameMode.Anchor anchor = (FrameMode.Anchor)Enum.Parse(typeof(FrameMode.Anchor), (string)this.anchorComboBox.SelectedItem);
				tempBitmap = FrameMode.Overlay(tempBitmap, overlayBitmap, padding, anchor);
			}

			System.Drawing.Imaging.Encoder myEncoder;
			myEncoder = System.Drawing.Imaging.Encoder.Quality;

			// The long literal selects the EncoderParameter overload that takes an Int64 value,
			// which the JPEG quality parameter (0 to 100) needs.
			EncoderParameter myEncoderParameter = new EncoderParameter(myEncoder, 40L);

			EncoderParameters myEncoderParameters = new EncoderParameters(1);
			myEncoderParameters.Param[0] = myEncoderParameter;

			ImageCodecInfo myImageCodecInfo= GetEncoderInfo("image/jpeg");

			// The path is relative to the process's working directory and is overwritten on every
			// click. If the output folder is missing the save fails and the catch reports it.
			tempBitmap.Save(@".\output\sample.jpg", myImageCodecInfo, myEncoderParameters);
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	private void OnExpandClick(object sender, EventArgs e)
	{
		try{
			// Asks Crop for a rectangle reaching 100 pixels past every edge. A 200x150 image gives
			// Rectangle(-100, -100, 400, 350).
			int left = -100;
			int top = -100;
			int right = currentBitmap.Width+100;
			int bottom = currentBitmap.Height+100;
			currentBitmap = FrameMode.Crop(currentBitmap, new Rectangle(left, top, right-left, bottom-top));
			RefreshImage();
		}catch(Exception ex){
			MessageBox.Show(String.Format("Error occured : {0}\n{1}", ex.GetType().Name, ex.Message), "FrameEditor");
		}
	}
	#endregion
}
