// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks.Printing.PrintForm): prints an image of a form
// on the chosen printer, fitted to the page.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
	public class PrintForm
	{
		/// <summary>
		/// Unlike the PowerPacks enum, this one has only these two options; the compatible-mode and
		/// Scrollable options are missing.
		/// </summary>
		public enum PrintOption
		{
			ClientAreaOnly,
			FullWindow
		}

		public PrinterSettings PrinterSettings { get; set; } = new PrinterSettings();

		public void Print(Form TheForm, PrintOption ThePrintOption)
		{
			Rectangle rct = ThePrintOption == PrintOption.ClientAreaOnly ? TheForm.ClientRectangle : new Rectangle(Point.Empty, TheForm.Size);
			using (var bmpForm = new Bitmap(TheForm.Width, TheForm.Height))
			using (var oDocument = new PrintDocument())
			{
				TheForm.DrawToBitmap(bmpForm, new Rectangle(Point.Empty, TheForm.Size));
				if (ThePrintOption == PrintOption.ClientAreaOnly)
				{
					Point ptClient = TheForm.PointToScreen(Point.Empty);
					rct.Offset(ptClient.X - TheForm.Left, ptClient.Y - TheForm.Top);
				}
				oDocument.PrinterSettings = PrinterSettings;
				oDocument.DefaultPageSettings = PrinterSettings.DefaultPageSettings;
				oDocument.PrintPage += (sender, e) =>
				{
					Rectangle rctPage = e.MarginBounds;
					double dblScale = Math.Min(1.0, Math.Min(rctPage.Width / (double)rct.Width, rctPage.Height / (double)rct.Height));
					var rctTarget = new Rectangle(rctPage.Left, rctPage.Top, (int)(rct.Width * dblScale), (int)(rct.Height * dblScale));
					e.Graphics.DrawImage(bmpForm, rctTarget, rct, GraphicsUnit.Pixel);
				};
				// This always prints to the printer, while the real class can also preview or
				// print to a file through its PrintAction property.
				oDocument.Print();
			}
		}
	}
}
