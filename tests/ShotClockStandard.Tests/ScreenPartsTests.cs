using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GALRARIX.LED;
using Xunit;

namespace ShotClockStandard.Tests
{
	public class ScreenPartsTests
	{
		// An LED set up the way the screens' designers do it (properties in designer order)
		private static LEDTime Led(int FontSize, int Horiz, int Separator, int Vertical, long[] Parts, int Spacing, string Text, LEDTime.TextModeEnum Mode, LEDTypeEnum DigitType = LEDTypeEnum.Segments)
		{
			var led = new LEDTime();
			led.BackColor = Color.Black;
			led.DigitType = DigitType;
			led.FontSize = FontSize;
			led.ForeColor = Color.Red;
			led.PaddingHoriz = Horiz;
			led.PaddingSeparator = Separator;
			led.PaddingVertical = Vertical;
			led.Parts = Parts;
			led.SeparatorColor = Color.White;
			led.ShowSeparators = true;
			led.Spacing = Spacing;
			led.Text = Text;
			led.TextMode = Mode;
			return led;
		}

		private static string Digits(Control Led)
		{
			return string.Concat(Led.Controls.OfType<LEDDigit>().OrderBy(d => d.Left).Select(d => d.Text));
		}

		// pixels drawn in the fore colour (red) by the digits
		private static int LitPixels(Control Led)
		{
			return Led.Controls.OfType<LEDDigit>().Sum(d => LitPixelsOfDigit(d));
		}

		private static int LitPixelsOfDigit(Control Digit)
		{
			using (var bmp = new Bitmap(Digit.Width, Digit.Height))
			{
				Digit.DrawToBitmap(bmp, new Rectangle(Point.Empty, Digit.Size));
				int iLit = 0;
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
						if (bmp.GetPixel(x, y).R > 128 && bmp.GetPixel(x, y).G < 64)
							iLit++;
				return iLit;
			}
		}

		[Theory]
		[InlineData(LEDTypeEnum.Segments)]
		[InlineData(LEDTypeEnum.SegmentsThicker)]
		[InlineData(LEDTypeEnum.DotMatrix5x9)]
		[InlineData(LEDTypeEnum.Font)]
		public void LedTimeShowsShotClockTimesInEachDigitType(LEDTypeEnum DigitType)
		{
			var led = Led(60, 6, 3, 4, new long[] { 9, 9 }, 5, "2 4", LEDTime.TextModeEnum.Raw, DigitType);
			Assert.Equal("24", Digits(led));
			int iLit24 = LitPixels(led);
			led.Text = "4.9";
			Assert.Equal("49", Digits(led));
			led.Text = "";
			Assert.Equal("  ", Digits(led));
			Assert.True(iLit24 > LitPixels(led), "digits are drawn in the fore colour");

			var ledClock = Led(60, 6, 3, 4, new long[] { 9, 99 }, 5, "1:56", LEDTime.TextModeEnum.Interpreted, DigitType);
			Assert.Equal("156", Digits(ledClock));
		}

		[Fact]
		public void LedTimeSizesItselfAsItsDesignersExpect()
		{
			// control screen, portrait screen, landscape main clock and shot clock, penalty time (narrow leading 1)
			Assert.Equal(new Size(53, 37), Led(29, 6, 3, 4, new long[] { 9, 9 }, 5, "3 5", LEDTime.TextModeEnum.Raw).Size);
			Assert.Equal(new Size(384, 285), Led(233, 27, 23, 26, new long[] { 9, 9 }, 38, "3.5", LEDTime.TextModeEnum.Raw).Size);
			Assert.Equal(new Size(384, 145), Led(125, 10, 15, 10, new long[] { 99, 99 }, 22, "23:45", LEDTime.TextModeEnum.Interpreted).Size);
			Assert.Equal(new Size(386, 299), Led(253, 23, 15, 23, new long[] { 9, 9 }, 6, "3 5", LEDTime.TextModeEnum.Raw).Size);
			Assert.Equal(new Size(97, 37), Led(29, 6, 5, 4, new long[] { 19, 99 }, 10, "1:56", LEDTime.TextModeEnum.Interpreted).Size);

			// player number and digit preview
			var ledn = new LEDNumber { FontSize = 29, MaxValue = 99, PaddingHoriz = 6, PaddingVertical = 4, Spacing = 10, Text = "76" };
			Assert.Equal(new Size(54, 37), ledn.Size);
			Assert.Equal("76", Digits(ledn));
			Assert.Equal(new Size(35, 55), new LEDNumber { FontSize = 45, MaxValue = 9, PaddingHoriz = 5, PaddingVertical = 5, Spacing = 10 }.Size);
		}

		[Fact]
		public void LedTextFillsPositionsFromTheRight()
		{
			// Raw: one character per position, right-aligned; the separator takes a position
			var led = Led(29, 6, 3, 4, new long[] { 9, 9 }, 5, "5", LEDTime.TextModeEnum.Raw);
			Assert.Equal(" 5", Digits(led));
			led.Text = "12 4";
			Assert.Equal("24", Digits(led));

			// Interpreted: the last parts of the text fill the last parts, each right-aligned in its digits
			var ledClock = Led(29, 6, 3, 4, new long[] { 99, 99 }, 5, "7", LEDTime.TextModeEnum.Interpreted);
			Assert.Equal("   7", Digits(ledClock));
			ledClock.Text = "1:2:03";
			Assert.Equal(" 203", Digits(ledClock));
		}
	}
}
