/*
 * Runs a modal editor for a frame design: an ordered list of frame borders and lines held in
 * frameData. The items appear in a grid where row i+1 stands for item i, with a side panel of
 * controls for the selected item and a live preview. Selecting a row loads that item into the
 * frame panel or the line panel under the isLoadingItem guard. Editing a control then calls
 * Preview_Update, which writes every control back through FrameData_Save into the item at
 * m_NumItem and redraws. Colours come either from a colour dialog whose custom colours persist in
 * the current user's registry, or from a screen eyedropper driven by a per-button picking flag
 * across mouse down, move and up. LoadFrame fills the model from XML before the form is shown; OK
 * validates the name, serializes the model into the frames folder, asks before overwriting and
 * removes the old file after a rename.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Win32;

/// <summary>
/// Description résumée de FormCreateEditor.
/// </summary>
public sealed partial class FrameEditorForm : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TextBox textFrameName;
	private System.Windows.Forms.Label labelFrameName;
	private System.Windows.Forms.ColorDialog colorDialog;
	private System.Windows.Forms.Button buttonOk;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.Button buttonElementPhotoBackground;
	private System.Windows.Forms.Button Create3DBackground;
	private System.Windows.Forms.PictureBox pictureBoxPhotoSize;
	private System.Windows.Forms.Label labelPhotoCornerRadius;
	private System.Windows.Forms.Label labelPhotoBackground;
	private System.Windows.Forms.Button buttonAddNew;
	private System.Windows.Forms.ComboBox comboBoxFill;
	private System.Windows.Forms.Label labelFrameFill;
	private System.Windows.Forms.Label labelFrameEndColor;
	private System.Windows.Forms.Button buttonElementFrameEndColor;
	private System.Windows.Forms.Button Create3DEndColor;
	private System.Windows.Forms.PictureBox pictureBoxEndColor;
	private System.Windows.Forms.Label labelAlphaStartColor;
	private System.Windows.Forms.Label labelFrameStartColor;
	private System.Windows.Forms.Button buttonElementFrameStartColor;
	private System.Windows.Forms.Button Create3DStartColor;
	private System.Windows.Forms.PictureBox pictureBoxStartColor;
	private System.Windows.Forms.Label labelAlphaEndColor;
	private System.Windows.Forms.Label labelFramePosition;
	private System.Windows.Forms.Button buttonRemove;
	private System.Windows.Forms.Label labelFrameThickness;
	private System.Windows.Forms.Label labelFrameCornerRadius;
	private System.Windows.Forms.Button buttonMoveDown;
	private System.Windows.Forms.Button buttonMoveUp;
	private System.Windows.Forms.CheckBox checkBoxShadow;
	private ColorSwatch activityBorderTop;
	private ColorSwatch activityBorderLeft;
	private ColorSwatch activityBorderNew;
	private System.Windows.Forms.ToolTip toolTip;
	private FrameViewer previewControl;
	private System.Windows.Forms.Button butPreview;
	private System.Windows.Forms.CheckBox checkBoxValidateAll;
	private NumericSpinner nudNumberRadiusTL;
	private NumericSpinner nudNumberAlphaStop;
	private NumericSpinner nudNumberPositionTop;
	private NumericSpinner nudNumberAlphaStart;
	private NumericSpinner nudNumberFrameRadius;
	private NumericSpinner nudNumberThicknessTop;
	private NumericSpinner nudNumberPositionBottom;
	private NumericSpinner nudNumberPositionRight;
	private NumericSpinner nudNumberPositionLeft;
	private NumericSpinner nudNumberThicknessRight;
	private NumericSpinner nudNumberThicknessBottom;
	private NumericSpinner nudNumberThicknessLeft;
	private System.Windows.Forms.Button buttonAddLine;
	private ColorSwatch activityBorderLine;
	private NumericSpinner nudLineX2;
	private NumericSpinner nudLineY2;
	private NumericSpinner nudLineY1;
	private System.Windows.Forms.Label labelLineX;
	private System.Windows.Forms.Label labelLineY;
	private NumericSpinner nudLineThickness;
	private System.Windows.Forms.Label labelLineThickness;
	private System.Windows.Forms.Label labelLineFill;
	private NumericSpinner nudNumberAlphaLineEnd;
	private System.Windows.Forms.PictureBox pictureBoxLineStartColor;
	private System.Windows.Forms.Button Create3DLineStartColor;
	private System.Windows.Forms.Button buttonLineStartColor;
	private NumericSpinner nudLineX1;
	private System.Windows.Forms.Label labelLineAlphaStartColor;
	private NumericSpinner nudNumberAlphaLineStart;
	private System.Windows.Forms.Label labelLineEndColor;
	private System.Windows.Forms.Button buttonLineEndColor;
	private System.Windows.Forms.PictureBox pictureBoxLineEndColor;
	private System.Windows.Forms.Button Create3DLineEndColor;
	private System.Windows.Forms.Label labelLineStartColor;
	private System.Windows.Forms.ComboBox comboBoxRefLineX1;
	private System.Windows.Forms.ComboBox comboBoxRefLineX2;
	private System.Windows.Forms.ComboBox comboBoxRefLineY1;
	private System.Windows.Forms.ComboBox comboBoxRefLineY2;
	private SourceGrid.Grid gridGridItems;
	private System.Windows.Forms.Label labelLineEndPoint;
	private System.Windows.Forms.Label labelLineStartRef;
	private System.Windows.Forms.Label labelLineEndRef;
	private System.Windows.Forms.Label labelLineStartPoint;
	private System.Windows.Forms.ComboBox comboBoxLineFill;
	private System.Windows.Forms.Label labelLineAlphaEndColor;
	/// <summary>
	/// Set only by a successful LoadFrame. buttonOk_Click uses it to skip the overwrite question
	/// when a loaded design is saved under its unchanged name.
	/// </summary>
	private bool isFileLoaded;
	/// <summary>
	/// Eyedropper flags, one per colour target. Each is set on mouse down over its button, read by
	/// that button's mouse move and mouse up handlers, and cleared on mouse up, so only the button
	/// that started a pick updates its swatch.
	/// </summary>
	private bool pickingFrameStartColor;
	private bool pickingFrameEndColor;
	private bool pickingPhotoBackground;
	private bool pickingLineStartColor;
	private bool pickingLineEndColor;
	/// <summary>
	/// True while Parameters_LoadFrame or Parameters_LoadLine fills the controls. Preview_Update
	/// does nothing while it is set.
	/// </summary>
	private bool isLoadingItem;
	/// <summary>
	/// One tool tip controller, shared by every name cell that Grid_Update creates.
	/// </summary>
	private SourceGrid.Cells.Controllers.ToolTipText toolTipController;
	/// <summary>
	/// The design being edited. The grid rows, the side panels and the preview all read from it,
	/// and LoadFrame replaces it as a whole.
	/// </summary>
	private GoodFrame.FrameData2 frameData = new GoodFrame.FrameData2();
	/// <summary>
	/// Index into frameData.listDrawingItems of the item shown in the side panel. It is -1 when no
	/// item is shown and while an item is being loaded; Parameters_Save writes nothing for -1 or
	/// for an index past the end of the list.
	/// </summary>
	private int m_NumItem = -1;
	/// <summary>
	/// Caption handed to the preview on load. The constructor that takes a name replaces it when
	/// that name is not empty.
	/// </summary>
	private string frameCaption = ResourceKeys.Get(1204516958);

	/// <summary>
	/// Adds a default frame border item to the model, so a new design opens with one row to edit,
	/// then builds the grid header. LoadFrame may later replace the whole model.
	/// </summary>
	public FrameEditorForm()
	{
		//
		// Requis pour la prise en charge du Concepteur Windows Forms
		//
		InitializeComponent();

		frameData.AddItem(new GoodFrame.FrameItem("Frame Border1"));

		gridGridItems.BorderStyle = BorderStyle.FixedSingle;

		toolTipController = new SourceGrid.Cells.Controllers.ToolTipText();

		toolTipController.IsBalloon = false;

		// Three columns: a visibility check box, an item type icon and the item name. Row 0 is a
		// fixed header, and Grid_Update adds one row per item below it.
		gridGridItems.ColumnsCount = 3;

		gridGridItems.FixedRows = 1;

		gridGridItems.Rows.Insert(0);

		// Clicking a row loads its item into the side panel through
		// FormCreateEditor_SelectionChanged.
		gridGridItems.Selection.SelectionChanged += new SourceGrid.RangeRegionChangedEventHandler(FormCreateEditor_SelectionChanged);

		gridGridItems[0, 0] = new SourceGrid.Cells.ColumnHeader("");
		gridGridItems[0, 1] = new SourceGrid.Cells.ColumnHeader("Names");
		gridGridItems[0, 2] = new SourceGrid.Cells.ColumnHeader("Images");

		gridGridItems[0, 0].Image = IconResources.NewFrame();

		gridGridItems[0, 0].Row.Height = 25;

		gridGridItems[0, 0].Column.Width = 40;

		gridGridItems[0, 1].Column.Width = 40;

		// The name column takes the rest of the grid width. With a client width of 300 it gets 300
		// - 40 - 40 - 2 = 218 pixels.
		gridGridItems[0, 2].Column.Width = this.gridGridItems.ClientSize.Width - gridGridItems[0, 0].Column.Width - gridGridItems[0, 1].Column.Width - 2;

		((SourceGrid.Selection.SelectionBase)gridGridItems.Selection).FocusBackColor = ((SourceGrid.Selection.SelectionBase)gridGridItems.Selection).BackColor;
	}

	/// <summary>
	/// Sets the reference photo size, filling only the dimensions that the model still has at zero.
	/// </summary>
	public FrameEditorForm(Size szPhoto) : this()
	{
		EnsurePhotoSize(szPhoto);
	}

	public FrameEditorForm(string strName, Size szPhoto) : this()
	{
		EnsurePhotoSize(szPhoto);

		// A null or empty name keeps the default caption.
		if (!string.IsNullOrEmpty(strName))
			frameCaption = strName;
	}

	/// <summary>
	/// Nettoyage des ressources utilisées.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Designer components created with the container, such as the tool tip, are released along
		// with it.
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	#region Code généré par le Concepteur Windows Form
	/// <summary>
	/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
	/// le contenu de cette méthode avec l'éditeur de code.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameEditorForm));
		this.textFrameName = new System.Windows.Forms.TextBox();
		this.labelFrameName = new System.Windows.Forms.Label();
		this.colorDialog = new System.Windows.Forms.ColorDialog();
		this.buttonOk = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.toolTip = new System.Windows.Forms.ToolTip(this.components);
		this.checkBoxValidateAll = new System.Windows.Forms.CheckBox();
		this.nudNumberPositionBottom = new NumericSpinner();
		this.nudNumberPositionRight = new NumericSpinner();
		this.nudNumberPositionLeft = new NumericSpinner();
		this.nudNumberThicknessRight = new NumericSpinner();
		this.nudNumberThicknessBottom = new NumericSpinner();
		this.nudNumberThicknessLeft = new NumericSpinner();
		this.nudNumberThicknessTop = new NumericSpinner();
		this.buttonElementFrameStartColor = new System.Windows.Forms.Button();
		this.buttonElementFrameEndColor = new System.Windows.Forms.Button();
		this.buttonElementPhotoBackground = new System.Windows.Forms.Button();
		this.nudNumberPositionTop = new NumericSpinner();
		this.nudLineX2 = new NumericSpinner();
		this.nudLineY2 = new NumericSpinner();
		this.nudLineY1 = new NumericSpinner();
		this.nudLineThickness = new NumericSpinner();
		this.buttonLineStartColor = new System.Windows.Forms.Button();
		this.nudLineX1 = new NumericSpinner();
		this.buttonLineEndColor = new System.Windows.Forms.Button();
		this.butPreview = new System.Windows.Forms.Button();
		this.activityBorderLine = new ColorSwatch();
		this.labelLineStartRef = new System.Windows.Forms.Label();
		this.labelLineEndRef = new System.Windows.Forms.Label();
		this.labelLineStartPoint = new System.Windows.Forms.Label();
		this.labelLineEndPoint = new System.Windows.Forms.Label();
		this.comboBoxRefLineX2 = new System.Windows.Forms.ComboBox();
		this.comboBoxRefLineY2 = new System.Windows.Forms.ComboBox();
		this.comboBoxRefLineY1 = new System.Windows.Forms.ComboBox();
		this.comboBoxRefLineX1 = new System.Windows.Forms.ComboBox();
		this.labelLineX = new System.Windows.Forms.Label();
		this.labelLineY = new System.Windows.Forms.Label();
		this.labelLineThickness = new System.Windows.Forms.Label();
		this.comboBoxLineFill = new System.Windows.Forms.ComboBox();
		this.labelLineFill = new System.Windows.Forms.Label();
		this.labelLineAlphaEndColor = new System.Windows.Forms.Label();
		this.nudNumberAlphaLineEnd = new NumericSpinner();
		this.pictureBoxLineStartColor = new System.Windows.Forms.PictureBox();
		this.Create3DLineStartColor = new System.Windows.Forms.Button();
		this.labelLineStartColor = new System.Windows.Forms.Label();
		this.labelLineAlphaStartColor = new System.Windows.Forms.Label();
		this.nudNumberAlphaLineStart = new NumericSpinner();
		this.labelLineEndColor = new System.Windows.Forms.Label();
		this.pictureBoxLineEndColor = new System.Windows.Forms.PictureBox();
		this.Create3DLineEndColor = new System.Windows.Forms.Button();
		this.activityBorderNew = new ColorSwatch();
		this.checkBoxShadow = new System.Windows.Forms.CheckBox();
		this.labelFramePosition = new System.Windows.Forms.Label();
		this.labelFrameThickness = new System.Windows.Forms.Label();
		this.labelFrameCornerRadius = new System.Windows.Forms.Label();
		this.labelAlphaEndColor = new System.Windows.Forms.Label();
		this.nudNumberAlphaStop = new NumericSpinner();
		this.pictureBoxStartColor = new System.Windows.Forms.PictureBox();
		this.comboBoxFill = new System.Windows.Forms.ComboBox();
		this.Create3DStartColor = new System.Windows.Forms.Button();
		this.labelFrameFill = new System.Windows.Forms.Label();
		this.labelFrameStartColor = new System.Windows.Forms.Label();
		this.labelFrameEndColor = new System.Windows.Forms.Label();
		this.nudNumberFrameRadius = new NumericSpinner();
		this.nudNumberAlphaStart = new NumericSpinner();
		this.labelAlphaStartColor = new System.Windows.Forms.Label();
		this.pictureBoxEndColor = new System.Windows.Forms.PictureBox();
		this.Create3DEndColor = new System.Windows.Forms.Button();
		this.previewControl = new FrameViewer();
		this.Create3DBackground = new System.Windows.Forms.Button();
		this.pictureBoxPhotoSize = new System.Windows.Forms.PictureBox();
		this.labelPhotoCornerRadius = new System.Windows.Forms.Label();
		this.nudNumberRadiusTL = new NumericSpinner();
		this.labelPhotoBackground = new System.Windows.Forms.Label();
		this.buttonMoveDown = new System.Windows.Forms.Button();
		this.buttonMoveUp = new System.Windows.Forms.Button();
		this.buttonRemove = new System.Windows.Forms.Button();
		this.buttonAddNew = new System.Windows.Forms.Button();
		this.activityBorderTop = new ColorSwatch();
		this.activityBorderLeft = new ColorSwatch();
		this.gridGridItems = new SourceGrid.Grid();
		this.buttonAddLine = new System.Windows.Forms.Button();
		this.activityBorderLine.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLineStartColor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLineEndColor)).BeginInit();
		this.activityBorderNew.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxStartColor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxEndColor)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhotoSize)).BeginInit();
		this.activityBorderTop.SuspendLayout();
		this.activityBorderLeft.SuspendLayout();
		this.SuspendLayout();
		// 
		// textFrameName
		// 
		resources.ApplyResources(this.textFrameName, "textFrameName");
		this.textFrameName.Name = "textFrameName";
		// 
		// labelFrameName
		// 
		resources.ApplyResources(this.labelFrameName, "labelFrameName");
		this.labelFrameName.ForeColor = System.Drawing.Color.White;
		this.labelFrameName.Name = "labelFrameName";
		this.labelFrameName.UseMnemonic = false;
		// 
		// buttonOk
		// 
		this.buttonOk.Image = IconResources.ActionOk();
		resources.ApplyResources(this.buttonOk, "buttonOk");
		this.buttonOk.Name = "buttonOk";
		this.buttonOk.UseVisualStyleBackColor = true;
		this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
		// 
		// buttonCancel
		// 
		this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.buttonCancel.Image = IconResources.ActionCancel();
		resources.ApplyResources(this.buttonCancel, "buttonCancel");
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.UseVisualStyleBackColor = true;
		// 
		// toolTip
		// 
		this.toolTip.AutomaticDelay = 300;
		this.toolTip.AutoPopDelay = 10000;
		this.toolTip.InitialDelay = 300;
		this.toolTip.IsBalloon = true;
		this.toolTip.ReshowDelay = 60;
		// 
		// checkBoxValidateAll
		// 
		resources.ApplyResources(this.checkBoxValidateAll, "checkBoxValidateAll");
		this.checkBoxValidateAll.ForeColor = System.Drawing.SystemColors.ControlText;
		this.checkBoxValidateAll.Name = "checkBoxValidateAll";
		this.toolTip.SetToolTip(this.checkBoxValidateAll, resources.GetString("checkBoxValidateAll.ToolTip"));
		this.checkBoxValidateAll.UseVisualStyleBackColor = true;
		this.checkBoxValidateAll.CheckedChanged += new System.EventHandler(this.checkBoxValidateAll_CheckedChanged);
		// 
		// nudNumberPositionBottom
		// 
		this.nudNumberPositionBottom.AllowDecimal = false;
		this.nudNumberPositionBottom.AllowNegative = true;
		this.nudNumberPositionBottom.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberPositionBottom, "nudNumberPositionBottom");
		this.nudNumberPositionBottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberPositionBottom.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberPositionBottom.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudNumberPositionBottom.Name = "nudNumberPositionBottom";
		this.nudNumberPositionBottom.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberPositionBottom, resources.GetString(ResourceKeys.Get(1204514242)));
		this.nudNumberPositionBottom.Validated += new System.EventHandler(this.nudNumberPositionBottom_ValueChanged);
		// 
		// nudNumberPositionRight
		// 
		this.nudNumberPositionRight.AllowDecimal = false;
		this.nudNumberPositionRight.AllowNegative = true;
		this.nudNumberPositionRight.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberPositionRight, "nudNumberPositionRight");
		this.nudNumberPositionRight.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberPositionRight.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberPositionRight.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudNumberPositionRight.Name = "nudNumberPositionRight";
		this.nudNumberPositionRight.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberPositionRight, resources.GetString(ResourceKeys.Get(1204514105)));
		this.nudNumberPositionRight.Validated += new System.EventHandler(this.nudNumberPositionRight_ValueChanged);
		// 
		// nudNumberPositionLeft
		// 
		this.nudNumberPositionLeft.AllowDecimal = false;
		this.nudNumberPositionLeft.AllowNegative = true;
		this.nudNumberPositionLeft.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberPositionLeft, "nudNumberPositionLeft");
		this.nudNumberPositionLeft.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberPositionLeft.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberPositionLeft.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudNumberPositionLeft.Name = "nudNumberPositionLeft";
		this.nudNumberPositionLeft.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberPositionLeft, resources.GetString(ResourceKeys.Get(1204514162)));
		this.nudNumberPositionLeft.Validated += new System.EventHandler(this.nudNumberPositionLeft_ValueChanged);
		// 
		// nudNumberThicknessRight
		// 
		this.nudNumberThicknessRight.AllowDecimal = false;
		this.nudNumberThicknessRight.AllowNegative = false;
		this.nudNumberThicknessRight.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberThicknessRight, "nudNumberThicknessRight");
		this.nudNumberThicknessRight.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberThicknessRight.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberThicknessRight.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberThicknessRight.Name = "nudNumberThicknessRight";
		this.nudNumberThicknessRight.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberThicknessRight, resources.GetString(ResourceKeys.Get(1204514486)));
		this.nudNumberThicknessRight.Validated += new System.EventHandler(this.nudNumberThicknessRight_ValueChanged);
		// 
		// nudNumberThicknessBottom
		// 
		this.nudNumberThicknessBottom.AllowDecimal = false;
		this.nudNumberThicknessBottom.AllowNegative = false;
		this.nudNumberThicknessBottom.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberThicknessBottom, "nudNumberThicknessBottom");
		this.nudNumberThicknessBottom.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberThicknessBottom.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberThicknessBottom.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberThicknessBottom.Name = "nudNumberThicknessBottom";
		this.nudNumberThicknessBottom.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberThicknessBottom, resources.GetString(ResourceKeys.Get(1204514539)));
		this.nudNumberThicknessBottom.Validated += new System.EventHandler(this.nudNumberThicknessBottom_ValueChanged);
		// 
		// nudNumberThicknessLeft
		// 
		this.nudNumberThicknessLeft.AllowDecimal = false;
		this.nudNumberThicknessLeft.AllowNegative = false;
		this.nudNumberThicknessLeft.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberThicknessLeft, "nudNumberThicknessLeft");
		this.nudNumberThicknessLeft.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberThicknessLeft.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberThicknessLeft.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberThicknessLeft.Name = "nudNumberThicknessLeft";
		this.nudNumberThicknessLeft.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberThicknessLeft, resources.GetString(ResourceKeys.Get(1204514345)));
		this.nudNumberThicknessLeft.Validated += new System.EventHandler(this.nudNumberThicknessLeft_ValueChanged);
		// 
		// nudNumberThicknessTop
		// 
		this.nudNumberThicknessTop.AllowDecimal = false;
		this.nudNumberThicknessTop.AllowNegative = false;
		this.nudNumberThicknessTop.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberThicknessTop, "nudNumberThicknessTop");
		this.nudNumberThicknessTop.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberThicknessTop.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberThicknessTop.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberThicknessTop.Name = "nudNumberThicknessTop";
		this.nudNumberThicknessTop.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberThicknessTop, resources.GetString(ResourceKeys.Get(1204514410)));
		this.nudNumberThicknessTop.Validated += new System.EventHandler(this.nudNumberThicknessTop_ValueChanged);
		// 
		// buttonElementFrameStartColor
		// 
		resources.ApplyResources(this.buttonElementFrameStartColor, "buttonElementFrameStartColor");
		this.buttonElementFrameStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonElementFrameStartColor.Image = IconResources.Create3D();
		this.buttonElementFrameStartColor.Name = "buttonElementFrameStartColor";
		this.toolTip.SetToolTip(this.buttonElementFrameStartColor, resources.GetString("buttonElementFrameStartColor.ToolTip"));
		this.buttonElementFrameStartColor.UseVisualStyleBackColor = true;
		this.buttonElementFrameStartColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonElementFrameStartColor_MouseMove);
		this.buttonElementFrameStartColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonElementFrameStartColor_MouseDown);
		this.buttonElementFrameStartColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonElementFrameStartColor_MouseUp);
		// 
		// buttonElementFrameEndColor
		// 
		resources.ApplyResources(this.buttonElementFrameEndColor, "buttonElementFrameEndColor");
		this.buttonElementFrameEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonElementFrameEndColor.Image = IconResources.Create3D();
		this.buttonElementFrameEndColor.Name = "buttonElementFrameEndColor";
		this.toolTip.SetToolTip(this.buttonElementFrameEndColor, resources.GetString("buttonElementFrameEndColor.ToolTip"));
		this.buttonElementFrameEndColor.UseVisualStyleBackColor = true;
		this.buttonElementFrameEndColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonElementFrameEndColor_MouseMove);
		this.buttonElementFrameEndColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonElementFrameEndColor_MouseDown);
		this.buttonElementFrameEndColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonElementFrameEndColor_MouseUp);
		// 
		// buttonElementPhotoBackground
		// 
		resources.ApplyResources(this.buttonElementPhotoBackground, "buttonElementPhotoBackground");
		this.buttonElementPhotoBackground.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonElementPhotoBackground.Image = IconResources.Create3D();
		this.buttonElementPhotoBackground.Name = "buttonElementPhotoBackground";
		this.toolTip.SetToolTip(this.buttonElementPhotoBackground, resources.GetString("buttonElementPhotoBackground.ToolTip"));
		this.buttonElementPhotoBackground.UseVisualStyleBackColor = true;
		this.buttonElementPhotoBackground.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonElementPhotoBackground_MouseMove);
		this.buttonElementPhotoBackground.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonElementPhotoBackground_MouseDown);
		this.buttonElementPhotoBackground.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonElementPhotoBackground_MouseUp);
		// 
		// nudNumberPositionTop
		// 
		this.nudNumberPositionTop.AllowDecimal = false;
		this.nudNumberPositionTop.AllowNegative = true;
		this.nudNumberPositionTop.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberPositionTop, "nudNumberPositionTop");
		this.nudNumberPositionTop.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberPositionTop.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberPositionTop.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudNumberPositionTop.Name = "nudNumberPositionTop";
		this.nudNumberPositionTop.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudNumberPositionTop, resources.GetString(ResourceKeys.Get(1204510873)));
		this.nudNumberPositionTop.Validated += new System.EventHandler(this.nudNumberPositionTop_ValueChanged);
		// 
		// nudLineX2
		// 
		this.nudLineX2.AllowDecimal = false;
		this.nudLineX2.AllowNegative = true;
		this.nudLineX2.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudLineX2, "nudLineX2");
		this.nudLineX2.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudLineX2.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudLineX2.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudLineX2.Name = "nudLineX2";
		this.nudLineX2.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudLineX2, resources.GetString(ResourceKeys.Get(1204510885)));
		this.nudLineX2.Validated += new System.EventHandler(this.nudLineX2_ValueChanged);
		// 
		// nudLineY2
		// 
		this.nudLineY2.AllowDecimal = false;
		this.nudLineY2.AllowNegative = true;
		this.nudLineY2.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudLineY2, "nudLineY2");
		this.nudLineY2.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudLineY2.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudLineY2.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudLineY2.Name = "nudLineY2";
		this.nudLineY2.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudLineY2, resources.GetString(ResourceKeys.Get(1204510953)));
		this.nudLineY2.Validated += new System.EventHandler(this.nudLineY2_ValueChanged);
		// 
		// nudLineY1
		// 
		this.nudLineY1.AllowDecimal = false;
		this.nudLineY1.AllowNegative = true;
		this.nudLineY1.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudLineY1, "nudLineY1");
		this.nudLineY1.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudLineY1.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudLineY1.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudLineY1.Name = "nudLineY1";
		this.nudLineY1.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudLineY1, resources.GetString(ResourceKeys.Get(1204510771)));
		this.nudLineY1.Validated += new System.EventHandler(this.nudLineY1_ValueChanged);
		// 
		// nudLineThickness
		// 
		this.nudLineThickness.AllowDecimal = false;
		this.nudLineThickness.AllowNegative = false;
		this.nudLineThickness.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudLineThickness, "nudLineThickness");
		this.nudLineThickness.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudLineThickness.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudLineThickness.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudLineThickness.Name = "nudLineThickness";
		this.nudLineThickness.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudLineThickness, resources.GetString(ResourceKeys.Get(1204510788)));
		this.nudLineThickness.Validated += new System.EventHandler(this.nudLineThickness_ValueChanged);
		// 
		// buttonLineStartColor
		// 
		resources.ApplyResources(this.buttonLineStartColor, "buttonLineStartColor");
		this.buttonLineStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonLineStartColor.Image = IconResources.Create3D();
		this.buttonLineStartColor.Name = "buttonLineStartColor";
		this.toolTip.SetToolTip(this.buttonLineStartColor, resources.GetString("buttonLineStartColor.ToolTip"));
		this.buttonLineStartColor.UseVisualStyleBackColor = true;
		this.buttonLineStartColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonLineStartColor_MouseMove);
		this.buttonLineStartColor.Click += new System.EventHandler(this.buttonLineStartColor_Click);
		this.buttonLineStartColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLineStartColor_MouseDown);
		this.buttonLineStartColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonLineStartColor_MouseUp);
		// 
		// nudLineX1
		// 
		this.nudLineX1.AllowDecimal = false;
		this.nudLineX1.AllowNegative = true;
		this.nudLineX1.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudLineX1, "nudLineX1");
		this.nudLineX1.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudLineX1.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudLineX1.MinimumValue = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
		this.nudLineX1.Name = "nudLineX1";
		this.nudLineX1.MaxDecimalPlaces = 2u;
		this.toolTip.SetToolTip(this.nudLineX1, resources.GetString(ResourceKeys.Get(1204511175)));
		this.nudLineX1.Validated += new System.EventHandler(this.nudLineX1_ValueChanged);
		// 
		// buttonLineEndColor
		// 
		resources.ApplyResources(this.buttonLineEndColor, ResourceKeys.Get(1204511207));
		this.buttonLineEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonLineEndColor.Image = IconResources.Create3D();
		this.buttonLineEndColor.Name = ResourceKeys.Get(1204511207);
		this.toolTip.SetToolTip(this.buttonLineEndColor, resources.GetString(ResourceKeys.Get(1204510978)));
		this.buttonLineEndColor.UseVisualStyleBackColor = true;
		this.buttonLineEndColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonLineEndColor_MouseMove);
		this.buttonLineEndColor.Click += new System.EventHandler(this.buttonLineEndColor_Click);
		this.buttonLineEndColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLineEndColor_MouseDown);
		this.buttonLineEndColor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonLineEndColor_MouseUp);
		// 
		// butPreview
		// 
		resources.ApplyResources(this.butPreview, "butPreview");
		this.butPreview.Name = "butPreview";
		this.butPreview.UseVisualStyleBackColor = true;
		this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
		// 
		// activityBorderLine
		// 
		this.activityBorderLine.FillColor = System.Drawing.Color.White;
		this.activityBorderLine.BorderColor = System.Drawing.Color.Silver;
		this.activityBorderLine.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderLine.ShadowColor = System.Drawing.Color.Gray;
		this.activityBorderLine.ShadowSize = 1f;
		this.activityBorderLine.Controls.Add(this.labelLineStartRef);
		this.activityBorderLine.Controls.Add(this.labelLineEndRef);
		this.activityBorderLine.Controls.Add(this.labelLineStartPoint);
		this.activityBorderLine.Controls.Add(this.labelLineEndPoint);
		this.activityBorderLine.Controls.Add(this.comboBoxRefLineX2);
		this.activityBorderLine.Controls.Add(this.comboBoxRefLineY2);
		this.activityBorderLine.Controls.Add(this.comboBoxRefLineY1);
		this.activityBorderLine.Controls.Add(this.comboBoxRefLineX1);
		this.activityBorderLine.Controls.Add(this.nudLineX2);
		this.activityBorderLine.Controls.Add(this.nudLineY2);
		this.activityBorderLine.Controls.Add(this.nudLineY1);
		this.activityBorderLine.Controls.Add(this.labelLineX);
		this.activityBorderLine.Controls.Add(this.labelLineY);
		this.activityBorderLine.Controls.Add(this.nudLineThickness);
		this.activityBorderLine.Controls.Add(this.labelLineThickness);
		this.activityBorderLine.Controls.Add(this.comboBoxLineFill);
		this.activityBorderLine.Controls.Add(this.labelLineFill);
		this.activityBorderLine.Controls.Add(this.labelLineAlphaEndColor);
		this.activityBorderLine.Controls.Add(this.nudNumberAlphaLineEnd);
		this.activityBorderLine.Controls.Add(this.pictureBoxLineStartColor);
		this.activityBorderLine.Controls.Add(this.Create3DLineStartColor);
		this.activityBorderLine.Controls.Add(this.buttonLineStartColor);
		this.activityBorderLine.Controls.Add(this.nudLineX1);
		this.activityBorderLine.Controls.Add(this.labelLineStartColor);
		this.activityBorderLine.Controls.Add(this.labelLineAlphaStartColor);
		this.activityBorderLine.Controls.Add(this.nudNumberAlphaLineStart);
		this.activityBorderLine.Controls.Add(this.labelLineEndColor);
		this.activityBorderLine.Controls.Add(this.buttonLineEndColor);
		this.activityBorderLine.Controls.Add(this.pictureBoxLineEndColor);
		this.activityBorderLine.Controls.Add(this.Create3DLineEndColor);
		resources.ApplyResources(this.activityBorderLine, "activityBorderLine");
		this.activityBorderLine.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
		this.activityBorderLine.OuterColor = System.Drawing.Color.Black;
		this.activityBorderLine.HighlightColor = System.Drawing.Color.OrangeRed;
		this.activityBorderLine.HighlightEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderLine.GlowColor = System.Drawing.Color.Gray;
		this.activityBorderLine.PatternImage = IconResources.Pattern();
		this.activityBorderLine.HighlightStrict = false;
		this.activityBorderLine.Locked = true;
		this.activityBorderLine.PatternAlpha = 200;
		this.activityBorderLine.CornerRadius = 40;
		this.activityBorderLine.Name = "activityBorderLine";
		this.activityBorderLine.ShowShine = false;
		this.activityBorderLine.ShadowDepth = 10;
		this.activityBorderLine.ShrinkColor = System.Drawing.Color.Black;
		this.activityBorderLine.ShrinkOnDisable = true;
		this.activityBorderLine.Shrink = 5;
		// 
		// labelLineStartRef
		// 
		resources.ApplyResources(this.labelLineStartRef, ResourceKeys.Get(1204511102));
		this.labelLineStartRef.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineStartRef.Name = ResourceKeys.Get(1204511102);
		// 
		// labelLineEndRef
		// 
		resources.ApplyResources(this.labelLineEndRef, ResourceKeys.Get(1204511080));
		this.labelLineEndRef.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineEndRef.Name = ResourceKeys.Get(1204511080);
		// 
		// labelLineStartPoint
		// 
		resources.ApplyResources(this.labelLineStartPoint, ResourceKeys.Get(1204511386));
		this.labelLineStartPoint.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineStartPoint.Name = ResourceKeys.Get(1204511386);
		// 
		// labelLineEndPoint
		// 
		resources.ApplyResources(this.labelLineEndPoint, ResourceKeys.Get(1204511380));
		this.labelLineEndPoint.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineEndPoint.Name = ResourceKeys.Get(1204511380);
		// 
		// comboBoxRefLineX2
		// 
		this.comboBoxRefLineX2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.comboBoxRefLineX2, "comboBoxRefLineX2");
		this.comboBoxRefLineX2.FormattingEnabled = true;
		this.comboBoxRefLineX2.Items.AddRange(new object[] {
            resources.GetString("comboBoxRefLineX2.Items"),
            resources.GetString("comboBoxRefLineX2.Items1")});
		this.comboBoxRefLineX2.Name = "comboBoxRefLineX2";
		this.comboBoxRefLineX2.SelectedIndexChanged += new System.EventHandler(this.comboBoxRefLineX2_SelectedIndexChanged);
		// 
		// comboBoxRefLineY2
		// 
		this.comboBoxRefLineY2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.comboBoxRefLineY2, "comboBoxRefLineY2");
		this.comboBoxRefLineY2.FormattingEnabled = true;
		this.comboBoxRefLineY2.Items.AddRange(new object[] {
            resources.GetString("comboBoxRefLineY2.Items"),
            resources.GetString("comboBoxRefLineY2.Items1")});
		this.comboBoxRefLineY2.Name = "comboBoxRefLineY2";
		this.comboBoxRefLineY2.SelectedIndexChanged += new System.EventHandler(this.comboBoxRefLineY2_SelectedIndexChanged);
		// 
		// comboBoxRefLineY1
		// 
		this.comboBoxRefLineY1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.comboBoxRefLineY1, "comboBoxRefLineY1");
		this.comboBoxRefLineY1.FormattingEnabled = true;
		this.comboBoxRefLineY1.Items.AddRange(new object[] {
            resources.GetString("comboBoxRefLineY1.Items"),
            resources.GetString("comboBoxRefLineY1.Items1")});
		this.comboBoxRefLineY1.Name = "comboBoxRefLineY1";
		this.comboBoxRefLineY1.SelectedIndexChanged += new System.EventHandler(this.comboBoxRefLineY1_SelectedIndexChanged);
		// 
		// comboBoxRefLineX1
		// 
		this.comboBoxRefLineX1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.comboBoxRefLineX1, "comboBoxRefLineX1");
		this.comboBoxRefLineX1.FormattingEnabled = true;
		this.comboBoxRefLineX1.Items.AddRange(new object[] {
            resources.GetString("comboBoxRefLineX1.Items"),
            resources.GetString("comboBoxRefLineX1.Items1")});
		this.comboBoxRefLineX1.Name = "comboBoxRefLineX1";
		this.comboBoxRefLineX1.SelectedIndexChanged += new System.EventHandler(this.comboBoxRefLineX1_SelectedIndexChanged);
		// 
		// labelLineX
		// 
		resources.ApplyResources(this.labelLineX, ResourceKeys.Get(1204514920));
		this.labelLineX.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineX.Name = ResourceKeys.Get(1204514920);
		// 
		// labelLineY
		// 
		resources.ApplyResources(this.labelLineY, ResourceKeys.Get(1204518834));
		this.labelLineY.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineY.Name = ResourceKeys.Get(1204518834);
		// 
		// labelLineThickness
		// 
		resources.ApplyResources(this.labelLineThickness, ResourceKeys.Get(1204518628));
		this.labelLineThickness.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineThickness.Name = ResourceKeys.Get(1204518628);
		// 
		// comboBoxLineFill
		// 
		this.comboBoxLineFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.comboBoxLineFill, "comboBoxLineFill");
		this.comboBoxLineFill.ForeColor = System.Drawing.SystemColors.ControlText;
		this.comboBoxLineFill.FormattingEnabled = true;
		this.comboBoxLineFill.Items.AddRange(new object[] {
            resources.GetString("comboBoxLineFill.Items"),
            resources.GetString("comboBoxLineFill.Items1")});
		this.comboBoxLineFill.Name = "comboBoxLineFill";
		this.comboBoxLineFill.SelectedIndexChanged += new System.EventHandler(this.comboBoxLineFill_SelectedIndexChanged);
		// 
		// labelLineFill
		// 
		resources.ApplyResources(this.labelLineFill, ResourceKeys.Get(1204517950));
		this.labelLineFill.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineFill.Name = ResourceKeys.Get(1204517950);
		// 
		// labelLineAlphaEndColor
		// 
		resources.ApplyResources(this.labelLineAlphaEndColor, ResourceKeys.Get(1204511576));
		this.labelLineAlphaEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineAlphaEndColor.Name = ResourceKeys.Get(1204511576);
		// 
		// nudNumberAlphaLineEnd
		// 
		this.nudNumberAlphaLineEnd.AllowDecimal = false;
		this.nudNumberAlphaLineEnd.AllowNegative = false;
		this.nudNumberAlphaLineEnd.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberAlphaLineEnd, "nudNumberAlphaLineEnd");
		this.nudNumberAlphaLineEnd.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberAlphaLineEnd.MaximumValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
		this.nudNumberAlphaLineEnd.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberAlphaLineEnd.Name = "nudNumberAlphaLineEnd";
		this.nudNumberAlphaLineEnd.MaxDecimalPlaces = 2u;
		this.nudNumberAlphaLineEnd.Validated += new System.EventHandler(this.nudNumberAlphaLineEnd_ValueChanged);
		// 
		// pictureBoxLineStartColor
		// 
		this.pictureBoxLineStartColor.BackColor = System.Drawing.SystemColors.Control;
		this.pictureBoxLineStartColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		resources.ApplyResources(this.pictureBoxLineStartColor, "pictureBoxLineStartColor");
		this.pictureBoxLineStartColor.Name = "pictureBoxLineStartColor";
		this.pictureBoxLineStartColor.TabStop = false;
		// 
		// Create3DLineStartColor
		// 
		resources.ApplyResources(this.Create3DLineStartColor, ResourceKeys.Get(1204511889));
		this.Create3DLineStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.Create3DLineStartColor.Name = ResourceKeys.Get(1204511889);
		this.Create3DLineStartColor.UseVisualStyleBackColor = true;
		this.Create3DLineStartColor.Click += new System.EventHandler(this.Create3DLineStartColor_Click);
		// 
		// labelLineStartColor
		// 
		resources.ApplyResources(this.labelLineStartColor, ResourceKeys.Get(1204511920));
		this.labelLineStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineStartColor.Name = ResourceKeys.Get(1204511920);
		// 
		// labelLineAlphaStartColor
		// 
		resources.ApplyResources(this.labelLineAlphaStartColor, ResourceKeys.Get(1204511906));
		this.labelLineAlphaStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineAlphaStartColor.Name = ResourceKeys.Get(1204511906);
		// 
		// nudNumberAlphaLineStart
		// 
		this.nudNumberAlphaLineStart.AllowDecimal = false;
		this.nudNumberAlphaLineStart.AllowNegative = false;
		this.nudNumberAlphaLineStart.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberAlphaLineStart, "nudNumberAlphaLineStart");
		this.nudNumberAlphaLineStart.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberAlphaLineStart.MaximumValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
		this.nudNumberAlphaLineStart.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberAlphaLineStart.Name = "nudNumberAlphaLineStart";
		this.nudNumberAlphaLineStart.MaxDecimalPlaces = 2u;
		this.nudNumberAlphaLineStart.Validated += new System.EventHandler(this.nudNumberAlphaLineStart_ValueChanged);
		// 
		// labelLineEndColor
		// 
		resources.ApplyResources(this.labelLineEndColor, ResourceKeys.Get(1204511992));
		this.labelLineEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelLineEndColor.Name = ResourceKeys.Get(1204511992);
		// 
		// pictureBoxLineEndColor
		// 
		this.pictureBoxLineEndColor.BackColor = System.Drawing.SystemColors.Control;
		this.pictureBoxLineEndColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		resources.ApplyResources(this.pictureBoxLineEndColor, "pictureBoxLineEndColor");
		this.pictureBoxLineEndColor.Name = "pictureBoxLineEndColor";
		this.pictureBoxLineEndColor.TabStop = false;
		// 
		// Create3DLineEndColor
		// 
		resources.ApplyResources(this.Create3DLineEndColor, ResourceKeys.Get(1204511765));
		this.Create3DLineEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.Create3DLineEndColor.Name = ResourceKeys.Get(1204511765);
		this.Create3DLineEndColor.UseVisualStyleBackColor = true;
		this.Create3DLineEndColor.Click += new System.EventHandler(this.Create3DLineEndColor_Click);
		// 
		// activityBorderNew
		// 
		this.activityBorderNew.FillColor = System.Drawing.Color.White;
		this.activityBorderNew.BorderColor = System.Drawing.Color.Silver;
		this.activityBorderNew.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderNew.ShadowColor = System.Drawing.Color.Gray;
		this.activityBorderNew.ShadowSize = 1f;
		this.activityBorderNew.Controls.Add(this.checkBoxValidateAll);
		this.activityBorderNew.Controls.Add(this.nudNumberPositionBottom);
		this.activityBorderNew.Controls.Add(this.nudNumberPositionRight);
		this.activityBorderNew.Controls.Add(this.nudNumberPositionLeft);
		this.activityBorderNew.Controls.Add(this.nudNumberThicknessRight);
		this.activityBorderNew.Controls.Add(this.nudNumberThicknessBottom);
		this.activityBorderNew.Controls.Add(this.nudNumberThicknessLeft);
		this.activityBorderNew.Controls.Add(this.checkBoxShadow);
		this.activityBorderNew.Controls.Add(this.labelFramePosition);
		this.activityBorderNew.Controls.Add(this.labelFrameThickness);
		this.activityBorderNew.Controls.Add(this.nudNumberThicknessTop);
		this.activityBorderNew.Controls.Add(this.labelFrameCornerRadius);
		this.activityBorderNew.Controls.Add(this.labelAlphaEndColor);
		this.activityBorderNew.Controls.Add(this.nudNumberAlphaStop);
		this.activityBorderNew.Controls.Add(this.pictureBoxStartColor);
		this.activityBorderNew.Controls.Add(this.comboBoxFill);
		this.activityBorderNew.Controls.Add(this.Create3DStartColor);
		this.activityBorderNew.Controls.Add(this.labelFrameFill);
		this.activityBorderNew.Controls.Add(this.buttonElementFrameStartColor);
		this.activityBorderNew.Controls.Add(this.nudNumberPositionTop);
		this.activityBorderNew.Controls.Add(this.labelFrameStartColor);
		this.activityBorderNew.Controls.Add(this.labelFrameEndColor);
		this.activityBorderNew.Controls.Add(this.nudNumberFrameRadius);
		this.activityBorderNew.Controls.Add(this.nudNumberAlphaStart);
		this.activityBorderNew.Controls.Add(this.labelAlphaStartColor);
		this.activityBorderNew.Controls.Add(this.buttonElementFrameEndColor);
		this.activityBorderNew.Controls.Add(this.pictureBoxEndColor);
		this.activityBorderNew.Controls.Add(this.Create3DEndColor);
		resources.ApplyResources(this.activityBorderNew, "activityBorderNew");
		this.activityBorderNew.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
		this.activityBorderNew.OuterColor = System.Drawing.Color.Black;
		this.activityBorderNew.HighlightColor = System.Drawing.Color.OrangeRed;
		this.activityBorderNew.HighlightEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderNew.GlowColor = System.Drawing.Color.Gray;
		this.activityBorderNew.PatternImage = IconResources.Pattern();
		this.activityBorderNew.HighlightStrict = false;
		this.activityBorderNew.Locked = true;
		this.activityBorderNew.PatternAlpha = 200;
		this.activityBorderNew.CornerRadius = 40;
		this.activityBorderNew.Name = "activityBorderNew";
		this.activityBorderNew.ShowShine = false;
		this.activityBorderNew.ShadowDepth = 10;
		this.activityBorderNew.ShrinkColor = System.Drawing.Color.Black;
		this.activityBorderNew.ShrinkOnDisable = true;
		this.activityBorderNew.Shrink = 5;
		this.activityBorderNew.Load += new System.EventHandler(this.activityBorderNew_Load);
		// 
		// checkBoxShadow
		// 
		resources.ApplyResources(this.checkBoxShadow, "checkBoxShadow");
		this.checkBoxShadow.ForeColor = System.Drawing.SystemColors.ControlText;
		this.checkBoxShadow.Name = "checkBoxShadow";
		this.checkBoxShadow.UseVisualStyleBackColor = true;
		this.checkBoxShadow.CheckedChanged += new System.EventHandler(this.checkBoxShadow_CheckedChanged);
		// 
		// labelFramePosition
		// 
		resources.ApplyResources(this.labelFramePosition, ResourceKeys.Get(1204515188));
		this.labelFramePosition.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelFramePosition.Name = ResourceKeys.Get(1204515188);
		// 
		// labelFrameThickness
		// 
		resources.ApplyResources(this.labelFrameThickness, ResourceKeys.Get(1204518598));
		this.labelFrameThickness.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelFrameThickness.Name = ResourceKeys.Get(1204518598);
		// 
		// labelFrameCornerRadius
		// 
		resources.ApplyResources(this.labelFrameCornerRadius, ResourceKeys.Get(1204515933));
		this.labelFrameCornerRadius.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelFrameCornerRadius.Name = ResourceKeys.Get(1204515933);
		// 
		// labelAlphaEndColor
		// 
		resources.ApplyResources(this.labelAlphaEndColor, ResourceKeys.Get(1204515284));
		this.labelAlphaEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelAlphaEndColor.Name = ResourceKeys.Get(1204515284);
		// 
		// nudNumberAlphaStop
		// 
		this.nudNumberAlphaStop.AllowDecimal = false;
		this.nudNumberAlphaStop.AllowNegative = false;
		this.nudNumberAlphaStop.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberAlphaStop, "nudNumberAlphaStop");
		this.nudNumberAlphaStop.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberAlphaStop.MaximumValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
		this.nudNumberAlphaStop.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberAlphaStop.Name = "nudNumberAlphaStop";
		this.nudNumberAlphaStop.MaxDecimalPlaces = 2u;
		this.nudNumberAlphaStop.Validated += new System.EventHandler(this.nudNumberAlphaStop_ValueChanged);
		// 
		// pictureBoxStartColor
		// 
		this.pictureBoxStartColor.BackColor = System.Drawing.SystemColors.Control;
		this.pictureBoxStartColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		resources.ApplyResources(this.pictureBoxStartColor, "pictureBoxStartColor");
		this.pictureBoxStartColor.Name = "pictureBoxStartColor";
		this.pictureBoxStartColor.TabStop = false;
		// 
		// comboBoxFill
		// 
		this.comboBoxFill.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.comboBoxFill, "comboBoxFill");
		this.comboBoxFill.ForeColor = System.Drawing.SystemColors.ControlText;
		this.comboBoxFill.FormattingEnabled = true;
		this.comboBoxFill.Items.AddRange(new object[] {
            resources.GetString("comboBoxFill.Items"),
            resources.GetString("comboBoxFill.Items1"),
            resources.GetString("comboBoxFill.Items2"),
            resources.GetString("comboBoxFill.Items3"),
            resources.GetString("comboBoxFill.Items4"),
            resources.GetString("comboBoxFill.Items5")});
		this.comboBoxFill.Name = "comboBoxFill";
		this.comboBoxFill.SelectedIndexChanged += new System.EventHandler(this.comboBoxFill_SelectedIndexChanged);
		// 
		// Create3DStartColor
		// 
		resources.ApplyResources(this.Create3DStartColor, "Create3DStartColor");
		this.Create3DStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.Create3DStartColor.Name = "Create3DStartColor";
		this.Create3DStartColor.UseVisualStyleBackColor = true;
		this.Create3DStartColor.Click += new System.EventHandler(this.Create3DStartColor_Click);
		// 
		// labelFrameFill
		// 
		resources.ApplyResources(this.labelFrameFill, ResourceKeys.Get(1204512452));
		this.labelFrameFill.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelFrameFill.Name = ResourceKeys.Get(1204512452);
		// 
		// labelFrameStartColor
		// 
		resources.ApplyResources(this.labelFrameStartColor, ResourceKeys.Get(1204516087));
		this.labelFrameStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelFrameStartColor.Name = ResourceKeys.Get(1204516087);
		// 
		// labelFrameEndColor
		// 
		resources.ApplyResources(this.labelFrameEndColor, ResourceKeys.Get(1204512502));
		this.labelFrameEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelFrameEndColor.Name = ResourceKeys.Get(1204512502);
		// 
		// nudNumberFrameRadius
		// 
		this.nudNumberFrameRadius.AllowDecimal = false;
		this.nudNumberFrameRadius.AllowNegative = false;
		this.nudNumberFrameRadius.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberFrameRadius, ResourceKeys.Get(1204512480));
		this.nudNumberFrameRadius.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberFrameRadius.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberFrameRadius.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberFrameRadius.Name = ResourceKeys.Get(1204512480);
		this.nudNumberFrameRadius.MaxDecimalPlaces = 2u;
		// 
		// nudNumberAlphaStart
		// 
		this.nudNumberAlphaStart.AllowDecimal = false;
		this.nudNumberAlphaStart.AllowNegative = false;
		this.nudNumberAlphaStart.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberAlphaStart, "nudNumberAlphaStart");
		this.nudNumberAlphaStart.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberAlphaStart.MaximumValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
		this.nudNumberAlphaStart.MinimumValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
		this.nudNumberAlphaStart.Name = "nudNumberAlphaStart";
		this.nudNumberAlphaStart.MaxDecimalPlaces = 2u;
		this.nudNumberAlphaStart.Validated += new System.EventHandler(this.nudNumberAlphaStart_ValueChanged);
		// 
		// labelAlphaStartColor
		// 
		resources.ApplyResources(this.labelAlphaStartColor, ResourceKeys.Get(1204514832));
		this.labelAlphaStartColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelAlphaStartColor.Name = ResourceKeys.Get(1204514832);
		// 
		// pictureBoxEndColor
		// 
		this.pictureBoxEndColor.BackColor = System.Drawing.SystemColors.Control;
		this.pictureBoxEndColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		resources.ApplyResources(this.pictureBoxEndColor, "pictureBoxEndColor");
		this.pictureBoxEndColor.Name = "pictureBoxEndColor";
		this.pictureBoxEndColor.TabStop = false;
		// 
		// Create3DEndColor
		// 
		resources.ApplyResources(this.Create3DEndColor, "Create3DEndColor");
		this.Create3DEndColor.ForeColor = System.Drawing.SystemColors.ControlText;
		this.Create3DEndColor.Name = "Create3DEndColor";
		this.Create3DEndColor.UseVisualStyleBackColor = true;
		this.Create3DEndColor.Click += new System.EventHandler(this.Create3DEndColor_Click);
		// 
		// previewControl
		// 
		this.previewControl.FrameData = null;
		this.previewControl.ReaderMode = FrameMode.MetadataReader.None;
		this.previewControl.InfoData = null;
		resources.ApplyResources(this.previewControl, ResourceKeys.Get(1204517570));
		this.previewControl.Name = ResourceKeys.Get(1204517570);
		// 
		// Create3DBackground
		// 
		resources.ApplyResources(this.Create3DBackground, "Create3DBackground");
		this.Create3DBackground.ForeColor = System.Drawing.SystemColors.ControlText;
		this.Create3DBackground.Name = "Create3DBackground";
		this.Create3DBackground.UseVisualStyleBackColor = true;
		this.Create3DBackground.Click += new System.EventHandler(this.Create3DBackground_Click);
		// 
		// pictureBoxPhotoSize
		// 
		this.pictureBoxPhotoSize.BackColor = System.Drawing.SystemColors.Control;
		this.pictureBoxPhotoSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		resources.ApplyResources(this.pictureBoxPhotoSize, "pictureBoxPhotoSize");
		this.pictureBoxPhotoSize.Name = "pictureBoxPhotoSize";
		this.pictureBoxPhotoSize.TabStop = false;
		// 
		// labelPhotoCornerRadius
		// 
		resources.ApplyResources(this.labelPhotoCornerRadius, ResourceKeys.Get(1204512685));
		this.labelPhotoCornerRadius.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelPhotoCornerRadius.Name = ResourceKeys.Get(1204512685);
		// 
		// nudNumberRadiusTL
		// 
		this.nudNumberRadiusTL.AllowDecimal = false;
		this.nudNumberRadiusTL.AllowNegative = false;
		this.nudNumberRadiusTL.AllowGroupSeparator = false;
		resources.ApplyResources(this.nudNumberRadiusTL, "nudNumberRadiusTL");
		this.nudNumberRadiusTL.ForeColor = System.Drawing.SystemColors.ControlText;
		this.nudNumberRadiusTL.MaximumValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
		this.nudNumberRadiusTL.MinimumValue = new decimal(new int[] {
            -1,
            -1,
            -1,
            -2147483648});
		this.nudNumberRadiusTL.Name = "nudNumberRadiusTL";
		this.nudNumberRadiusTL.MaxDecimalPlaces = 2u;
		this.nudNumberRadiusTL.Validated += new System.EventHandler(this.nudNumberRadiusTL_ValueChanged);
		// 
		// labelPhotoBackground
		// 
		resources.ApplyResources(this.labelPhotoBackground, ResourceKeys.Get(1204512710));
		this.labelPhotoBackground.ForeColor = System.Drawing.SystemColors.ControlText;
		this.labelPhotoBackground.Name = ResourceKeys.Get(1204512710);
		// 
		// buttonMoveDown
		// 
		resources.ApplyResources(this.buttonMoveDown, "buttonMoveDown");
		this.buttonMoveDown.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonMoveDown.Image = IconResources.ArrowDown();
		this.buttonMoveDown.Name = "buttonMoveDown";
		this.buttonMoveDown.UseVisualStyleBackColor = true;
		this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
		// 
		// buttonMoveUp
		// 
		resources.ApplyResources(this.buttonMoveUp, "buttonMoveUp");
		this.buttonMoveUp.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonMoveUp.Image = IconResources.ArrowUp();
		this.buttonMoveUp.Name = "buttonMoveUp";
		this.buttonMoveUp.UseVisualStyleBackColor = true;
		this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
		// 
		// buttonRemove
		// 
		resources.ApplyResources(this.buttonRemove, ResourceKeys.Get(1204512526));
		this.buttonRemove.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonRemove.Image = IconResources.Remove();
		this.buttonRemove.Name = ResourceKeys.Get(1204512526);
		this.buttonRemove.UseVisualStyleBackColor = true;
		this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
		// 
		// buttonAddNew
		// 
		resources.ApplyResources(this.buttonAddNew, "buttonAddNew");
		this.buttonAddNew.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonAddNew.Image = IconResources.Plus();
		this.buttonAddNew.Name = "buttonAddNew";
		this.buttonAddNew.UseVisualStyleBackColor = true;
		this.buttonAddNew.Click += new System.EventHandler(this.buttonAddNew_Click);
		// 
		// activityBorderTop
		// 
		this.activityBorderTop.FillColor = System.Drawing.Color.White;
		this.activityBorderTop.BorderColor = System.Drawing.Color.Silver;
		this.activityBorderTop.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderTop.ShadowColor = System.Drawing.Color.Gray;
		this.activityBorderTop.ShadowSize = 1f;
		this.activityBorderTop.Controls.Add(this.nudNumberRadiusTL);
		this.activityBorderTop.Controls.Add(this.labelPhotoCornerRadius);
		this.activityBorderTop.Controls.Add(this.buttonElementPhotoBackground);
		this.activityBorderTop.Controls.Add(this.pictureBoxPhotoSize);
		this.activityBorderTop.Controls.Add(this.labelPhotoBackground);
		this.activityBorderTop.Controls.Add(this.Create3DBackground);
		resources.ApplyResources(this.activityBorderTop, "activityBorderTop");
		this.activityBorderTop.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
		this.activityBorderTop.OuterColor = System.Drawing.Color.Black;
		this.activityBorderTop.HighlightColor = System.Drawing.Color.OrangeRed;
		this.activityBorderTop.HighlightEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderTop.GlowColor = System.Drawing.Color.Gray;
		this.activityBorderTop.PatternImage = IconResources.Pattern();
		this.activityBorderTop.HighlightStrict = false;
		this.activityBorderTop.Locked = true;
		this.activityBorderTop.PatternAlpha = 200;
		this.activityBorderTop.CornerRadius = 40;
		this.activityBorderTop.Name = "activityBorderTop";
		this.activityBorderTop.ShowShine = false;
		this.activityBorderTop.ShadowDepth = 10;
		this.activityBorderTop.ShrinkColor = System.Drawing.Color.Black;
		this.activityBorderTop.ShrinkOnDisable = true;
		this.activityBorderTop.Shrink = 5;
		// 
		// activityBorderLeft
		// 
		this.activityBorderLeft.FillColor = System.Drawing.Color.White;
		this.activityBorderLeft.BorderColor = System.Drawing.Color.Silver;
		this.activityBorderLeft.BorderEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderLeft.ShadowColor = System.Drawing.Color.Gray;
		this.activityBorderLeft.ShadowSize = 1f;
		this.activityBorderLeft.Controls.Add(this.gridGridItems);
		this.activityBorderLeft.Controls.Add(this.buttonMoveDown);
		this.activityBorderLeft.Controls.Add(this.buttonMoveUp);
		this.activityBorderLeft.Controls.Add(this.buttonAddLine);
		this.activityBorderLeft.Controls.Add(this.buttonAddNew);
		this.activityBorderLeft.Controls.Add(this.buttonRemove);
		resources.ApplyResources(this.activityBorderLeft, "activityBorderLeft");
		this.activityBorderLeft.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
		this.activityBorderLeft.OuterColor = System.Drawing.Color.Black;
		this.activityBorderLeft.HighlightColor = System.Drawing.Color.OrangeRed;
		this.activityBorderLeft.HighlightEdge = ColorSwatch.PanelEdge.Single;
		this.activityBorderLeft.GlowColor = System.Drawing.Color.Gray;
		this.activityBorderLeft.PatternImage = IconResources.Pattern();
		this.activityBorderLeft.HighlightStrict = false;
		this.activityBorderLeft.Locked = true;
		this.activityBorderLeft.PatternAlpha = 200;
		this.activityBorderLeft.CornerRadius = 40;
		this.activityBorderLeft.Name = "activityBorderLeft";
		this.activityBorderLeft.ShowShine = false;
		this.activityBorderLeft.ShadowDepth = 10;
		this.activityBorderLeft.ShrinkColor = System.Drawing.Color.Black;
		this.activityBorderLeft.ShrinkOnDisable = true;
		this.activityBorderLeft.Shrink = 5;
		// 
		// gridGridItems
		// 
		this.gridGridItems.ColumnsCount = 3;
		this.gridGridItems.EnableSort = false;
		this.gridGridItems.FixedRows = 1;
		resources.ApplyResources(this.gridGridItems, "gridGridItems");
		this.gridGridItems.Name = "gridGridItems";
		this.gridGridItems.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
		this.gridGridItems.SelectionMode = SourceGrid.GridSelectionMode.Row;
		this.gridGridItems.TabStop = true;
		this.gridGridItems.ToolTipText = "";
		this.gridGridItems.RegionChanged += new System.EventHandler(this.gridGridItems_RegionChanged);
		// 
		// buttonAddLine
		// 
		resources.ApplyResources(this.buttonAddLine, ResourceKeys.Get(1204508818));
		this.buttonAddLine.ForeColor = System.Drawing.SystemColors.ControlText;
		this.buttonAddLine.Name = ResourceKeys.Get(1204508818);
		this.buttonAddLine.UseVisualStyleBackColor = true;
		this.buttonAddLine.Click += new System.EventHandler(this.buttonAddLine_Click);
		// 
		// FormCreateEditor
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.DimGray;
		this.Controls.Add(this.butPreview);
		this.Controls.Add(this.previewControl);
		this.Controls.Add(this.activityBorderLeft);
		this.Controls.Add(this.activityBorderTop);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.buttonOk);
		this.Controls.Add(this.labelFrameName);
		this.Controls.Add(this.textFrameName);
		this.Controls.Add(this.activityBorderNew);
		this.Controls.Add(this.activityBorderLine);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormCreateEditor";
		this.ShowInTaskbar = false;
		this.Load += new System.EventHandler(this.FormCreateEditor_Load);
		this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormCreateEditor_MouseClick);
		this.activityBorderLine.ResumeLayout(false);
		this.activityBorderLine.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLineStartColor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxLineEndColor)).EndInit();
		this.activityBorderNew.ResumeLayout(false);
		this.activityBorderNew.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxStartColor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxEndColor)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxPhotoSize)).EndInit();
		this.activityBorderTop.ResumeLayout(false);
		this.activityBorderTop.PerformLayout();
		this.activityBorderLeft.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	/// <summary>
	/// Grid_Update hooks this to the name editor's Validating event. It cancels nothing, so every
	/// typed name is accepted.
	/// </summary>
	private void ItemNameEditor_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{

	}

	/// <summary>
	/// Row 0 is the header, so only a selected row at index 1 or more loads an item. Row r shows
	/// item r - 1; with row 3 selected, m_NumItem becomes 2.
	/// </summary>
	private void FormCreateEditor_SelectionChanged(object sender, SourceGrid.RangeRegionChangedEventArgs e)
	{
		int[] rowList = this.gridGridItems.Selection.GetSelectionRegion().GetRowsIndex();

		if (rowList.Length >= 1)
			if (rowList[0] >= 1)
			{
				m_NumItem = rowList[0] - 1;
				// The loaders reset m_NumItem to -1 while they fill the controls and set it back
				// to this index at the end.
				Parameters_Update(m_NumItem);
			}
	}

	/// <summary>
	/// Setting the fill combo raises its change handler, which runs a preview pass. m_NumItem is
	/// still -1 at that point, so only the photo fields are written and no item receives the
	/// default fill.
	/// </summary>
	private void FormCreateEditor_Load(object sender, System.EventArgs e)
	{
		//initialisation de la combobox avec la première valeur
		comboBoxFill.SelectedIndex = 0;

		// Rebuilds the rows from frameData, which by now holds either the default item or the
		// items read by LoadFrame.
		Grid_Update();

		if (gridGridItems.Rows.Count > 1)
		{
			// Selects the first item's row and then loads that item into the panel explicitly.
			this.gridGridItems.Selection.SelectRow(1, true);

			Parameters_Update(0);
		}
		else
		{
			// With no items, the frame panel stays visible but disabled, and nothing is marked as
			// selected.
			ActivityBorderVisibleOff();

			m_NumItem = -1;
		}

		previewControl.Caption = frameCaption;
	}

	#region Loading and Saving
	/// <summary>
	/// Reads a design from an XML file. Any exception from opening, parsing or deserializing ends
	/// in the error box and a false result. On success, the name box, background swatch and radius
	/// spinner take the loaded values and the grid is rebuilt; no row is selected here.
	/// </summary>
	public bool LoadFrame(string filePath)
	{
		try
		{
			XmlSerializer serializer = new XmlSerializer(typeof(GoodFrame.FrameData2));

			// FileMode.Open throws when the file does not exist, and the catch below turns that
			// into the error message.
			using (FileStream stream = new FileStream(filePath, FileMode.Open))
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// Prohibit makes the reader throw on any DTD, and the null resolver stops it from
				// fetching external resources. A throw from either lands in the catch.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;

				// If Deserialize throws, the current items are kept. On success frameData is
				// replaced as a whole, including any reference photo size that EnsurePhotoSize set.
				GoodFrame.FrameData2 loaded = (GoodFrame.FrameData2)serializer.Deserialize(XmlReader.Create(stream, settings));

				// Delete
				frameData.listDrawingItems.Clear();

				frameData = loaded;
			}
		}
		catch (Exception)
		{
			System.Windows.Forms.MessageBox.Show(string.Format(IconResources.FileOpenError(), filePath), IconResources.FenTitreAttention());

			return false;
		}

		// The name box takes the stored name. FrameData_Save(true) reads it back when OK is
		// pressed.
		this.textFrameName.Text = frameData.frameName;

		this.pictureBoxPhotoSize.BackColor = frameData.photoBackgroundColor;

		// The radius goes in as text, and FrameData_Save parses it back on the next save.
		this.nudNumberRadiusTL.Text = frameData.photoCornerRadiusTL.ToString();

		Grid_Update();

		// Marks the design as read from a file, for the overwrite check in buttonOk_Click.
		isFileLoaded = true;

		return true;
	}
	#endregion

	/// <summary>
	/// Fills a zero reference width or height from the given size and keeps any non-zero one. A
	/// model at 0 x 0 with a 640 x 480 photo becomes 640 x 480; a model already at 800 x 0 becomes
	/// 800 x 480.
	/// </summary>
	internal void EnsurePhotoSize(Size szPhoto)
	{
		if (frameData.photoRefHeight == 0)
			frameData.photoRefHeight = szPhoto.Height;

		if (frameData.photoRefWidth == 0)
			frameData.photoRefWidth = szPhoto.Width;
	}

	/// <summary>
	/// Shows the colour dialog with the 16 custom colours kept under HKEY_CURRENT_USER, and writes
	/// them back on OK. Returns the given current colour on cancel.
	/// </summary>
	private Color PickColor(Color current)
	{
		// select the current custom colors
		RegistryKey rkey = Registry.CurrentUser.CreateSubKey(@"Software\AbodePhoto");

		// The dialog's custom colours are 16 ints. They are stored as 64 bytes, 4 per colour, in
		// the machine's byte order as BitConverter produces it.
		int[] colorArray = new int[16];

		// GetValue returns null when the value has never been written; the dialog then keeps its
		// own custom colours.
		byte[] oldByteArray = (byte[])rkey.GetValue("AbodeColorsArray");

		if (oldByteArray != null)
		{
			for (int i = 0; i < 16; i++)
			{
				// Colour i is read from bytes i*4 to i*4+3, so colour 3 comes from bytes 12 to 15.
				colorArray[i] = BitConverter.ToInt32(oldByteArray, i * 4);
			}

			colorDialog.CustomColors = colorArray;
		}

		if (colorDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
		{
			// Get the new color

			colorArray = (int[])colorDialog.CustomColors.Clone();

			// Packs the 16 colours back into 64 bytes, in the same layout that is used for
			// reading.
			byte[] newByteArray = new Byte[64];

			// Save it is the registry
			for (int i = 0; i < 16; i++)
			{
				int rgb = colorArray[i];

				byte[] ba = BitConverter.GetBytes(rgb);

				newByteArray[i * 4] = ba[0];
				newByteArray[(i * 4) + 1] = ba[1];
				newByteArray[(i * 4) + 2] = ba[2];
				newByteArray[(i * 4) + 3] = ba[3];
			}

			// Custom colours are stored only when the dialog closes with OK.
			rkey.SetValue("AbodeColorsArray", newByteArray, RegistryValueKind.Binary);

			rkey.Close();

			// Return the selected color
			return colorDialog.Color;
		}

		// On cancel, the key is closed without writing anything.
		rkey.Close();

		// Action cancel keeps the current color
		return current;
	}

	/// <summary>
	/// Opens the colour dialog on the swatch's current colour; cancel leaves the swatch unchanged.
	/// The preview pass that follows is what writes the colour into the item.
	/// </summary>
	private void Create3DStartColor_Click(object sender, EventArgs e)
	{
		this.pictureBoxStartColor.BackColor = PickColor(this.pictureBoxStartColor.BackColor);

		Preview_Update();
	}

	/// <summary>
	/// Same as Create3DStartColor_Click, for the end colour swatch.
	/// </summary>
	private void Create3DEndColor_Click(object sender, EventArgs e)
	{
		this.pictureBoxEndColor.BackColor = PickColor(this.pictureBoxEndColor.BackColor);

		Preview_Update();
	}

	/// <summary>
	/// Same dialog pick, for the photo background swatch, which FrameData_Save stores as
	/// photoBackgroundColor.
	/// </summary>
	private void Create3DBackground_Click(object sender, EventArgs e)
	{
		this.pictureBoxPhotoSize.BackColor = PickColor(this.pictureBoxPhotoSize.BackColor);

		Preview_Update();
	}

	/// <summary>
	/// Validates the name, commits all controls and the name into frameData, and writes the XML
	/// file named after the frame; only after that does it delete the file with the old name. The
	/// dialog stays open on an empty or invalid name, on a declined overwrite and on a write error.
	/// </summary>
	private void buttonOk_Click(object sender, System.EventArgs e)
	{
		// An empty name is rejected first, then one that NameValidator refuses. Both cases keep
		// the dialog open with focus in the name box.
		if (this.textFrameName.Text == string.Empty)
		{
			System.Windows.Forms.MessageBox.Show(IconResources.FrameNameEmpty(), IconResources.FenTitreAttention());

			this.textFrameName.Focus();

			return;
		}

		if (!NameValidator.IsValidName(this.textFrameName.Text))
		{
			System.Windows.Forms.MessageBox.Show(IconResources.FrameNameInvalid(), IconResources.FenTitreAttention());

			this.textFrameName.Focus();

			return;
		}

		// The name from before this save. It is used to restore the model's name on failure and to
		// find the file to delete after a rename.
		string oldName = frameData.frameName;

		// Passing true also commits the typed name, so frameData.frameName from here on is the new
		// name.
		FrameData_Save(true);

		try
		{
			XmlSerializer serializer = new XmlSerializer(typeof(GoodFrame.FrameData2));

			if (FileStore.EnsureDirectory(FileStore.FramesFolder))
			{
				// The path is the frames folder, a fixed prefix, the frame name and a fixed
				// suffix. The old name's path below is built the same way.
				string filePath = FileStore.FramesFolder + ResourceKeys.Get(1204517115) + frameData.frameName + ResourceKeys.Get(1204508912);

				// Ask before replacing an existing frame with a new or renamed one
				if ((!isFileLoaded || frameData.frameName != oldName) && File.Exists(filePath))
				{
					// Does not ask for a design loaded from a file that keeps its name. The default
					// button is No, and answering No keeps the dialog open and puts the old name
					// back, so a later rename does not delete the file that was not replaced.
					if (System.Windows.Forms.MessageBox.Show(string.Format(IconResources.FrameExistsQuestion(), this.textFrameName.Text), IconResources.FenTitreAttention(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
					{
						frameData.frameName = oldName;

						this.textFrameName.Focus();

						return;
					}
				}

				// FileMode.Create truncates and replaces an existing file with the same path.
				using (FileStream stream = new FileStream(filePath, FileMode.Create))
				{
					serializer.Serialize(stream, frameData);
				}
			}
		}
		catch (Exception)
		{
			// On a write error the dialog stays open, the old file is left in place and the old
			// name is put back, as after No above.
			frameData.frameName = oldName;

			System.Windows.Forms.MessageBox.Show(IconResources.FrameSaveError(), IconResources.FenTitreAttention());

			this.textFrameName.Focus();

			return;
		}

		// The frame was renamed: remove the file with the old name
		try
		{
			// Built like filePath, but from the name as it was before this save.
			string oldFilePath = FileStore.FramesFolder + ResourceKeys.Get(1204517115) + oldName + ResourceKeys.Get(1204508912);

			// Runs only after the new file was written. Delete errors are ignored and the dialog
			// still closes with OK. A change of letter case alone keeps the file: where file names
			// ignore case, the old path is the file just written.
			if (!string.Equals(oldName, this.textFrameName.Text, StringComparison.OrdinalIgnoreCase) && File.Exists(oldFilePath))
				File.Delete(oldFilePath);
		}
		catch (Exception)
		{
		}

		// Setting DialogResult on a modal form closes it with OK.
		this.DialogResult = System.Windows.Forms.DialogResult.OK;
	}

	/// <summary>
	/// Pushes every control value into frameData. The preview passes false, so the typed name is
	/// only committed when OK is pressed.
	/// </summary>
	private void FrameData_Save(bool saveName)
	{
		if (saveName)
			frameData.frameName = this.textFrameName.Text;

		frameData.photoBackgroundColor = this.pictureBoxPhotoSize.BackColor;

		// An empty radius box counts as 0. The single radius box sets all four photo corners.
		if (this.nudNumberRadiusTL.Text != string.Empty)
		{
			frameData.photoCornerRadiusTL = Convert.ToInt32(this.nudNumberRadiusTL.Text);
			frameData.photoCornerRadiusTR = Convert.ToInt32(this.nudNumberRadiusTL.Text);
			frameData.photoCornerRadiusBL = Convert.ToInt32(this.nudNumberRadiusTL.Text);
			frameData.photoCornerRadiusBR = Convert.ToInt32(this.nudNumberRadiusTL.Text);
		}
		else
		{
			frameData.photoCornerRadiusTL = 0;
			frameData.photoCornerRadiusTR = 0;
			frameData.photoCornerRadiusBL = 0;
			frameData.photoCornerRadiusBR = 0;
		}

		// The panel's values go into the selected item first. The corner radii computed below
		// therefore override the radius that Parameters_SaveFrame stored from
		// nudNumberFrameRadius.
		Parameters_Save(m_NumItem);

		for (int i = 0; i < frameData.listDrawingItems.Count; i++)
		{
			// Lines have no corners and are skipped.
			if (frameData.listDrawingItems[i] is GoodFrame.LineItem)
				continue;

			GoodFrame.FrameItem frame = (GoodFrame.FrameItem)frameData.listDrawingItems[i];

			// The photo's top-left radius decides the case. With a photo radius of 20, a top
			// position of -5 gives top corners of 15, and a bottom position of -30 gives -10,
			// which is clamped to 0 below.
			if (frameData.photoCornerRadiusTL != 0)
			{
				// Frame corners follow the rounded photo corners
				frame.frameCornerRadiusTL = frameData.photoCornerRadiusTL + frame.framePositionTop;
				frame.frameCornerRadiusTR = frameData.photoCornerRadiusTR + frame.framePositionTop;
				frame.frameCornerRadiusBL = frameData.photoCornerRadiusBL + frame.framePositionBottom;
				frame.frameCornerRadiusBR = frameData.photoCornerRadiusBR + frame.framePositionBottom;

				// Negative sums are clamped to 0.
				if (frame.frameCornerRadiusTL < 0)
					frame.frameCornerRadiusTL = 0;

				if (frame.frameCornerRadiusTR < 0)
					frame.frameCornerRadiusTR = 0;

				if (frame.frameCornerRadiusBL < 0)
					frame.frameCornerRadiusBL = 0;

				if (frame.frameCornerRadiusBR < 0)
					frame.frameCornerRadiusBR = 0;
			}
			else if (frame.frameShadow)
			{
				// Square photo corners with a shadow: each corner is half of one side's thickness,
				// rounded down by integer division, so a top thickness of 9 gives 4. TR uses the
				// right side, BL the left side and BR the bottom.
				frame.frameCornerRadiusTL = frame.frameThicknessTop / 2;
				frame.frameCornerRadiusTR = frame.frameThicknessRight / 2;
				frame.frameCornerRadiusBL = frame.frameThicknessLeft / 2;
				frame.frameCornerRadiusBR = frame.frameThicknessBottom / 2;
			}
			else
			{
				// Square photo corners and no shadow: all four frame corners are square.
				frame.frameCornerRadiusTL = 0;
				frame.frameCornerRadiusTR = 0;
				frame.frameCornerRadiusBL = 0;
				frame.frameCornerRadiusBR = 0;
			}
		}
	}

	/// <summary>
	/// Returns the name committed into the model, which after OK is the saved name. A name that was
	/// typed but not committed is not returned.
	/// </summary>
	internal string GetFrameName()
	{
		return frameData.frameName;
	}

	/// <summary>
	/// Returns the color of the screen pixel at the given position.
	/// </summary>
	public static Color SamplePixelColor(Point Position)
	{
		Bitmap bmp = null;
		try
		{
			// A 1 x 1 bitmap receives the screen pixel at Position through CopyFromScreen, and
			// that single pixel is read back.
			bmp = new Bitmap(1, 1);

			using (Graphics g = Graphics.FromImage(bmp))
				g.CopyFromScreen(Position, new Point(0, 0), bmp.Size);

			return bmp.GetPixel(0, 0);
		}
		finally
		{
			bmp.Dispose();
		}
	}

	/// <summary>
	/// Wired to the form's MouseClick; it takes no action.
	/// </summary>
	private void FormCreateEditor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
	{
	}

	/// <summary>
	/// Starts an eyedropper pick for the frame start colour. Capturing the mouse keeps MouseMove
	/// and MouseUp coming to this button while the pointer is dragged outside it.
	/// </summary>
	private void buttonElementFrameStartColor_MouseDown(object sender, MouseEventArgs e)
	{
		buttonElementFrameStartColor.Capture = true;

		Assembly assembly = Assembly.GetExecutingAssembly();

		using (Stream stream = assembly.GetManifestResourceStream(ResourceKeys.Get(1204516988)))
		{
			// The cursor is built while the stream is open, and the using block closes the stream
			// afterwards.
			this.Cursor = new Cursor(stream);
		}

		pickingFrameStartColor = true;
	}

	/// <summary>
	/// While picking, follows the pointer. e.X and e.Y are relative to the sender button, so they
	/// are converted to screen coordinates before sampling. Update repaints the swatch at once;
	/// only the swatch changes here, not the model.
	/// </summary>
	private void buttonElementFrameStartColor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (pickingFrameStartColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxStartColor.BackColor = SamplePixelColor(ptScreen);

			pictureBoxStartColor.Update();
		}
	}

	/// <summary>
	/// Ends the pick with a last sample at the release point, restores the default cursor and
	/// clears the flag. The preview pass then writes the colour into the item.
	/// </summary>
	private void buttonElementFrameStartColor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (pickingFrameStartColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxStartColor.BackColor = SamplePixelColor(ptScreen);

			this.Cursor = Cursors.Default;

			pickingFrameStartColor = false;

			Preview_Update();
		}
	}

	/// <summary>
	/// Same pick sequence as the start colour, aimed at the end colour swatch.
	/// </summary>
	private void buttonElementFrameEndColor_MouseDown(object sender, MouseEventArgs e)
	{
		buttonElementFrameEndColor.Capture = true;

		Assembly assembly = Assembly.GetExecutingAssembly();

		using (Stream stream = assembly.GetManifestResourceStream(ResourceKeys.Get(1204516988)))
		{
			this.Cursor = new Cursor(stream);
		}

		pickingFrameEndColor = true;
	}

	/// <summary>
	/// Tracks the pointer into the end colour swatch while pickingFrameEndColor is set.
	/// </summary>
	private void buttonElementFrameEndColor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (pickingFrameEndColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxEndColor.BackColor = SamplePixelColor(ptScreen);

			pictureBoxEndColor.Update();
		}
	}

	/// <summary>
	/// Final sample for the end colour, then cursor reset, flag cleared and a preview pass.
	/// </summary>
	private void buttonElementFrameEndColor_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (pickingFrameEndColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxEndColor.BackColor = SamplePixelColor(ptScreen);

			this.Cursor = Cursors.Default;

			pickingFrameEndColor = false;

			Preview_Update();
		}
	}

	/// <summary>
	/// Same pick sequence, aimed at the photo background swatch.
	/// </summary>
	private void buttonElementPhotoBackground_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		buttonElementPhotoBackground.Capture = true;

		Assembly assembly = Assembly.GetExecutingAssembly();

		using (Stream stream = assembly.GetManifestResourceStream(ResourceKeys.Get(1204516988)))
		{
			this.Cursor = new Cursor(stream);
		}

		pickingPhotoBackground = true;
	}

	/// <summary>
	/// Tracks the pointer into the background swatch while pickingPhotoBackground is set.
	/// </summary>
	private void buttonElementPhotoBackground_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (pickingPhotoBackground)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxPhotoSize.BackColor = SamplePixelColor(ptScreen);

			pictureBoxPhotoSize.Update();
		}
	}

	/// <summary>
	/// Final background sample, then cursor reset, flag cleared and a preview pass that stores
	/// photoBackgroundColor.
	/// </summary>
	private void buttonElementPhotoBackground_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
	{
		if (pickingPhotoBackground)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxPhotoSize.BackColor = SamplePixelColor(ptScreen);

			this.Cursor = Cursors.Default;

			pickingPhotoBackground = false;

			Preview_Update();
		}
	}

	/// <summary>
	/// Rebuilds every item row from frameData and keeps only header row 0. Row i+1 gets a
	/// visibility check box, a frame or line icon and the item's name, which is editable through
	/// one text editor shared by all rows. m_NumItem is not touched here.
	/// </summary>
	private void Grid_Update()
	{
		// RemoveRange(1, Count - 1) keeps the header: with 4 rows, it removes rows 1 to 3.
		if (gridGridItems.Rows.Count > 1)
			gridGridItems.Rows.RemoveRange(1, gridGridItems.Rows.Count - 1);

		SourceGrid.Cells.Editors.TextBox nameEditor = new SourceGrid.Cells.Editors.TextBox(typeof(string));
		// Editing starts on a double click, on F2 or on any typed key.
		nameEditor.EditableMode = SourceGrid.EditableMode.DoubleClick | SourceGrid.EditableMode.F2Key | SourceGrid.EditableMode.AnyKey;

		nameEditor.Control.Validating += new System.ComponentModel.CancelEventHandler(this.ItemNameEditor_Validating);

		for (int i = 0; i < frameData.listDrawingItems.Count; i++)
		{
			gridGridItems.Rows.Insert(i + 1);

			gridGridItems[i + 1, 0] = new SourceGrid.Cells.CheckBox(null, frameData.listDrawingItems[i].isVisible());
			// Each check box handler carries its own item index, supplied by
			// CreateCheckboxHandler.
			gridGridItems[i + 1, 0].FindController<SourceGrid.Cells.Controllers.CheckBox>().CheckedChanged += new System.EventHandler(this.CreateCheckboxHandler(i));

			// Anything that is not a FrameItem gets the line icon.
			if (frameData.listDrawingItems[i] is GoodFrame.FrameItem)
				gridGridItems[i + 1, 1] = new SourceGrid.Cells.Image(IconResources.Frame());
			else
				gridGridItems[i + 1, 1] = new SourceGrid.Cells.Image(IconResources.Line());

			// Item rows take the header's height of 25 pixels.
			gridGridItems[i + 1, 0].Row.Height = gridGridItems[0, 0].Row.Height;

			gridGridItems[i + 1, 2] = new SourceGrid.Cells.Cell(frameData.listDrawingItems[i].GetName(), nameEditor);
			gridGridItems[i + 1, 2].AddController(toolTipController);

			// Recomputed after each row, since added rows can make the vertical scroll bar appear;
			// the name column then gives up the scroll bar's width.
			if (this.gridGridItems.VScrollBarVisible)
				this.gridGridItems[0, 2].Column.Width = this.gridGridItems.ClientSize.Width - this.gridGridItems[0, 0].Column.Width - this.gridGridItems[0, 1].Column.Width - this.gridGridItems.VScrollBar.Size.Width;
			else
				this.gridGridItems[0, 2].Column.Width = this.gridGridItems.ClientSize.Width - this.gridGridItems[0, 0].Column.Width - this.gridGridItems[0, 1].Column.Width;
		}
	}

	/// <summary>
	/// Returns a handler bound to a new RowHandlerState that holds item index j and this form. Each
	/// row's check box therefore reports its own index instead of sharing the loop variable.
	/// </summary>
	private EventHandler CreateCheckboxHandler(int j)
	{
		RowHandlerState state = new RowHandlerState();
		state.RowIndex = j;
		state.Owner = this;
		return new EventHandler(state.OnCheckedChanged);
	}

	/// <summary>
	/// Shows the panel for the item's type and loads the item into it; anything that is not a
	/// FrameItem is loaded as a LineItem. The frame panel is re-enabled here because
	/// ActivityBorderVisibleOff leaves it disabled.
	/// </summary>
	private void Parameters_Update(int iItem)
	{
		if (frameData.listDrawingItems[iItem] is GoodFrame.FrameItem)
		{
			this.activityBorderNew.Visible = true;

			this.activityBorderNew.Enabled = true;

			this.activityBorderLine.Visible = false;

			Parameters_LoadFrame(iItem);
		}
		else
		{
			this.activityBorderLine.Visible = true;

			this.activityBorderNew.Visible = false;

			Parameters_LoadLine(iItem);
		}
	}

	/// <summary>
	/// Copies the frame item at iItem into the frame panel and sets which controls are enabled
	/// according to its fill type.
	/// </summary>
	private void Parameters_LoadFrame(int iItem)
	{
		// isLoadingItem stops Preview_Update while the controls are filled from the item. m_NumItem
		// is -1 so Parameters_Save rejects any save. Setting SelectedIndex or Checked here raises
		// change handlers, and without these guards they would write half-loaded values back into
		// the item. Both guards are restored at the end.
		isLoadingItem = true;

		m_NumItem = -1;

		// Load parameters
		this.pictureBoxStartColor.BackColor = Color.FromArgb(255, ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameColorStart);

		// Both swatches are shown opaque. Each colour's alpha goes to its own spinner, and
		// Parameters_SaveFrame joins the two again.
		this.pictureBoxEndColor.BackColor = Color.FromArgb(255, ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameColorEnd);

		this.nudNumberThicknessTop.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessTop.ToString();

		this.nudNumberPositionTop.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionTop.ToString();

		this.nudNumberThicknessRight.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessRight.ToString();

		this.nudNumberPositionRight.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionRight.ToString();

		this.nudNumberThicknessLeft.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessLeft.ToString();

		this.nudNumberPositionLeft.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionLeft.ToString();

		this.nudNumberThicknessBottom.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessBottom.ToString();

		this.nudNumberPositionBottom.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionBottom.ToString();

		// The single radius box shows only the top-left radius.
		this.nudNumberFrameRadius.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameCornerRadiusTL.ToString();

		// The stored fill type is used directly as the combo index.
		this.comboBoxFill.SelectedIndex = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameFillType;

		this.nudNumberAlphaStart.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameColorStart.A.ToString();
		this.nudNumberAlphaStop.Text = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameColorEnd.A.ToString();

		this.checkBoxShadow.Checked = ((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameShadow;

		this.nudNumberThicknessTop.Enabled = true;
		this.nudNumberPositionTop.Enabled = true;

		this.nudNumberFrameRadius.Enabled = true;

		this.comboBoxFill.Enabled = true;

		this.nudNumberAlphaStart.Enabled = true;

		this.buttonElementFrameStartColor.Enabled = true;
		this.Create3DStartColor.Enabled = true;

		// Fill index 0 disables the end colour, its alpha and its pickers, as
		// comboBoxFill_SelectedIndexChanged does.
		this.nudNumberAlphaStop.Enabled = (((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameFillType == 0 ? false : true);
		this.buttonElementFrameEndColor.Enabled = (((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameFillType == 0 ? false : true);
		this.Create3DEndColor.Enabled = (((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameFillType == 0 ? false : true);

		// The link box is ticked when all four thicknesses and all four positions equal the top
		// ones as text, for example 5/5/5/5 and 0/0/0/0. Its change handler then enables or
		// disables the side boxes.
		if ((this.nudNumberThicknessLeft.Text == this.nudNumberThicknessTop.Text) &&
				(this.nudNumberThicknessRight.Text == this.nudNumberThicknessTop.Text) &&
				(this.nudNumberThicknessBottom.Text == this.nudNumberThicknessTop.Text) &&
				(this.nudNumberPositionLeft.Text == this.nudNumberPositionTop.Text) &&
				(this.nudNumberPositionRight.Text == this.nudNumberPositionTop.Text) &&
				(this.nudNumberPositionBottom.Text == this.nudNumberPositionTop.Text))
		{
			this.checkBoxValidateAll.Checked = true;
		}
		else
			this.checkBoxValidateAll.Checked = false;

		this.checkBoxShadow.Enabled = true;

		// Restored only after every control is filled, so the change handlers raised above saw -1.
		m_NumItem = iItem;

		isLoadingItem = false;
	}

	/// <summary>
	/// Same guarded load as Parameters_LoadFrame, for a line item.
	/// </summary>
	private void Parameters_LoadLine(int iItem)
	{
		isLoadingItem = true;

		m_NumItem = -1;

		this.nudLineThickness.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineThickness.ToString();

		this.nudLineX1.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartX.ToString();

		this.nudLineY1.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartY.ToString();

		this.nudLineX2.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndX.ToString();

		this.nudLineY2.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndY.ToString();

		// The four reference indexes select entries of their two-item combo boxes.
		this.comboBoxRefLineX1.SelectedIndex = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartRefX;

		this.comboBoxRefLineY1.SelectedIndex = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartRefY;

		this.comboBoxRefLineX2.SelectedIndex = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndRefX;

		this.comboBoxRefLineY2.SelectedIndex = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndRefY;

		this.comboBoxLineFill.SelectedIndex = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineFillType;

		this.pictureBoxLineStartColor.BackColor = Color.FromArgb(255, ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineColorStart);

		this.pictureBoxLineEndColor.BackColor = Color.FromArgb(255, ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineColorEnd);

		this.nudNumberAlphaLineStart.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineColorStart.A.ToString();

		this.nudNumberAlphaLineEnd.Text = ((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineColorEnd.A.ToString();

		// Reads the combo that was just set. Index 0 disables the end colour controls, as in
		// comboBoxLineFill_SelectedIndexChanged.
		this.nudNumberAlphaLineEnd.Enabled = (this.comboBoxLineFill.SelectedIndex == 0 ? false : true);
		this.buttonLineEndColor.Enabled = (this.comboBoxLineFill.SelectedIndex == 0 ? false : true);
		this.Create3DLineEndColor.Enabled = (this.comboBoxLineFill.SelectedIndex == 0 ? false : true);

		m_NumItem = iItem;

		isLoadingItem = false;
	}

	/// <summary>
	/// Used when no item is left. The line panel is hidden, and the frame panel stays visible but
	/// disabled, so nothing can be edited.
	/// </summary>
	private void ActivityBorderVisibleOff()
	{
		activityBorderLine.Visible = false;
		activityBorderNew.Visible = true;

		this.activityBorderNew.Enabled = false;
	}

	/// <summary>
	/// Writes the panel back into item iItem. It returns false and writes nothing for -1, which the
	/// loaders set while they fill controls, or for an index past the end, as can happen after
	/// items are removed or replaced.
	/// </summary>
	private bool Parameters_Save(int iItem)
	{
		if (iItem < 0)
			return false;

		if (iItem >= frameData.listDrawingItems.Count)
			return false;

		if (frameData.listDrawingItems[iItem] is GoodFrame.FrameItem)
			return (Parameters_SaveFrame(iItem));
		else
			return (Parameters_SaveLine(iItem));
	}

	/// <summary>
	/// Stores the thicknesses and positions as integers, with one radius for all four corners. Each
	/// colour is the swatch's RGB with the alpha spinner's value: alpha 128 on a red swatch gives
	/// half-transparent red.
	/// </summary>
	private bool Parameters_SaveFrame(int iItem)
	{
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessTop = this.nudNumberThicknessTop.AsInteger();

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessLeft = this.nudNumberThicknessLeft.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessRight = this.nudNumberThicknessRight.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameThicknessBottom = this.nudNumberThicknessBottom.AsInteger();

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionTop = this.nudNumberPositionTop.AsInteger();

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionLeft = this.nudNumberPositionLeft.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionRight = this.nudNumberPositionRight.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).framePositionBottom = this.nudNumberPositionBottom.AsInteger();

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameCornerRadiusTL = this.nudNumberFrameRadius.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameCornerRadiusTR = this.nudNumberFrameRadius.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameCornerRadiusBL = this.nudNumberFrameRadius.AsInteger();
		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameCornerRadiusBR = this.nudNumberFrameRadius.AsInteger();

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameFillType = this.comboBoxFill.SelectedIndex;

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameColorStart = Color.FromArgb(this.nudNumberAlphaStart.AsInteger(), this.pictureBoxStartColor.BackColor);

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameColorEnd = Color.FromArgb(this.nudNumberAlphaStop.AsInteger(), this.pictureBoxEndColor.BackColor);

		((GoodFrame.FrameItem)frameData.listDrawingItems[iItem]).frameShadow = this.checkBoxShadow.Checked;

		return true;
	}

	/// <summary>
	/// Stores the line panel: thickness, both end points with their reference indexes, fill type,
	/// and both colours with their alphas.
	/// </summary>
	private bool Parameters_SaveLine(int iItem)
	{
		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineThickness = this.nudLineThickness.AsInteger();

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartX = this.nudLineX1.AsInteger();

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartY = this.nudLineY1.AsInteger();

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndX = this.nudLineX2.AsInteger();

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndY = this.nudLineY2.AsInteger();

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartRefX = this.comboBoxRefLineX1.SelectedIndex;

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionStartRefY = this.comboBoxRefLineY1.SelectedIndex;

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndRefX = this.comboBoxRefLineX2.SelectedIndex;

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).linePositionEndRefY = this.comboBoxRefLineY2.SelectedIndex;

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineFillType = this.comboBoxLineFill.SelectedIndex;

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineColorStart = Color.FromArgb(this.nudNumberAlphaLineStart.AsInteger(), this.pictureBoxLineStartColor.BackColor);

		((GoodFrame.LineItem)frameData.listDrawingItems[iItem]).lineColorEnd = Color.FromArgb(this.nudNumberAlphaLineEnd.AsInteger(), this.pictureBoxLineEndColor.BackColor);

		return true;
	}

	private void buttonAddNew_Click(object sender, System.EventArgs e)
	{
		// The row count includes the header, so with two items there are 3 rows and the new item
		// is named "Frame Border3".
		int count = this.gridGridItems.Rows.Count;

		// Commits the current item first, since selecting the new row reloads the panel with the
		// new item.
		if (m_NumItem >= 0)
			Parameters_Save(m_NumItem);

		frameData.AddItem(new GoodFrame.FrameItem("Frame Border" + count));

		// update listview
		Grid_Update();

		// The new item is last: it is in row Rows.Count - 1, at item index Rows.Count - 2.
		gridGridItems.Selection.SelectRow(gridGridItems.Rows.Count - 1, true);

		Parameters_Update(gridGridItems.Rows.Count - 2);
	}

	/// <summary>
	/// Same as buttonAddNew_Click but for a line; with two items, the new one is named "Line3".
	/// </summary>
	private void buttonAddLine_Click(object sender, System.EventArgs e)
	{
		int count = this.gridGridItems.Rows.Count;

		if (m_NumItem >= 0)
			Parameters_Save(m_NumItem);

		frameData.AddItem(new GoodFrame.LineItem("Line" + count));

		// update listview
		Grid_Update();

		this.gridGridItems.Selection.SelectRow(this.gridGridItems.Rows.Count - 1, true);

		Parameters_Update(this.gridGridItems.Rows.Count - 2);
	}

	/// <summary>
	/// Removes the selected item from the model and rebuilds the grid. It
	/// then selects the row above, or row 1 when the first item was removed. Does nothing when
	/// no row is selected.
	/// </summary>
	private void buttonRemove_Click(object sender, System.EventArgs e)
	{
		int[] rowList = this.gridGridItems.Selection.GetSelectionRegion().GetRowsIndex();

		if (rowList.Length == 0)
			return;

		// Row r holds item r - 1.
		frameData.RemoveItem(rowList[0] - 1);

		Grid_Update();

		if (this.gridGridItems.Rows.Count > 1)
		{
			// Removing row 3 (item 2) selects row 2 and item 1. Removing row 1 keeps row 1
			// selected, which now holds the former second item.
			if (rowList[0] > 1)
			{
				this.gridGridItems.Selection.ResetSelection(false);

				this.gridGridItems.Selection.SelectRow(rowList[0] - 1, true);

				m_NumItem = rowList[0] - 2;
			}
			else
			{
				this.gridGridItems.Selection.ResetSelection(false);

				this.gridGridItems.Selection.SelectRow(1, true);

				m_NumItem = 0;
			}

			Parameters_Update(m_NumItem);
		}
		else
		{
			// No items left, so nothing is selected and the frame panel is disabled.
			m_NumItem = -1;

			ActivityBorderVisibleOff();
		}

		// Recomputed because fewer rows may hide the scroll bar.
		if (this.gridGridItems.VScrollBarVisible)
			this.gridGridItems[0, 2].Column.Width = this.gridGridItems.ClientSize.Width - this.gridGridItems[0, 0].Column.Width - this.gridGridItems[0, 1].Column.Width - this.gridGridItems.VScrollBar.Size.Width;
		else
			this.gridGridItems[0, 2].Column.Width = this.gridGridItems.ClientSize.Width - this.gridGridItems[0, 0].Column.Width - this.gridGridItems[0, 1].Column.Width;
	}

	/// <summary>
	/// Swaps the selected item with the one above it and keeps the selection on the moved item. The
	/// panel is not reloaded; m_NumItem follows the item to its new index, so the next save still
	/// writes into it. With row 3 selected, items 2 and 1 swap, row 2 is selected and m_NumItem
	/// becomes 1.
	/// </summary>
	private void buttonMoveUp_Click(object sender, System.EventArgs e)
	{
		int[] rowList = this.gridGridItems.Selection.GetSelectionRegion().GetRowsIndex();

		// No selection, the header row or row 1 does nothing.
		if (rowList.Length == 0 || rowList[0] <= 1)
			return;

		frameData.SwapFrameItems(rowList[0] - 1, rowList[0] - 2);

		Grid_Update();

		this.gridGridItems.Selection.ResetSelection(false);

		this.gridGridItems.Selection.SelectRow(rowList[0] - 1, true);

		m_NumItem = rowList[0] - 2;
	}

	/// <summary>
	/// Mirror of buttonMoveUp_Click, where the last row does nothing. With row 2 selected, items 1
	/// and 2 swap, row 3 is selected and m_NumItem becomes 2.
	/// </summary>
	private void buttonMoveDown_Click(object sender, System.EventArgs e)
	{
		int[] rowList = this.gridGridItems.Selection.GetSelectionRegion().GetRowsIndex();

		if (rowList.Length == 0 || rowList[0] >= this.gridGridItems.Rows.Count - 1)
			return;

		frameData.SwapFrameItems(rowList[0] - 1, rowList[0]);

		Grid_Update();

		this.gridGridItems.Selection.ResetSelection(false);

		this.gridGridItems.Selection.SelectRow(rowList[0] + 1, true);

		m_NumItem = rowList[0];
	}

	/// <summary>
	/// Wired to the spinner's Validated event, so it runs once the entry has passed validation.
	/// With the link box ticked, the other three thicknesses copy the top value before the preview
	/// pass saves all four.
	/// </summary>
	private void nudNumberThicknessTop_ValueChanged(object sender, EventArgs e)
	{
		if (this.checkBoxValidateAll.Checked)
		{
			// Les epaisseurs sont identiques
			this.nudNumberThicknessLeft.Text = this.nudNumberThicknessTop.Text;
			this.nudNumberThicknessRight.Text = this.nudNumberThicknessTop.Text;
			this.nudNumberThicknessBottom.Text = this.nudNumberThicknessTop.Text;
		}

		Preview_Update();
	}

	/// <summary>
	/// Same linking for the positions: the top position is copied to the other three sides.
	/// </summary>
	private void nudNumberPositionTop_ValueChanged(object sender, EventArgs e)
	{
		if (this.checkBoxValidateAll.Checked)
		{
			// positions vertical et horizontal sont identiques
			// pour les positions
			this.nudNumberPositionLeft.Text = this.nudNumberPositionTop.Text;
			this.nudNumberPositionRight.Text = this.nudNumberPositionTop.Text;
			this.nudNumberPositionBottom.Text = this.nudNumberPositionTop.Text;
		}

		Preview_Update();
	}

	/// <summary>
	/// The side spinners only run a preview pass, and that pass also saves them.
	/// </summary>
	private void nudNumberThicknessLeft_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberThicknessRight_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberThicknessBottom_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberPositionLeft_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberPositionRight_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberPositionBottom_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	/// <summary>
	/// Index 0 disables the end colour, its alpha and its pickers; any other fill index enables
	/// them.
	/// </summary>
	private void comboBoxFill_SelectedIndexChanged(object sender, EventArgs e)
	{
		nudNumberAlphaStop.Enabled = (this.comboBoxFill.SelectedIndex == 0 ? false : true);
		buttonElementFrameEndColor.Enabled = (this.comboBoxFill.SelectedIndex == 0 ? false : true);
		Create3DEndColor.Enabled = (this.comboBoxFill.SelectedIndex == 0 ? false : true);

		Preview_Update();
	}

	/// <summary>
	/// Commits and redraws like Preview_Update, but it also runs while isLoadingItem is set and
	/// does not show the wait cursor.
	/// </summary>
	private void butPreview_Click(object sender, EventArgs e)
	{
		FrameData_Save(false);

		previewControl.FrameData = frameData;

		previewControl.UpdatePreview();
	}

	/// <summary>
	/// Pushes the control values into frameData and redraws, without saving the typed name. Does
	/// nothing while isLoadingItem is set.
	/// </summary>
	private void Preview_Update()
	{
		if (!isLoadingItem)
		{
			this.Cursor = Cursors.WaitCursor;

			FrameData_Save(false);

			// The preview is given the model itself and redrawn from it.
			previewControl.FrameData = frameData;

			previewControl.UpdatePreview();

			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Alpha changes reach the model only through this preview pass.
	/// </summary>
	private void nudNumberAlphaStart_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberAlphaStop_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	/// <summary>
	/// The photo radius reaches all four photo corners, and the frame corners through
	/// FrameData_Save.
	/// </summary>
	private void nudNumberRadiusTL_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	/// <summary>
	/// Shadow changes the frame corner rule in FrameData_Save when the photo corners are square.
	/// </summary>
	private void checkBoxShadow_CheckedChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void activityBorderNew_Load(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Ticking the box links every side to the top: the side spinners are disabled and take the top
	/// values at once. Unticking re-enables all eight spinners and leaves their values as they are.
	/// </summary>
	private void checkBoxValidateAll_CheckedChanged(object sender, EventArgs e)
	{
		if (this.checkBoxValidateAll.Checked)
		{
			this.nudNumberPositionLeft.Enabled = false;
			this.nudNumberPositionRight.Enabled = false;
			this.nudNumberPositionTop.Enabled = true;
			this.nudNumberPositionBottom.Enabled = false;

			// set the three other position to the same value
			this.nudNumberPositionLeft.Text = this.nudNumberPositionTop.Text;
			this.nudNumberPositionRight.Text = this.nudNumberPositionTop.Text;
			this.nudNumberPositionBottom.Text = this.nudNumberPositionTop.Text;

			// set the three other thickness to the same value
			this.nudNumberThicknessLeft.Enabled = false;
			this.nudNumberThicknessRight.Enabled = false;
			this.nudNumberThicknessTop.Enabled = true;
			this.nudNumberThicknessBottom.Enabled = false;

			this.nudNumberThicknessLeft.Text = this.nudNumberThicknessTop.Text;
			this.nudNumberThicknessRight.Text = this.nudNumberThicknessTop.Text;
			this.nudNumberThicknessBottom.Text = this.nudNumberThicknessTop.Text;
		}
		else
		{
			this.nudNumberPositionLeft.Enabled = true;
			this.nudNumberPositionRight.Enabled = true;
			this.nudNumberPositionTop.Enabled = true;
			this.nudNumberPositionBottom.Enabled = true;

			this.nudNumberThicknessLeft.Enabled = true;
			this.nudNumberThicknessRight.Enabled = true;
			this.nudNumberThicknessTop.Enabled = true;
			this.nudNumberThicknessBottom.Enabled = true;
		}

		Preview_Update();
	}

	/// <summary>
	/// Dialog pick for the line start colour swatch.
	/// </summary>
	private void Create3DLineStartColor_Click(object sender, EventArgs e)
	{
		this.pictureBoxLineStartColor.BackColor = PickColor(this.pictureBoxLineStartColor.BackColor);

		Preview_Update();
	}

	/// <summary>
	/// Dialog pick for the line end colour swatch.
	/// </summary>
	private void Create3DLineEndColor_Click(object sender, EventArgs e)
	{
		this.pictureBoxLineEndColor.BackColor = PickColor(this.pictureBoxLineEndColor.BackColor);

		Preview_Update();
	}

	/// <summary>
	/// Sets the same capture, cursor and picking flag as buttonLineStartColor_MouseDown.
	/// </summary>
	private void buttonLineStartColor_Click(object sender, EventArgs e)
	{
		buttonLineStartColor.Capture = true;

		Assembly assembly = Assembly.GetExecutingAssembly();

		using (Stream stream = assembly.GetManifestResourceStream(ResourceKeys.Get(1204516988)))
		{
			this.Cursor = new Cursor(stream);
		}

		pickingLineStartColor = true;
	}

	/// <summary>
	/// Wired to the line end colour button's Click; it takes no action.
	/// </summary>
	private void buttonLineEndColor_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Starts an eyedropper pick for the line start colour, the same way as the frame colour
	/// buttons do.
	/// </summary>
	private void buttonLineStartColor_MouseDown(object sender, MouseEventArgs e)
	{
		buttonLineStartColor.Capture = true;

		Assembly assembly = Assembly.GetExecutingAssembly();

		using (Stream stream = assembly.GetManifestResourceStream(ResourceKeys.Get(1204516988)))
		{
			this.Cursor = new Cursor(stream);
		}

		pickingLineStartColor = true;
	}

	/// <summary>
	/// Tracks the pointer into the line start swatch while pickingLineStartColor is set.
	/// </summary>
	private void buttonLineStartColor_MouseMove(object sender, MouseEventArgs e)
	{
		if (pickingLineStartColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxLineStartColor.BackColor = SamplePixelColor(ptScreen);

			pictureBoxLineStartColor.Update();
		}
	}

	/// <summary>
	/// Final sample for the line start colour, then cursor reset, flag cleared and a preview pass.
	/// </summary>
	private void buttonLineStartColor_MouseUp(object sender, MouseEventArgs e)
	{
		if (pickingLineStartColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxLineStartColor.BackColor = SamplePixelColor(ptScreen);

			this.Cursor = Cursors.Default;

			pickingLineStartColor = false;

			Preview_Update();
		}
	}

	/// <summary>
	/// Starts an eyedropper pick for the line end colour.
	/// </summary>
	private void buttonLineEndColor_MouseDown(object sender, MouseEventArgs e)
	{
		buttonLineEndColor.Capture = true;

		Assembly assembly = Assembly.GetExecutingAssembly();

		using (Stream stream = assembly.GetManifestResourceStream(ResourceKeys.Get(1204516988)))
		{
			this.Cursor = new Cursor(stream);
		}

		pickingLineEndColor = true;
	}

	/// <summary>
	/// Tracks the pointer into the line end swatch while pickingLineEndColor is set.
	/// </summary>
	private void buttonLineEndColor_MouseMove(object sender, MouseEventArgs e)
	{
		if (pickingLineEndColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxLineEndColor.BackColor = SamplePixelColor(ptScreen);

			pictureBoxLineEndColor.Update();
		}
	}

	/// <summary>
	/// Final sample for the line end colour, then cursor reset, flag cleared and a preview pass.
	/// </summary>
	private void buttonLineEndColor_MouseUp(object sender, MouseEventArgs e)
	{
		if (pickingLineEndColor)
		{
			Control c = (Control)sender;

			Point ptScreen = c.PointToScreen(new Point(e.X, e.Y));

			pictureBoxLineEndColor.BackColor = SamplePixelColor(ptScreen);

			this.Cursor = Cursors.Default;

			pickingLineEndColor = false;

			Preview_Update();
		}
	}

	/// <summary>
	/// Each line control runs a preview pass, which writes the whole line panel into the item.
	/// </summary>
	private void nudLineThickness_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudLineX1_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void comboBoxRefLineX1_SelectedIndexChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void comboBoxRefLineX2_SelectedIndexChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void comboBoxRefLineY2_SelectedIndexChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberAlphaLineStart_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudNumberAlphaLineEnd_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudLineX2_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudLineY1_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private void nudLineY2_ValueChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	/// <summary>
	/// Loads the item for the first selected row, where row r holds item r - 1.
	/// </summary>
	private void gridGridItems_RegionChanged(object sender, EventArgs e)
	{
		int[] rowList = this.gridGridItems.Selection.GetSelectionRegion().GetRowsIndex();

		Parameters_Update(rowList[0] - 1);
	}

	/// <summary>
	/// Index 0 disables the line end colour, its alpha and its pickers; other indexes enable them.
	/// </summary>
	private void comboBoxLineFill_SelectedIndexChanged(object sender, EventArgs e)
	{
		nudNumberAlphaLineEnd.Enabled = (this.comboBoxLineFill.SelectedIndex == 0 ? false : true);
		buttonLineEndColor.Enabled = (this.comboBoxLineFill.SelectedIndex == 0 ? false : true);
		Create3DLineEndColor.Enabled = (this.comboBoxLineFill.SelectedIndex == 0 ? false : true);

		Preview_Update();
	}

	/// <summary>
	/// The start Y reference reaches the item through the preview pass.
	/// </summary>
	private void comboBoxRefLineY1_SelectedIndexChanged(object sender, EventArgs e)
	{
		Preview_Update();
	}

	private sealed partial class RowHandlerState
	{
		/// <summary>
		/// Form whose model the row's handler refers to.
		/// </summary>
		public FrameEditorForm Owner;
		/// <summary>
		/// Index in frameData.listDrawingItems of the item for this row, fixed when Grid_Update
		/// built the row.
		/// </summary>
		public int RowIndex;
	}
}
