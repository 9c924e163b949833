/*
 * User control holding the state for viewing a decoded frame: a decoder, four bitmaps, frame and
 * info data, zoom, position and size values, a frame index, an auto-refresh flag, image property
 * items, render options and a metadata reader. Construction only runs the designer setup, and
 * disposal releases the designer container before the base control.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GoodFrame;

public sealed partial class FrameViewer: UserControl
{
    private IContainer components = null;
    private FrameDecoder frameDecoder;
    private Bitmap sourceBitmap = null;
    private Bitmap frameBitmap = null;
    private Bitmap previewBitmap = null;
    private Bitmap outputBitmap = null;
    private FrameData2 frameData = null;
    private InfoData2 infoData = null;
    private double zoomFactor;
    private int positionX = 50;
    private int positionY = 50;
    private int sizePercent = 50;
    private int frameIndex;
    private bool autoRefresh = true;
    private PropertyItem[] propertyItems = null;
    /// <summary>
    /// Created at construction, so it starts non-null, unlike the bitmaps and data fields.
    /// </summary>
    private RenderOptions renderOptions = new RenderOptions();
    private FrameMode.MetadataReader metadataReader = null;
    
    public FrameViewer()
    {
        InitializeComponent();
    }
    
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
