/*
 * Checks NumericSpinner's key filtering and clamping by invoking its protected OnKeyPress and
 * OnValidated through reflection. The decimal separator is read from the current culture, so the
 * expectations hold under any locale.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class NumericSpinnerTests
{
	public NumericSpinnerTests()
	{
		TestHome.Use();
	}

	// Presses a key at the end of the text; true when the spinner refuses it.
	private static bool Refuses(NumericSpinner spinner, char key)
	{
		// The caret is put at the end, so each key is judged as if it were appended to the current
		// text.
		spinner.SelectionStart = spinner.Text.Length;
		KeyPressEventArgs e = new KeyPressEventArgs(key);
		typeof(NumericSpinner).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spinner, new object[] { e });
		// Handled set to true means the spinner swallowed the key.
		return e.Handled;
	}

	[Fact]
	public void TypingRefusesWhatTheFlagsDoNotAllow()
	{
		char separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
		NumericSpinner spinner = new NumericSpinner { AllowDecimal = true, AllowNegative = false, MaxDecimalPlaces = 2u };
		Assert.False(Refuses(spinner, '7'));
		Assert.True(Refuses(spinner, '-'));
		spinner.Text = "7";
		Assert.True(Refuses(spinner, 'a'));
		Assert.False(Refuses(spinner, separator));
		spinner.Text = "7" + separator + "25";
		// With two decimal places already typed, both a second separator and a third digit are
		// refused.
		Assert.True(Refuses(spinner, separator));
		Assert.True(Refuses(spinner, '3'));
		spinner = new NumericSpinner { AllowNegative = true };
		Assert.False(Refuses(spinner, '-'));
		spinner.Text = "7";
		// This new spinner leaves AllowDecimal unset, so the separator is refused.
		Assert.True(Refuses(spinner, separator));
	}

	[Fact]
	public void ValidationClampsBeforeTheValidatedHandler()
	{
		NumericSpinner spinner = new NumericSpinner { MinimumValue = 0m, MaximumValue = 255m, Text = "300" };
		string seen = null;
		spinner.Validated += delegate { seen = spinner.Text; };
		MethodInfo onValidated = typeof(NumericSpinner).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic);
		onValidated.Invoke(spinner, new object[] { EventArgs.Empty });
		// 300 is clamped to MaximumValue 255 before the Validated handler reads the text.
		Assert.Equal("255", seen);
		Assert.Equal(255, spinner.AsInteger());
		spinner.Text = string.Empty;
		onValidated.Invoke(spinner, new object[] { EventArgs.Empty });
		// Empty text stays empty instead of being clamped, and AsInteger reads it as 0.
		Assert.Equal(string.Empty, seen);
		Assert.Equal(0, spinner.AsInteger());
	}
}
