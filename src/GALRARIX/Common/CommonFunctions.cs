/*
 * Static helpers for a Windows Forms interface: they walk a control tree to push a setting (LED
 * digit type, a late-bound property path, or a PreviewKeyDown handler) onto matching descendants,
 * rescale PowerPacks shapes, place dialogs on screen, resize images, format the clock for an LED
 * time display, copy text to the clipboard and print a control or form. The tree walkers share one
 * pattern: a public entry turns its skip list into names or a list, then a private recursive
 * method visits Controls and stops descending at ISkipChildControls containers. The centering
 * helpers chain: center a rectangle in a parent, then push it back inside the working area of its
 * screen. ZoomSizeInSize is shared by image fitting and printing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace GALRARIX.Common
{
    internal static partial class CommonFunctions
    {
        #region SetDigitType
        /// <summary>
        /// Sets the digit type of all LED objects contained in the specified container
        /// </summary>
        /// <param name="SkipControls">A collection of controls to skip when checking for LED objects (by reference for better performance)</param>
        public static void SetDigitType(Control Container, LED.LEDTypeEnum NewDigitType, [Optional, DefaultParameterValue(null)] ref Microsoft.VisualBasic.Collection SkipControls)
        {
            Control _Container = Container;
            var _NewDigitType = NewDigitType;
            var _SkipControls = default(Microsoft.VisualBasic.Collection);
            // The skip list is converted to names once, so the recursion does a key lookup per
            // child; a null list stays null and means nothing is skipped.
            _SkipControls = ControlCollectionToNameCollection(ref SkipControls);
            SetDigitTypeInternal(_Container, _NewDigitType, ref _SkipControls);
        }

        /// <summary>
        /// Depth-first walk over every descendant of Container; only LEDNumber and LEDTime controls
        /// are changed, and every other control is only traversed.
        /// </summary>
        private static void SetDigitTypeInternal(Control Container, LED.LEDTypeEnum NewDigitType, ref Microsoft.VisualBasic.Collection SkipControls)
        {
            foreach (Control chd in Container.Controls)
            {
                if (SkipControls != null)
                {
                    // A skipped control is passed over entirely: its DigitType is left alone and
                    // its children are not visited either, because continue runs before the
                    // recursion.
                    if (SkipControls.Contains(chd.Name))
                        continue;
                }
                if (chd is LED.LEDNumber)
                    ((LED.LEDNumber)chd).DigitType = NewDigitType;
                else if (chd is LED.LEDTime)
                    ((LED.LEDTime)chd).DigitType = NewDigitType;

                // A control that implements ISkipChildControls still gets its own DigitType set
                // above, but its children are left untouched.
                if (chd.HasChildren && !(chd is GALRARIX.CommonInterfaces.ISkipChildControls))
                    SetDigitTypeInternal(chd, NewDigitType, ref SkipControls);
            }
        }
        #endregion

        #region SetProperty
        /// <summary>
        /// Sets a property to the specified value (works with all properties, including nested properties, and in casting mismatches. Doesn't work with indexed properties.)
        /// </summary>
        /// <param name="Container">The container for all the controls you wish to set the property value for</param>
        /// <param name="ControlType">Only takes effect on controls under container that have this type</param>
        /// <param name="PropertyName">Can be nested (we bind to the final property). Does not accept indexed properties.</param>
        /// <param name="SkipControls">Never set the property for these controls</param>
        /// <remarks>Can be used for indexed properties (setting the same property value on all elements in a control array), when using this notation: "foo(1).Bar"</remarks>
        public static void SetProperty(ref Control Container, ref Type ControlType, ref string PropertyName, ref object PropertyValue, [Optional, DefaultParameterValue(null)] ref Microsoft.VisualBasic.Collection SkipControls)
        {
            // The ref locals alias the caller's variables, so they are passed on unchanged; only
            // the skip list is converted, into a name collection that SetPropertyInternal looks up
            // per child.
            ref var _Container = ref Container;
            ref var _ControlType = ref ControlType;
            ref var _PropertyName = ref PropertyName;
            ref var _PropertyValue = ref PropertyValue;
            Microsoft.VisualBasic.Collection _SkipControls = ControlCollectionToNameCollection(ref SkipControls);
            SetPropertyInternal(ref _Container, ref _ControlType, ref _PropertyName, ref _PropertyValue, ref _SkipControls);
        }

        /// <summary>
        /// Converts a collection of control references to a collection of control names (performance optimization to avoid continually referencing of the Name property in every loop)
        /// </summary>
        public static Microsoft.VisualBasic.Collection ControlCollectionToNameCollection(ref Microsoft.VisualBasic.Collection CtlCollection)
        {
            // Null in means null out, which both recursive walkers read as "skip nothing".
            if (CtlCollection == null)
                return null;
            var Result = new Microsoft.VisualBasic.Collection();
            // Each name is both item and key, so Contains(name) in the walkers is a key lookup;
            // two controls with the same Name make Add throw an ArgumentException, since a
            // Collection key can only be added once.
            foreach (Control ctl in CtlCollection)
                Result.Add(ctl.Name, ctl.Name);
            return Result;
        }

        private static void SetPropertyInternal(ref Control Container, ref Type ControlType, ref string PropertyName, ref object PropertyValue, ref Microsoft.VisualBasic.Collection SkipControls)
        {
            // Visits every descendant depth-first; a child may both receive the property and be
            // descended into, so matches nested inside a matching container are set as well.
            foreach (Control chd in Container.Controls)
            {
                if (SkipControls != null && SkipControls.Contains(chd.Name))
                    continue;
                // IsInstanceOfType matches the type itself, derived types and implemented
                // interfaces, so passing typeof(Control) sets the property on every non-skipped
                // descendant.
                if (ControlType.IsInstanceOfType(chd))
                    SetPropertyPath(chd, PropertyName, PropertyValue);

                // As in SetDigitTypeInternal, a skipped control loses its whole subtree, while an
                // ISkipChildControls control is set itself but not searched inside.
                if (chd.HasChildren && !(chd is GALRARIX.CommonInterfaces.ISkipChildControls))
                {
                    Control chdContainer = chd;
                    SetPropertyInternal(ref chdContainer, ref ControlType, ref PropertyName, ref PropertyValue, ref SkipControls);
                }
            }
        }

        /// <summary>
        /// Sets Target.a.b(1).c = Value: each step but the last is read (an index picks an item of a list), the last is set
        /// </summary>
        private static void SetPropertyPath(object Target, string PropertyPath, object Value)
        {
            // Example: "Items(2).Text" splits into "Items(2)" and "Text"; the first step reads
            // Items, casts it to IList and moves Target to item 2; the last step late-sets Text on
            // that item to Value.
            string[] sSteps = PropertyPath.Split('.');
            for (int i = 0; i < sSteps.Length; i++)
            {
                // Each step must be a word name optionally followed by a parenthesized decimal
                // index; spaces around the dots are trimmed before matching.
                Match oStep = Regex.Match(sSteps[i].Trim(), @"^(\w+)(?:\((\d+)\))?$");
                string sName = oStep.Groups[1].Value;
                bool bLast = i == sSteps.Length - 1;
                // Only the last step writes; every earlier step replaces Target with what it
                // reads, so the chain is followed one object at a time.
                if (!oStep.Groups[2].Success && bLast)
                    NewLateBinding.LateSet(Target, null, sName, new object[] { Value }, null, null);
                else if (!oStep.Groups[2].Success)
                    Target = NewLateBinding.LateGet(Target, null, sName, new object[0], null, null, null);
                else
                {
                    // An indexed step requires the named property to return an IList, otherwise
                    // the cast throws InvalidCastException; the index is used as the IList's
                    // zero-based position.
                    var oList = (System.Collections.IList)NewLateBinding.LateGet(Target, null, sName, new object[0], null, null, null);
                    // int.Parse throws OverflowException when the digits exceed the int range; an
                    // index past the list's end fails in the list's own indexer.
                    int iIndex = int.Parse(oStep.Groups[2].Value);
                    if (bLast)
                        oList[iIndex] = Value;
                    else
                        Target = oList[iIndex];
                }
            }
        }
        #endregion

        #region Scale Shapes
        /// <summary>
        /// Scales each shape in the container by Factor, touching only the dimensions flagged in
        /// Specified; widths and X use Factor.Width, heights and Y use Factor.Height, and every
        /// result is rounded to whole pixels with Math.Round, which rounds halves to even.
        /// </summary>
        public static void ScaleShapes(ref Microsoft.VisualBasic.PowerPacks.ShapeContainer TheShapeContainer, SizeF Factor, BoundsSpecified Specified)
        {
            // Every shape has a border-width and its form of positioning
            // SimpleShapes have Bounds (Size, X and Y) (shape, oval, rectangle)
            // LineShapes don't have Size, X, or Y because the Size is based on the X1,X2,Y1, and Y2 coordinates

            foreach (Microsoft.VisualBasic.PowerPacks.Shape shp in TheShapeContainer.Shapes)
            {
                // Border width follows the horizontal factor only, and only when Width is flagged;
                // e.g. a border of 3 with factor 1.5 becomes Math.Round(4.5) = 4.
                if ((Specified & BoundsSpecified.Width) == BoundsSpecified.Width)
                    shp.BorderWidth = (int)Math.Round(shp.BorderWidth * Factor.Width);    // BorderWidth isn't a size; but we need it to be proportionate

                if (shp is Microsoft.VisualBasic.PowerPacks.SimpleShape)
                {
                    var simpleShape = ((Microsoft.VisualBasic.PowerPacks.SimpleShape)shp);
                    // Rectangle is a value type, so Bounds is a copy that must be written back
                    // through the setter below for the changes to apply; e.g. factor 1.5 with X
                    // and Width flagged turns X 10, Width 20 into X 15, Width 30.
                    Rectangle Bounds = simpleShape.Bounds;
                    if ((Specified & BoundsSpecified.Width) == BoundsSpecified.Width)
                        Bounds.Width = (int)Math.Round(Bounds.Width * Factor.Width);
                    if ((Specified & BoundsSpecified.Height) == BoundsSpecified.Height)
                        Bounds.Height = (int)Math.Round(Bounds.Height * Factor.Height);
                    if ((Specified & BoundsSpecified.X) == BoundsSpecified.X)
                        Bounds.X = (int)Math.Round(Bounds.X * Factor.Width);
                    if ((Specified & BoundsSpecified.Y) == BoundsSpecified.Y)
                        Bounds.Y = (int)Math.Round(Bounds.Y * Factor.Height);
                    simpleShape.Bounds = Bounds;
                }
                // RectangleShape is itself a SimpleShape, so its bounds were already scaled above;
                // this block adds the corner radius, which follows the width factor.
                if (shp is Microsoft.VisualBasic.PowerPacks.RectangleShape)
                {
                    var RecShp = (Microsoft.VisualBasic.PowerPacks.RectangleShape)shp;
                    if ((Specified & BoundsSpecified.Width) == BoundsSpecified.Width)
                        RecShp.CornerRadius = (int)Math.Round(RecShp.CornerRadius * Factor.Width);
                }
                if (shp is Microsoft.VisualBasic.PowerPacks.LineShape)
                {
                    var LineShp = (Microsoft.VisualBasic.PowerPacks.LineShape)shp;
                    Rectangle Bounds = default(Rectangle);
                    // Width and height are taken from the original endpoints before any of them
                    // changes, and may be negative, which keeps the line's direction.
                    Bounds.Width = LineShp.X2 - LineShp.X1;
                    Bounds.Height = LineShp.Y2 - LineShp.Y1;
                    if ((Specified & BoundsSpecified.X) == BoundsSpecified.X)
                        LineShp.X1 = (int)Math.Round(LineShp.X1 * Factor.Width);
                    // X2 is rebuilt from the possibly moved X1 plus the scaled width; e.g. X1 10,
                    // X2 30, factor 2 with X and Width flagged gives X1 20 and X2 20 + 40 = 60,
                    // while Width alone gives X2 10 + 40 = 50.
                    if ((Specified & BoundsSpecified.Width) == BoundsSpecified.Width)
                        LineShp.X2 = (int)Math.Round(LineShp.X1 + (Bounds.Width * Factor.Width));
                    if ((Specified & BoundsSpecified.Y) == BoundsSpecified.Y)
                        LineShp.Y1 = (int)Math.Round(LineShp.Y1 * Factor.Height);
                    // Y2 follows the same rule against Y1, so with only Height flagged the line
                    // stays anchored at Y1.
                    if ((Specified & BoundsSpecified.Height) == BoundsSpecified.Height)
                        LineShp.Y2 = (int)Math.Round(LineShp.Y1 + (Bounds.Height * Factor.Height));
                }
            }
        }
        #endregion

        #region KeyCodeToStr
        /// <summary>
        /// Turns a key code into a short display name; the listed keys get fixed labels, and all
        /// other codes, including ones combined with modifier flags, fall back to KeysConverter.
        /// </summary>
        public static string KeyCodeToStr(Keys KeyCode)
        {
            switch (KeyCode)
            {
                // OEM keys are labelled with the character on the unshifted key, e.g. Oemplus
                // shows "=" and OemQuestion shows "/".
                case Keys.Oemtilde:
                    return "~";
                case Keys.Capital:
                    return "Caps Lock";
                case Keys.ShiftKey:
                    return "Shift";
                case Keys.ControlKey:
                    return "Ctrl";
                case Keys.Menu:
                    return "Alt";
                case Keys.Delete:
                    return "Delete";
                case Keys.Prior:
                    return "Page Up";
                case Keys.Next:
                    return "Page Down";
                case Keys.Insert:
                    return "Insert";
                case Keys.Back:
                    return "Backspace";
                case Keys.OemOpenBrackets:
                    return "[";
                case Keys.OemCloseBrackets:
                    return "]";
                case Keys.Oemcomma:
                    return ",";
                case Keys.OemPeriod:
                    return ".";
                case Keys.OemQuestion:
                    return "/";
                case Keys.OemPipe:
                    return "\\";
                case Keys.OemSemicolon:
                    return ";";
                case Keys.OemQuotes:
                    return "'";
                case Keys.OemMinus:
                    return "-";
                case Keys.Oemplus:
                    return "=";
                case Keys.LWin:
                    return "Left Windows";
                case Keys.RWin:
                    return "Right Windows";
                case Keys.NumLock:
                    return "Num Lock";
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                    // Subtracting two Keys values yields an int, so NumPad7 becomes "Num Pad 7".
                    return "Num Pad " + (KeyCode - Keys.NumPad0);
                default:
                    var converter = new KeysConverter();
                    return converter.ConvertToString(KeyCode);
            }
        }
        #endregion

        #region ShowDialog + CenterForm

        /// <summary>
        /// Shows the specified Form dialog; without an owner it is centered in the primary screen's working area
        /// </summary>
        public static DialogResult ShowDialogCenteredInOptionalOwner(Form Dialog, System.Windows.Forms.IWin32Window owner = null)
        {
            // Only the owner-less case is centered here; with an owner the dialog's own
            // StartPosition decides where it appears.
            if (owner == null)
            {
                // The start position is saved so the form leaves this method with the setting it
                // came in with.
                var originalStartPosition = Dialog.StartPosition; // necessary because changing Form.StartPosition changes the Form location!!! VERRRY APPRECIATED, MICROSOFT!!!
                // Without a primary screen the dialog is shown wherever its StartPosition puts it.
                if (Screen.PrimaryScreen != null)
                {
                    CenterFormInParentBounds(Dialog, Screen.PrimaryScreen.WorkingArea);
                    // Manual is set after the location, so ShowDialog keeps the centered location
                    // instead of applying the previous start position.
                    Dialog.StartPosition = FormStartPosition.Manual; // necessary because changing Form.StartPosition changes the Form location!!! VERRRY APPRECIATED, MICROSOFT!!!
                }
                var result = Dialog.ShowDialog();
                // Restoring happens after the modal dialog closes, so a later ShowDialog of the
                // same form again uses its own start position.
                Dialog.StartPosition = originalStartPosition; // necessary because changing Form.StartPosition changes the Form location!!! VERRRY APPRECIATED, MICROSOFT!!!
                return result;// -V3108
            }
            else
            {
                return Dialog.ShowDialog(owner);// -V3108
            }
        }

        /// <summary>
        /// Centers the specified form in the current screen (determined by the position of the cursor)
        /// </summary>
        public static void CenterFormInCurrentScreen(Form ChildForm)
        {
            // The screen under the mouse pointer is chosen, so with several monitors the form
            // appears on the one in use.
            var screen = Screen.FromPoint(Cursor.Position);
            if (screen == null)
                CenterFormInPrimaryScreen(ChildForm);
            else
                CenterFormInParentBounds(ChildForm, screen.WorkingArea);
        }

        /// <summary>
        /// Does nothing when there is no primary screen.
        /// </summary>
        public static void CenterFormInPrimaryScreen(Form ChildForm)
        {
            if (Screen.PrimaryScreen != null)
                CenterFormInParentBounds(ChildForm, Screen.PrimaryScreen.WorkingArea);
        }

        /// <summary>
        /// Centers over the parent's outer bounds, title bar and borders included, rather than its
        /// client area.
        /// </summary>
        public static void CenterFormInParent(Form ChildForm, Form ParentForm)
        {
            CenterFormInParentBounds(ChildForm, ParentForm.Bounds);
        }

        /// <summary>
        /// Only Location changes, never the size; after centering, the rectangle is pulled back
        /// into the working area of the screen it mostly lies on, so a form centered over a parent
        /// near a screen edge is not left partly offscreen.
        /// </summary>
        public static void CenterFormInParentBounds(Form ChildForm, Rectangle ParentBounds)
        {
            var ChildFormBounds = ChildForm.Bounds;
            ChildFormBounds = CenterBoundsInBounds(ChildFormBounds, ParentBounds);
            ChildFormBounds = PushBoundsIntoVisibleArea(ChildFormBounds);
            ChildForm.Location = ChildFormBounds.Location;
        }

        /// <summary>
        /// Moves the Child Bounds to the center of the Parent Bounds
        /// </summary>
        public static Rectangle CenterBoundsInBounds(Rectangle ChildBounds, Rectangle ParentBounds)
        {
            // Example: parent X 0, Width 1000 and child Width 301 give 0 + 699 / 2 = 349.5,
            // rounded to even as 350; a child wider than its parent gets a negative offset and
            // overhangs both sides equally.
            ChildBounds.X = (int)Math.Round(ParentBounds.X + (ParentBounds.Width - ChildBounds.Width) / 2d);
            ChildBounds.Y = (int)Math.Round(ParentBounds.Y + (ParentBounds.Height - ChildBounds.Height) / 2d);
            return ChildBounds;
        }

        public static Rectangle PushBoundsIntoVisibleArea(Rectangle Bounds)
        {
            // Screen.GetWorkingArea with a rectangle picks the screen holding the largest part of
            // it, minus taskbars and docked bars.
            var VisibleScreen = Screen.GetWorkingArea(Bounds);
            Bounds = PushBoundsIntoContainingBounds(Bounds, VisibleScreen);
            return Bounds;
        }

        public static Rectangle PushBoundsIntoContainingBounds(Rectangle Bounds, Rectangle ContainingBounds)
        {
            // Right and bottom edges are clamped first, then left and top, so when Bounds is
            // larger than the container the top-left edge wins. Example: container 0 to 800 and X
            // 700, Width 200 gives Min(700, 600) = 600; with Width 1000 it gives -200 and then
            // Max(-200, 0) = 0.
            Bounds.X = Math.Min(Bounds.X, ContainingBounds.Right - Bounds.Width);
            Bounds.Y = Math.Min(Bounds.Y, ContainingBounds.Bottom - Bounds.Height);
            Bounds.X = Math.Max(Bounds.X, ContainingBounds.Left);
            Bounds.Y = Math.Max(Bounds.Y, ContainingBounds.Top);
            return Bounds;
        }
        #endregion

        #region Image Resizing
        /// <summary>
        /// Returns the largest size with ItemSize's aspect ratio that fits in ContainerSize; it
        /// scales up as well as down.
        /// </summary>
        public static Size ZoomSizeInSize(Size ItemSize, Size ContainerSize)
        {
            // If the item is relatively wider than the container, width is the limiting side.
            // Example: item 400x200 (ratio 2) in container 300x300 (ratio 1) gives 300 x Round(200
            // * 300 / 400) = 300x150; an item 200x400 gives 150x300.
            if ((double)(ItemSize.Width) / ItemSize.Height > (double)ContainerSize.Width / ContainerSize.Height)
            {
                return new Size(ContainerSize.Width, (int)Math.Round(ItemSize.Height * ((double)ContainerSize.Width / ItemSize.Width)));
            }
            else
            {
                return new Size((int)Math.Round(ItemSize.Width * ((double)ContainerSize.Height / ItemSize.Height)), ContainerSize.Height);
            }
        }

        public static Bitmap ResizeImageHighQualityFitInButton(Image Image, Control Button)
        {
            var ImageSize = Image.Size;
            // The target area is the button's size scaled down by a fixed factor on both sides,
            // leaving a margin around the image, which then keeps its aspect ratio inside that
            // area.
            var fitSize = new Size(
                    (int)Math.Round(Button.Width * 0.69565217391304346d),
                    (int)Math.Round(Button.Height * 0.69565217391304346d)
                );
            var NewImageSize = ZoomSizeInSize(ImageSize, fitSize);
            return ResizeImageHighQuality(Image, NewImageSize);
        }

        public static Bitmap ResizeImageHighQuality(Image Image, Size Size)
        {
            // A zero or negative target, e.g. from a very small button, returns null instead of a
            // bitmap, so callers must be ready for null.
            if (Size.Width <= 0 || Size.Height <= 0)
                return null;
            // The new bitmap keeps the source's pixel format; the source is stretched over the
            // whole target rectangle, so its aspect ratio is kept only when Size already has it.
            var TheImage = new Bitmap(Size.Width, Size.Height, Image.PixelFormat);
            var graphic = Graphics.FromImage(TheImage);
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            graphic.DrawImage(Image, new Rectangle(Point.Empty, Size));
            return TheImage;
        }
        #endregion

        #region Get current time for LED
        /// <summary>
        /// Most useful for LED Time (characters only, no dashes or colons or decimal points) - uses the culture's time separator if it is : or . and otherwise :
        /// </summary>
        public static string GetCurrentTimeForLed()
        {
            var ThisDate = DateAndTime.Now;
            string FormatResult = "";
            string formatText;
            // Formatting with "%:" yields just the culture's time separator; the leading % makes
            // the single character be read as a custom format specifier.
            string separator = Strings.Format(ThisDate, "%:");
            // Only ':' and '.' are used as they are; any other separator is replaced by ':'.
            if (Operators.CompareString(separator, ":", false) != 0 && Operators.CompareString(separator, ".", false) != 0)
                separator = ":";
            // The hour style follows the culture's short time pattern with case-sensitive tests:
            // "HH" is tested before "H" because "HH" contains "H", giving two-digit 24-hour, then
            // one-or-two-digit 24-hour, two-digit 12-hour, and finally one-or-two-digit 12-hour;
            // no AM/PM marker is added.
            string thePattern = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            if (thePattern.Contains("HH"))
                formatText = "HH";
            else if (thePattern.Contains("H"))
                formatText = "%H";
            else if (thePattern.Contains("hh"))
                formatText = "hh";
            else
                formatText = "%h";
            // The % before a lone H or h makes it a custom hour specifier instead of a standard
            // format string.
            FormatResult = Strings.Format(ThisDate, formatText);
            FormatResult = FormatResult + separator + Strings.Format(ThisDate, "mm");
            // Padding to five characters right-aligns a one-digit hour, so 9:05 becomes " 9:05"
            // and fills the same LED positions as 19:05.
            FormatResult = FormatResult.PadLeft(5, ' ');
            return FormatResult;
        }
        #endregion

        #region Copy Text To Clipboard
        /// <summary>
        /// Copies the specified text to the clipboard
        /// </summary>
        public static bool CopyTextToClipboard(string TheText)
        {
            // Not silent: a failure shows the error message box.
            return CopyTextToClipboard(TheText, false);
        }

        /// <summary>
        /// Copies the specified text to the clipboard
        /// </summary>
        public static bool CopyTextToClipboard(string TheText, bool Silent)
        {
            // Retries exactly once after pumping pending window messages, giving another
            // application a chance to release the clipboard.
            bool Success = TryToCopyTextToClipboard(TheText);
            if (!Success)
            {
                Success = true;
                Application.DoEvents();
                Success = TryToCopyTextToClipboard(TheText);
            }
            if (!Success)
            {
                // Silent only suppresses the message; the false return still reports the failure.
                if (!Silent)
                    Interaction.MsgBox("Unable to copy: another application may have the clipboard locked." + "\r\n\r\n" + "Please try again later.", MsgBoxStyle.OkOnly, "Copy Error");
            }

            return Success;
        }

        /// <summary>
        /// Attempts once to copy the specified text to the clipboard
        /// </summary>
        private static bool TryToCopyTextToClipboard(string TheText)
        {
            try
            {
                // An empty text clears the clipboard instead of calling SetText, which rejects an
                // empty string; under Visual Basic comparison rules a null text also compares
                // equal to "" and clears it.
                if (Operators.CompareString(TheText, "", false) == 0)
                    My.MyProject.Computer.Clipboard.Clear();
                else
                    My.MyProject.Computer.Clipboard.SetText(TheText);
            }
            catch (ExternalException)
            {
                // Only ExternalException, which the clipboard raises when it cannot be opened,
                // counts as a failure worth retrying; any other exception propagates to the
                // caller.
                return false;
            }

            return true;
        }
        #endregion

        #region Print Control or Form
        /// <summary>
        /// Prints the specified control.
        /// </summary>
        /// <param name="ControlToPrint">The control to print</param>
        /// <param name="Landscape">If true, prints landscape, otherwise prints portrait</param>
        public static bool PrintControl(System.Windows.Forms.IWin32Window owner, Control ControlToPrint, bool Landscape = true)
        {
            // Create a PrintDocument object
            var docToPrint = new System.Drawing.Printing.PrintDocument();
            // StandardPrintController prints without the page-progress status window.
            docToPrint.PrintController = new System.Drawing.Printing.StandardPrintController();

            // Display PrintDialog. Exit if DialogResult <> OK
            var printDialog1 = new System.Windows.Forms.PrintDialog();
            printDialog1.UseEXDialog = true;
            printDialog1.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            // With an owner the print dialog is modal to that window; without one it is shown
            // owner-less.
            if (owner == null)
            {
                if (printDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    // Cancelling the dialog returns false and nothing is printed.
                    return false;
                }
            }
            else
            {
                if (printDialog1.ShowDialog(owner) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }
            }
            docToPrint.PrinterSettings = printDialog1.PrinterSettings;

            // Landscape is applied after the dialog closes, so it overrides any orientation the
            // user picked there.
            docToPrint.PrinterSettings.DefaultPageSettings.Landscape = Landscape;

            // The handler never sets HasMorePages, so the job is always a single page.
            docToPrint.PrintPage += (object sender, System.Drawing.Printing.PrintPageEventArgs e) =>
            {
                // The snapshot is taken when the page is printed, not when PrintControl was
                // called.
                var ctrlBitmap = new Bitmap(ControlToPrint.Width, ControlToPrint.Height);
                // DrawToBitmap renders the whole control including borders and any title bar, so
                // the client area sits at an offset inside the bitmap that the source rectangle
                // has to skip.
                ControlToPrint.DrawToBitmap(ctrlBitmap, new Rectangle(Point.Empty, ControlToPrint.Size));
                Rectangle SourceRectangle;
                // For a top-level window Location is in screen coordinates, so subtracting it from
                // the client origin's screen position gives the client area's offset from the
                // window's outer corner.
                if (ControlToPrint.Parent == null)
                {
                    // Bounds of the control in absolute document (captured in bmp) coordinates
                    SourceRectangle = new Rectangle(ControlToPrint.PointToScreen(Point.Empty) - (Size)ControlToPrint.Location, ControlToPrint.ClientSize);
                }
                else
                {
                    // For a child control its outer corner on screen is its Location converted
                    // through the parent; the difference to the client origin is again the border
                    // offset inside the bitmap.
                    SourceRectangle = new Rectangle(ControlToPrint.PointToScreen(Point.Empty) - (Size)ControlToPrint.Parent.PointToScreen(ControlToPrint.Location), ControlToPrint.ClientSize);
                }
                Rectangle DestRectangle = default(Rectangle);
                DestRectangle.Location = e.MarginBounds.Location;         // start at the top-left corner of the printable area
                DestRectangle.Size = ZoomSizeInSize(SourceRectangle.Size, e.MarginBounds.Size);  // zooming (scaling) to the smallest dimension that fits in the current graphics object (printable area)
                // Zooming keeps the aspect ratio, so comparing widths is enough to tell that the
                // fit would enlarge; then the control is printed at its pixel size instead.
                if (DestRectangle.Width > SourceRectangle.Width)   // never enlarge beyond the original size
                    DestRectangle.Size = SourceRectangle.Size;
                // The source rectangle is read in bitmap pixels, while the destination uses the
                // page's graphics units.
                e.Graphics.DrawImage(ctrlBitmap, DestRectangle, SourceRectangle, GraphicsUnit.Pixel);
            };

            // Print the document
            docToPrint.Print();

            // True means the job was sent after the user confirmed the dialog.
            return true;
        }

        /// <summary>
        /// Prints the specified form.
        /// </summary>
        /// <param name="FormToPrint">The form to print</param>
        /// <param name="Landscape">If true, prints landscape, otherwise prints portrait</param>
        public static bool PrintForm(System.Windows.Forms.Form FormToPrint, bool Landscape = true)
        {
            // The dialog is owned by the form being printed, so it opens modal to it.
            var printDialog1 = new System.Windows.Forms.PrintDialog();
            printDialog1.UseEXDialog = true;
            printDialog1.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            if (printDialog1.ShowDialog(FormToPrint) != System.Windows.Forms.DialogResult.OK)
                return false;
            var pf = new Microsoft.VisualBasic.PowerPacks.Printing.PrintForm();
            pf.PrinterSettings = printDialog1.PrinterSettings;
            pf.PrinterSettings.DefaultPageSettings.Landscape = Landscape;
            // Only the form's client area is printed, through the PowerPacks PrintForm component,
            // with the printer and orientation chosen above.
            pf.Print(FormToPrint, Microsoft.VisualBasic.PowerPacks.Printing.PrintForm.PrintOption.ClientAreaOnly);
            return true;
        }
        #endregion

        #region PreviewKeyDown

        /// <summary>
        /// Finds the container and its child controls that are instances of the specified types, then adds a handler to all of them
        /// (Caution! May include the container in the collection if the container is the same type as the controls being added the handler)
        /// </summary>
        /// <param name="TheHandler">The method being added as an event handler</param>
        /// <param name="TheContainer">The container in which to find all controls with the specified types recursively</param>
        /// <param name="ControlTypes">An array of types (recommended: Control) to add the handler to (specifying this could add it to the container if the types match)</param>
        /// <param name="SkipControls">The controls to skip</param>.
        public static void AddPreviewKeyDownHandlerToContainerAndChildren(PreviewKeyDownEventHandler TheHandler, Control TheContainer, Type[] ControlTypes, object[] SkipControls)
        {
            // Controls are gathered first and handlers added afterwards, so skip filtering happens
            // in one place; a null ControlTypes leaves the type list empty, nothing matches and no
            // handler is added.
            var TheControls = new List<object>();
            var cTypes = new List<Type>();
            if (ControlTypes != null)
                cTypes.AddRange(ControlTypes);

            // True marks TheContainer as the main container, so it is itself tested against the
            // types and its children are always searched even when it is a UserControl.
            AddPreviewKeyDownHandlerToContainerAndChildrenFindControls(TheContainer, cTypes, TheControls, true);
            AddPreviewKeyDownHandlerToControls(TheHandler, TheControls.ToArray(), SkipControls);
        }

        /// <summary>
        /// Same as the four-argument overload with no controls to skip.
        /// </summary>
        public static void AddPreviewKeyDownHandlerToContainerAndChildren(PreviewKeyDownEventHandler TheHandler, Control TheContainer, Type[] ControlTypes)
        {
            AddPreviewKeyDownHandlerToContainerAndChildren(TheHandler, TheContainer, ControlTypes, null);
        }

        private static void AddPreviewKeyDownHandlerToContainerAndChildrenFindControls(Control TheControl, List<Type> ControlTypes, List<object> TheControls, bool IsMainContainer)
        {
            // Each control is tested before its children, so the list ends up in depth-first,
            // parent-first order.
            AddControlToListIfIsOfControlTypes(TheControl, ControlTypes, TheControls);
            // A nested UserControl is itself added if it matches, but its children are not
            // searched unless it is a ShapeContainer.
            if (!IsMainContainer && TheControl is UserControl && !(TheControl is Microsoft.VisualBasic.PowerPacks.ShapeContainer))
                return; // we don't descend into nested UserControls; only the main container and ShapeContainers get their children checked
            foreach (Control ChildCtrl in TheControl.Controls)
                AddPreviewKeyDownHandlerToContainerAndChildrenFindControls(ChildCtrl, ControlTypes, TheControls, false);
            // Shapes live in the Shapes collection rather than Controls, so a ShapeContainer's
            // shapes are tested separately; shapes are only added, never searched further.
            if (TheControl is Microsoft.VisualBasic.PowerPacks.ShapeContainer)
                foreach (Microsoft.VisualBasic.PowerPacks.Shape ChildShp in ((Microsoft.VisualBasic.PowerPacks.ShapeContainer)TheControl).Shapes)
                    AddControlToListIfIsOfControlTypes(ChildShp, ControlTypes, TheControls);
        }

        private static void AddControlToListIfIsOfControlTypes(object TheControl, List<Type> ControlTypes, List<object> TheControls)
        {
            if (ControlIsInstanceOfControlTypes(TheControl, ControlTypes))
                TheControls.Add(TheControl);
        }

        private static bool ControlIsInstanceOfControlTypes(object TheControl, List<Type> ControlTypes)
        {
            // Returns on the first type that matches; an empty list always gives false.
            foreach (Type T in ControlTypes)
            {
                if (T.IsInstanceOfType(TheControl))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Adds a handler for the PreviewKeyDown event to the specified controls (Control or Shape objects).
        /// </summary>
        /// <param name="TheHandler">The method being added as an event handler</param>
        /// <param name="TheControls">Specifies the controls to add the handler to</param>
        /// <param name="SkipControls">Controls for which a handler never gets added</param>. 
        public static void AddPreviewKeyDownHandlerToControls(PreviewKeyDownEventHandler TheHandler, object[] TheControls, object[] SkipControls)
        {
            var TheSkipControls = new List<object>();
            if (SkipControls != null)
                TheSkipControls.AddRange(SkipControls);
            if (TheControls != null)
            {
                foreach (object TheControl in TheControls)
                {
                    // Skip entries are matched by List.Contains, i.e. by Equals, which for
                    // controls means the same instance; null entries in TheControls are ignored.
                    if (TheControl != null && !TheSkipControls.Contains(TheControl))
                    {
                        // Objects that are neither Control nor Shape are passed over; adding the
                        // handler again to a control that already has it subscribes it a second
                        // time, so it then runs twice per key press.
                        if (TheControl is Control)
                            ((Control)TheControl).PreviewKeyDown += TheHandler;
                        else if (TheControl is Microsoft.VisualBasic.PowerPacks.Shape)
                            ((Microsoft.VisualBasic.PowerPacks.Shape)TheControl).PreviewKeyDown += TheHandler;
                    }
                }
            }
        }
        #endregion

        #region Numeric string parsing

        public static string RemoveNonNumericChars(string TheValue)
        {
            // \D matches any character that is not a decimal digit, so everything but digits is
            // removed; in .NET, \d also covers decimal digits of other scripts.
            return Regex.Replace(TheValue, @"\D+", "", RegexOptions.Multiline);
        }

        public static bool IsOnlyNumericChars(string TheValue)
        {
            // True when removing non-digits changed nothing, i.e. every character is a digit; a
            // null argument makes Regex.Replace throw ArgumentNullException.
            return Operators.CompareString(RemoveNonNumericChars(TheValue), TheValue, false) == 0;
        }
        #endregion
    }
}
