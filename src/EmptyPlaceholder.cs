/*
 * Declares an empty sealed class with no members or behavior.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

public sealed class EmptyPlaceholder {}
