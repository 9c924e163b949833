using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

/// <summary>
/// Text box for numbers: typing is limited to what the flags allow, and on validation the value
/// is brought into MinimumValue..MaximumValue before the Validated handlers run.
/// </summary>
internal class NumericSpinner : TextBox
{
	public bool AllowDecimal { get; set; }
	public bool AllowNegative { get; set; }
	public bool AllowGroupSeparator { get; set; }
	public decimal MinimumValue { get; set; }
	public decimal MaximumValue { get; set; }
	public uint MaxDecimalPlaces { get; set; }

	/// <summary>The value as int; empty (or unreadable) text is 0.</summary>
	public int AsInteger()
	{
		decimal value;
		decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
		return (int)value;
	}

	protected override void OnKeyPress(KeyPressEventArgs e)
	{
		if (!char.IsControl(e.KeyChar))
		{
			// Judge the text as it would be after the key: each character must be allowed where it stands.
			string text = this.Text.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, e.KeyChar.ToString());
			NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
			char decimalSeparator = format.NumberDecimalSeparator[0];
			char groupSeparator = format.NumberGroupSeparator[0];
			char negativeSign = format.NegativeSign[0];
			int decimalAt = -1;
			for (int i = 0; i < text.Length && !e.Handled; i++)
			{
				char c = text[i];
				if (char.IsDigit(c))
					e.Handled = decimalAt >= 0 && i - decimalAt > this.MaxDecimalPlaces;
				else if (c == negativeSign)
					e.Handled = !this.AllowNegative || i != 0;
				else if (c == decimalSeparator && this.AllowDecimal && decimalAt < 0)
					decimalAt = i;
				else
					e.Handled = c != groupSeparator || !this.AllowGroupSeparator || decimalAt >= 0;
			}
		}
		base.OnKeyPress(e);
	}

	protected override void OnValidated(EventArgs e)
	{
		decimal value;
		if (decimal.TryParse(this.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
			&& (value < this.MinimumValue || value > this.MaximumValue))
			this.Text = Math.Min(Math.Max(value, this.MinimumValue), this.MaximumValue).ToString(CultureInfo.CurrentCulture);
		base.OnValidated(e);
	}
}
