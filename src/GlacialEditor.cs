using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GlacialComponents.Controls;

// This is a control template for the inplace editor.
internal sealed class GlacialEditor: TextBox, IGlacialItemHandler {
    
    private System.ComponentModel.Container components;
    protected GLItem editedItem;
    protected GLSubItem editedSubItem;
    protected GlacialList owningList;
    
    public GlacialEditor() {
		InitializeComponent();
	}
    
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        KeyPress += OnEditorKeyPress;
    }

    public GLItem ProcessItem {
	    get { return editedItem; }
	    set { editedItem = value; }
	}
	
	public GLSubItem ProcessSubItem {
	    get { return editedSubItem; }
	    set { editedSubItem = value; }
	}
	
	/// <summary>
	/// Setting these replaces what ProcessRow stored, so ApplyEdit writes to whatever subitem is
	/// set last.
	/// </summary>
	public GlacialList ProcessList {
	    get { return owningList; }
	    set { owningList = value; }
	}
    
    //The GlacialList will call this method to get the value
    public string GetEditText() {
		// Returns the box's current text, which the subitem does not get until ApplyEdit runs.
		return Text;
	}

    //The GlacialList will call this method give a valid item, subitem, and listview
    public bool ProcessRow(GLItem item, GLSubItem subItem, GlacialList glList) {
		//Very important!!! Set border to None and Autosize = false this way
		//the control will look borderless
		BorderStyle = BorderStyle.None;
		AutoSize = false;
		editedItem = item;
		editedSubItem = subItem;
		owningList = glList;
		// subItem must not be null here, or this throws a NullReferenceException.
		Text = subItem.Text;
		
		// Always accepts the row, so the list never has its edit refused.
		return true;
	}
    
    //If the value is changed, the GlacialList will call this method to save/apply the change
    public void ApplyEdit() {
		// Calling this before ProcessRow or ProcessSubItem has set a subitem throws a
		// NullReferenceException.
		editedSubItem.Text = Text;
	}

    protected override void OnPaint(PaintEventArgs pe)
    {
        base.OnPaint(pe);
    }
    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
    }
    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
    }
    private void OnEditorKeyPress(object sender, KeyPressEventArgs e)
    {
    }
}
