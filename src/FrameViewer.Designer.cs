using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GoodFrame;

public sealed partial class FrameViewer
{
	private string caption = string.Empty;

	/// <summary>
	/// Text written under the preview.
	/// </summary>
	public string Caption
	{
		get { return caption; }
		set { caption = value; Invalidate(); }
	}

	/// <summary>
	/// The design to render; null shows only the caption.
	/// </summary>
	public FrameData2 FrameData
	{
		get { return frameData; }
		set { frameData = value; }
	}

	/// <summary>
	/// Logo, watermark and signature drawn over the design; may be null.
	/// </summary>
	public InfoData2 InfoData
	{
		get { return infoData; }
		set { infoData = value; }
	}

	public FrameMode.MetadataReader ReaderMode
	{
		get { return metadataReader; }
		set { metadataReader = value; }
	}

	public RenderOptions RenderOptions
	{
		get { return renderOptions; }
		set { renderOptions = value; }
	}

	/// <summary>
	/// Renders FrameData (and InfoData) into previewBitmap and repaints.
	/// </summary>
	public void UpdatePreview()
	{
		if (previewBitmap != null)
		{
			previewBitmap.Dispose();
			previewBitmap = null;
		}
		if (frameData != null)
		{
			previewBitmap = frameDecoder.Render(frameData, infoData, renderOptions);
		}
		Invalidate();
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		int captionHeight = this.Font.Height + 4;
		Rectangle area = new Rectangle(0, 0, ClientSize.Width, Math.Max(1, ClientSize.Height - captionHeight));
		int bottom = 0;
		if (previewBitmap != null)
		{
			zoomFactor = Math.Min((double)area.Width / previewBitmap.Width, (double)area.Height / previewBitmap.Height);
			int w = (int)(previewBitmap.Width * zoomFactor);
			int h = (int)(previewBitmap.Height * zoomFactor);
			Rectangle dest = new Rectangle((area.Width - w) / 2, (area.Height - h) / 2, w, h);
			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.DrawImage(previewBitmap, dest);
			bottom = dest.Bottom;
		}
		TextRenderer.DrawText(e.Graphics, caption, this.Font, new Rectangle(0, bottom, ClientSize.Width, captionHeight),
			this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
	}

	private void InitializeComponent()
	{
		this.frameDecoder = new FrameDecoder();
		this.SuspendLayout();
		// 
		// FrameViewer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.DoubleBuffered = true;
		this.Name = "FrameViewer";
		this.Size = new System.Drawing.Size(240, 240);
		this.ResumeLayout(false);
	}
}
