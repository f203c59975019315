/*
 * Records the layout of every control and shape under one container, then rescales them all to the
 * container's current client size by a single uniform factor. RecordProps walks the control tree
 * depth first and stores for each control only the values that its stretch interfaces or its
 * runtime type name mark as scalable. A value left at zero means "leave alone". StretchProps
 * divides the current client size by the recorded baseline, takes the smaller ratio, multiplies
 * each stored value by it and writes it back, centering top-level controls in the space left over.
 * Every pass works from the stored originals, so StretchProps can run on each resize without
 * drift, but RecordProps must be called first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GALRARIX.CommonInterfaces;
using GALRARIX.LED;
using GALRARIX.Options;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.PowerPacks;

namespace GALRARIX.Stretch
{
    /// <summary>
    /// One instance serves one container; each RecordProps call replaces its snapshot, and any
    /// number of StretchProps calls can then follow.
    /// </summary>
    internal class Stretch
    {
        /// <summary>
        /// Snapshot of one control or shape. Most fields are filled only for the types that use
        /// them, and StretchProps treats a zero or empty value as "not recorded" and skips it. A
        /// property whose original value really was zero is therefore never rescaled.
        /// </summary>
        private struct ControlInfo
        {
            /// <summary>
            /// Holds either a Control or a PowerPacks Shape, which is why StretchProps reaches most
            /// properties through late binding.
            /// </summary>
            internal object TheControl;
            internal Point Location;
            internal Size Size;
            /// <summary>
            /// The integer FontSize property of the LED controls, kept apart from the Font-based
            /// size in FontFontSize.
            /// </summary>
            internal int FontSize;
            /// <summary>
            /// Size of the control's own Font. When it is nonzero, StretchProps builds a new Font
            /// at the scaled size.
            /// </summary>
            internal float FontFontSize;
            internal float FontDigitFontSize;
            internal float LabelFontSize;
            internal float TimeFontSize;
            internal int BorderWidth;
            internal int CornerRadius;
            /// <summary>
            /// Endpoints of a LineShape. A line is repositioned from these four values instead of
            /// from Location.
            /// </summary>
            internal int X1;
            internal int X2;
            internal int Y1;
            internal int Y2;
            internal int Spacing;
            internal int PaddingSeparator;
            internal int PaddingHoriz;
            internal int PaddingVertical;
            internal int BoxWidthHours;
            internal int BoxWidthMinutes;
            internal int BoxWidthSeconds;
            internal long LabelWidth;
            /// <summary>
            /// Original ListView column widths by column index. StretchProps reads it using the
            /// list's current column indices.
            /// </summary>
            internal int[] ColumnWidths;
            internal float AlternatingRowFontSize;
            internal Padding AlternatingRowPadding;
            internal float ColumnHeaderFontSize;
            internal Padding ColumnHeaderPadding;
            internal float DefaultFontSize;
            internal Padding DefaultPadding;
            internal float RowHeaderFontSize;
            internal Padding RowHeaderPadding;
            internal float RowDefaultFontSize;
            internal Padding RowDefaultPadding;
            /// <summary>
            /// Original DataGridView column widths. StretchProps walks only the positions present
            /// in both this list and the grid.
            /// </summary>
            internal List<ControlInfoColumn> Columns;
            internal long SpeedDistance;
            internal Padding Margin;
            internal Padding Padding;
            internal long BaseSize;
            internal long BaseSpacing;
            internal Size ShapeSize;
            internal long ShapeSpacing;
            internal float ThicknessProportion;
            internal Size TriangleSize;
            internal Size OvalSize;
            internal int BoxWidth;
            internal int BoxFontSize;
            /// <summary>
            /// Copies a whole Bounds in one step. Setting it fills both Location and Size, and a
            /// non-empty Size is what tells StretchProps to resize the control.
            /// </summary>
            internal Rectangle Bounds
            {
                get
                {
                    Rectangle rect = new Rectangle(Location, Size);
                    return rect;
                }
                set
                {
                    Location = value.Location;
                    Size = value.Size;
                }
            }
        }

        /// <summary>
        /// Wrapper for one recorded DataGridView column width.
        /// </summary>
        private struct ControlInfoColumn
        {
            internal int Width;
        }

        /// <summary>
        /// The root container. Its ClientSize is compared with the baseline, and its direct
        /// children receive the centering shift.
        /// </summary>
        private Control m_oContainer;
        private bool m_FillSpace;
        /// <summary>
        /// Client size at the time of recording; it is the denominator of both ratios in
        /// StretchProps.
        /// </summary>
        private Size m_oInitialSize;
        /// <summary>
        /// Records in depth-first pre-order, with every parent before its children. It stays null
        /// until RecordProps runs.
        /// </summary>
        private Collection m_oSavedProps;
        /// <summary>
        /// Names of controls and shapes to leave out of the recording. It may be null, and each
        /// check allows for that.
        /// </summary>
        private Collection m_oSkipControls;

        public Stretch(ref Control MainContainer, [Optional][DefaultParameterValue(null)] ref Collection SkipControls)
        {
            this.m_oContainer = MainContainer;
            // The skip list is kept as a collection of names, so matching is by Name rather than
            // by object identity.
            this.m_oSkipControls = Common.CommonFunctions.ControlCollectionToNameCollection(ref SkipControls);
        }

        /// <summary>
        /// Uses the container's present client size as the baseline, so call it while the layout is
        /// still at the size it was designed for.
        /// </summary>
        public void RecordProps()
        {
            // Delegates to the overload, which also clears any earlier snapshot.
            this.RecordProps(this.m_oContainer.ClientSize);
        }

        /// <summary>
        /// Replaces the earlier snapshot completely. OverrideSize becomes the baseline in place of
        /// the real client size, for example to record against 800x600 while the form is shown
        /// larger. Passing an empty size makes every later StretchProps call return without doing
        /// anything.
        /// </summary>
        public void RecordProps(Size OverrideSize)
        {
            this.m_oSavedProps = new Collection();
            this.m_oInitialSize = OverrideSize;
            // Children are recorded against the root, starting a fresh list.
            this.RecordChildren(ref this.m_oContainer);
        }

        /// <summary>
        /// Adds one record for each recognised child of MyParent and recurses into that child's
        /// children. A child that is skipped by name, or whose type is not recognised, is passed
        /// over together with its whole subtree, because each continue also jumps past the
        /// recursion at the end of the loop.
        /// </summary>
        private void RecordChildren(ref Control MyParent)
        {
            foreach (Control MyControl in MyParent.Controls)
            {
                // Skipping here also keeps this control's descendants out of the snapshot.
                if (this.m_oSkipControls != null && this.m_oSkipControls.Contains(MyControl.Name))
                {
                    continue;
                }
                // A fresh struct, so every field not set below stays zero and is ignored later.
                ControlInfo cInfo  = new ControlInfo();
                cInfo.TheControl = MyControl;
                // The interface test comes before any type-name test, so a control implementing
                // either interface never reaches the name branches below.
                if (MyControl is IStretchControlStandard || MyControl is IStretchControlCustom)
                {
                    // Location is taken for every interface control, because StretchProps
                    // repositions every record.
                    cInfo.Location = MyControl.Location;
                    if (MyControl is IStretchControlCustom)
                    {
                        ((IStretchControlCustom)MyControl).RecordProps();
                    }
                    if (MyControl is IStretchControlStandard)
                    {
                        // The flag set decides which values are stored, and unflagged values stay
                        // zero and are left alone. For example, with Width flagged but not Height
                        // the record holds Size(w, 0), so StretchProps scales the width and keeps
                        // the control's current height.
                        StretchControlProperties props = ((IStretchControlStandard)MyControl).AutomaticProperties;
                        if ((props & StretchControlProperties.Width) != StretchControlProperties.None)
                        {
                            cInfo.Size.Width = MyControl.Width;
                        }
                        if ((props & StretchControlProperties.Height) != StretchControlProperties.None)
                        {
                            cInfo.Size.Height = MyControl.Height;
                        }
                        if ((props & StretchControlProperties.MarginLeft) != StretchControlProperties.None)
                        {
                            cInfo.Margin.Left = MyControl.Margin.Left;
                        }
                        if ((props & StretchControlProperties.MarginTop) != StretchControlProperties.None)
                        {
                            cInfo.Margin.Top = MyControl.Margin.Top;
                        }
                        if ((props & StretchControlProperties.MarginRight) != StretchControlProperties.None)
                        {
                            cInfo.Margin.Right = MyControl.Margin.Right;
                        }
                        if ((props & StretchControlProperties.MarginBottom) != StretchControlProperties.None)
                        {
                            cInfo.Margin.Bottom = MyControl.Margin.Bottom;
                        }
                        if ((props & StretchControlProperties.PaddingLeft) != StretchControlProperties.None)
                        {
                            cInfo.Padding.Left = MyControl.Padding.Left;
                        }
                        if ((props & StretchControlProperties.PaddingTop) != StretchControlProperties.None)
                        {
                            cInfo.Padding.Top = MyControl.Padding.Top;
                        }
                        if ((props & StretchControlProperties.PaddingRight) != StretchControlProperties.None)
                        {
                            cInfo.Padding.Right = MyControl.Padding.Right;
                        }
                        if ((props & StretchControlProperties.PaddingBottom) != StretchControlProperties.None)
                        {
                            cInfo.Padding.Bottom = MyControl.Padding.Bottom;
                        }
                        if ((props & StretchControlProperties.FontSize) != StretchControlProperties.None)
                        {
                            // Only the size is stored; family and style are taken from the live
                            // font when it is rebuilt.
                            cInfo.FontFontSize = MyControl.Font.Size;
                        }
                    }
                }
                else
                {
                    // Versioned.TypeName gives the short name of the runtime type, and
                    // CompareString with false compares it exactly and case-sensitively. A
                    // subclass with a different name therefore falls through to the final else and
                    // is not recorded.
                    string controlType = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(RuntimeHelpers.GetObjectValue(Microsoft.VisualBasic.CompilerServices.Versioned.TypeName(RuntimeHelpers.GetObjectValue(MyControl))));
                    if (Operators.CompareString(controlType, "LEDNumber", false) == 0)
                    {
                        // The LED controls store no Size. StretchProps scales their FontSize,
                        // digit font, spacing and paddings and moves them, but does not set their
                        // size.
                        LEDNumber MyLED = (LEDNumber)MyControl;
                        cInfo.Location = MyLED.Location;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.FontSize = MyLED.FontSize;
                        // Only the digit font's size is kept; the font is rebuilt from the live
                        // one later.
                        cInfo.FontDigitFontSize = MyLED.FontDigitFont.Size;
                        cInfo.Spacing = MyLED.Spacing;
                        cInfo.PaddingHoriz = MyLED.PaddingHoriz;
                        cInfo.PaddingVertical = MyLED.PaddingVertical;
                    }
                    else if (Operators.CompareString(controlType, "LEDTime", false) == 0)
                    {
                        LEDTime MyLED = (LEDTime)MyControl;
                        cInfo.Location = MyLED.Location;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.FontSize = MyLED.FontSize;
                        cInfo.FontDigitFontSize = MyLED.FontDigitFont.Size;
                        cInfo.Spacing = MyLED.Spacing;
                        cInfo.PaddingHoriz = MyLED.PaddingHoriz;
                        cInfo.PaddingVertical = MyLED.PaddingVertical;
                        // Only LEDTime has a separator padding, so this is the one difference from
                        // the LEDNumber branch.
                        cInfo.PaddingSeparator = MyLED.PaddingSeparator;
                    }
                    else if (Operators.CompareString(controlType, "PictureBox", false) == 0)
                    {
                        // Bounds records both Location and Size, so these controls are resized as
                        // well as moved.
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                    }
                    else if (Operators.CompareString(controlType, "PanelStack", false) == 0)
                    {
                        // Same fields as the picture box branch; the container's children are
                        // recorded by the recursion below.
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                    }
                    else if (Operators.CompareString(controlType, "PanelStackPanel", false) == 0 ||
                        Operators.CompareString(controlType, "PowerPointShow", false) == 0 ||
                        Operators.CompareString(controlType, "MediaPlayer", false) == 0 || 
                        Operators.CompareString(controlType, "PlayVideo2", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                    }
                    else if (Operators.CompareString(controlType, "Panel", false) == 0 || 
                        Operators.CompareString(controlType, "PanelEnhanced", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                    }
                    else if (Operators.CompareString(controlType, "GroupBox", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        // A GroupBox also records its font size, so its caption text scales with
                        // it.
                        cInfo.FontFontSize = MyControl.Font.Size;
                    }
                    else if (Operators.CompareString(controlType, "TableLayoutPanel", false) == 0 || Operators.CompareString(controlType, "TableLayoutPanelEnhanced", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                    }
                    else if (Operators.CompareString(controlType, "Button", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.FontFontSize = MyControl.Font.Size;
                    }
                    else if (Operators.CompareString(controlType, "ButtonTriangleContent", false) == 0)
                    {
                        Common.ButtonTriangleContent MyControlSpecific = (Common.ButtonTriangleContent)MyControl;
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.FontFontSize = MyControl.Font.Size;
                        // The triangle size is kept so StretchProps can scale it like Size, with a
                        // minimum of 1.
                        cInfo.TriangleSize = MyControlSpecific.TriangleSize;
                        cInfo.BorderWidth = MyControlSpecific.BorderWidth;
                    }
                    else if (Operators.CompareString(controlType, "ButtonOvalContent", false) == 0)
                    {
                        Common.ButtonOvalContent MyControlSpecific = (Common.ButtonOvalContent)MyControl;
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.FontFontSize = MyControl.Font.Size;
                        // The oval size follows the same pattern as the triangle size above.
                        cInfo.OvalSize = MyControlSpecific.OvalSize;
                        cInfo.BorderWidth = MyControlSpecific.BorderWidth;
                    }
                    else if (Operators.CompareString(controlType, "TextBox", false) == 0 || Operators.CompareString(controlType, "Label", false) == 0 ||
                        Operators.CompareString(controlType, "LinkLabel", false) == 0 || Operators.CompareString(controlType, "ComboBox", false) == 0 ||
                        Operators.CompareString(controlType, "CheckBox", false) == 0 || Operators.CompareString(controlType, "NumericUpDown", false) == 0 ||
                        Operators.CompareString(controlType, "RadioButton", false) == 0 || Operators.CompareString(controlType, "CharacterLabel", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.FontFontSize = MyControl.Font.Size;
                    }
                    else if (Operators.CompareString(controlType, "TriangleShape", false) == 0)
                    {
                        Common.TriangleShape MyControlSpecific = (Common.TriangleShape)MyControl;
                        // The values are read through the specific type, but they are the same
                        // Bounds, Margin and Padding as the other branches.
                        cInfo.Bounds = MyControlSpecific.Bounds;
                        cInfo.Margin = MyControlSpecific.Margin;
                        cInfo.Padding = MyControlSpecific.Padding;
                        cInfo.BorderWidth = MyControlSpecific.BorderWidth;
                    }
                    else if (Operators.CompareString(controlType, "DiamondShape", false) == 0)
                    {
                        // No Padding is recorded here, so ScalePadding later leaves this control's
                        // current padding unchanged.
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                    }
                    else if (Operators.CompareString(controlType, "DiamondField", false) == 0)
                    {
                        Common.DiamondField MyControlSpecific = (Common.DiamondField)MyControl;
                        // Only Location is kept, so this control is not resized directly; its
                        // BaseSize and BaseSpacing are scaled instead.
                        cInfo.Location = MyControl.Location;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.BaseSize = MyControlSpecific.BaseSize;
                        cInfo.BaseSpacing = MyControlSpecific.BaseSpacing;
                    }
                    else if (Operators.CompareString(controlType, "ShapeList", false) == 0)
                    {
                        Common.ShapeList MyControlSpecific = (Common.ShapeList)MyControl;
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        // ShapeSize is kept in addition to Bounds; StretchProps scales each of its
                        // dimensions only when that dimension is nonzero.
                        cInfo.ShapeSize = MyControlSpecific.ShapeSize;
                    }
                    else if (Operators.CompareString(controlType, "TimeSelect", false) == 0)
                    {
                        TimeSelect MyControlSpecific = (TimeSelect)MyControl;
                        // The checked casts throw OverflowException if a box width does not fit in
                        // an int, which stops the recording of the rest of the tree.
                        cInfo.BoxWidthHours = checked((int)MyControlSpecific.BoxWidthHours);
                        cInfo.BoxWidthMinutes = checked((int)MyControlSpecific.BoxWidthMinutes);
                        cInfo.BoxWidthSeconds = checked((int)MyControlSpecific.BoxWidthSeconds);
                        cInfo.LabelWidth = MyControlSpecific.LabelWidth;
                        cInfo.LabelFontSize = MyControlSpecific.LabelFont.Size;
                        cInfo.TimeFontSize = MyControlSpecific.TimeFont.Size;
                        // Only Location is kept, so no Size is set; the box widths, the label
                        // width and both fonts are scaled instead.
                        cInfo.Location = MyControlSpecific.Location;
                        cInfo.Margin = MyControl.Margin;
                    }
                    else if (Operators.CompareString(controlType, "TimeSelect2", false) == 0)
                    {
                        TimeSelect2 MyControlSpecific = (TimeSelect2)MyControl;
                        cInfo.BoxWidthHours = checked((int)MyControlSpecific.BoxWidthHours);
                        cInfo.BoxWidthMinutes = checked((int)MyControlSpecific.BoxWidthMinutes);
                        cInfo.BoxWidthSeconds = checked((int)MyControlSpecific.BoxWidthSeconds);
                        cInfo.LabelWidth = MyControlSpecific.LabelWidth;
                        cInfo.LabelFontSize = MyControlSpecific.LabelFont.Size;
                        cInfo.TimeFontSize = MyControlSpecific.TimeFont.Size;
                        cInfo.Location = MyControlSpecific.Location;
                        cInfo.Margin = MyControl.Margin;
                    }
                    else if (Operators.CompareString(controlType, "ShapeContainer", false) == 0)
                    {
                        // Record the individual shapes of the container
                        ShapeContainer MyContainer = (ShapeContainer)MyControl;
                        // The ShapeContainer gets no record of its own, and the continue skips the
                        // generic recursion. Its shapes are recorded one by one instead.
                        this.RecordChildrenShapes(ref MyContainer);
                        continue;
                    }
                    else if (Operators.CompareString(controlType, "ListView", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.FontFontSize = MyControl.Font.Size;

                        // Besides the usual bounds and font, the width of every column is stored.
                        ListView tmplv1 = (ListView)MyControl;
                        // The array length equals the column count, so an empty ListView gives a
                        // zero-length array.
                        cInfo.ColumnWidths = new int[tmplv1.Columns.Count - 1 + 1];
                        int MyIndex = 0;
                        // The upper bound is Columns.Count - 1, read through late binding. With no
                        // columns it is -1 and the loop does not run.
                        int loopTo1 = Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(NewLateBinding.LateGet(MyControl, null, "Columns", new object[0], null, null, null), null, "Count", new object[0], null, null, null), 1));
                        for (MyIndex = MyIndex; MyIndex <= loopTo1; MyIndex = checked(MyIndex + 1))
                        {
                            cInfo.ColumnWidths[MyIndex] = tmplv1.Columns[MyIndex].Width;
                        }
                    }
                    else if (Operators.CompareString(controlType, "DataGridView", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;

                        DataGridView tmplv2 = (DataGridView)MyControl;
                        // A style with no font of its own leaves the size at zero, so StretchProps
                        // will not give that style a font.
                        if (tmplv2.AlternatingRowsDefaultCellStyle.Font != null)
                        {
                            cInfo.AlternatingRowFontSize = tmplv2.AlternatingRowsDefaultCellStyle.Font.Size;
                        }
                        // Padding is recorded without a condition; ScalePadding later changes only
                        // the sides that were nonzero here.
                        cInfo.AlternatingRowPadding = tmplv2.AlternatingRowsDefaultCellStyle.Padding;
                        if (tmplv2.ColumnHeadersDefaultCellStyle.Font != null)
                        {
                            cInfo.ColumnHeaderFontSize = tmplv2.ColumnHeadersDefaultCellStyle.Font.Size;
                        }
                        cInfo.ColumnHeaderPadding = tmplv2.ColumnHeadersDefaultCellStyle.Padding;
                        if (tmplv2.DefaultCellStyle.Font != null)
                        {
                            cInfo.DefaultFontSize = tmplv2.DefaultCellStyle.Font.Size;
                        }
                        cInfo.DefaultPadding = tmplv2.DefaultCellStyle.Padding;
                        if (tmplv2.RowHeadersDefaultCellStyle.Font != null)
                        {
                            cInfo.RowHeaderFontSize = tmplv2.RowHeadersDefaultCellStyle.Font.Size;
                        }
                        cInfo.RowHeaderPadding = tmplv2.RowHeadersDefaultCellStyle.Padding;
                        if (tmplv2.RowsDefaultCellStyle.Font != null)
                        {
                            cInfo.RowDefaultFontSize = tmplv2.RowsDefaultCellStyle.Font.Size;
                        }
                        cInfo.RowDefaultPadding = tmplv2.RowsDefaultCellStyle.Padding;
                        // One entry per column, in grid column order.
                        if (tmplv2.Columns != null)
                        {
                            cInfo.Columns = new List<ControlInfoColumn>();
                            foreach (DataGridViewColumn column in tmplv2.Columns)
                            {
                                ControlInfoColumn colInfo = new ControlInfoColumn();
                                colInfo.Width = column.Width;
                                cInfo.Columns.Add(colInfo);
                            }
                        }
                    }
                    else if (Operators.CompareString(controlType, "TextScroll", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                        cInfo.FontFontSize = MyControl.Font.Size;
                        // Read through late binding and converted to long; a zero value is not
                        // rescaled.
                        cInfo.SpeedDistance = Conversions.ToLong(NewLateBinding.LateGet(MyControl, null, "SpeedDistance", new object[0], null, null, null));
                    }
                    else if (Operators.CompareString(controlType, "Highlight", false) == 0)
                    {
                        Common.Highlight MyControlSpecific = (Common.Highlight)MyControl;
                        // Only ThicknessProportion is kept for a Highlight; Location and Size stay
                        // at their defaults.
                        cInfo.ThicknessProportion = MyControlSpecific.ThicknessProportion;
                    }
                    else if (Operators.CompareString(controlType, "ucBall", false) == 0)
                    {
                        cInfo.Bounds = MyControl.Bounds;
                        cInfo.Margin = MyControl.Margin;
                        cInfo.Padding = MyControl.Padding;
                    }
                    else if (Operators.CompareString(controlType, "NumberSelect", false) == 0)
                    {
                        NumberSelect MyControlSpecific = (NumberSelect)MyControl;
                        cInfo.Location = MyControlSpecific.Location;
                        cInfo.Margin = MyControlSpecific.Margin;
                        cInfo.Padding = MyControlSpecific.Padding;
                        // The box font size is rounded to a whole number before it is stored, so
                        // 9.75 becomes 10, and StretchProps scales from that integer.
                        cInfo.BoxFontSize = checked((int)Math.Round((double)MyControlSpecific.BoxFont.Size));
                        cInfo.BoxWidth = MyControlSpecific.BoxWidth;
                    }
                    else
                    {
                        // Unrecognised types are not recorded, and because of this continue their
                        // children are not visited either.
                        continue;
                    }
                }
                // Collection.Add stores a boxed copy of the struct. The array and list fields
                // inside it still point to the same objects.
                this.m_oSavedProps.Add(cInfo, null, null, null);
                // Recursion
                if (!(MyControl is ISkipChildControls) && MyControl.HasChildren | MyControl is ShapeContainer)
                {
                    Control MyChild = MyControl;
                    this.RecordChildren(ref MyChild);
                }
            }
        }

        /// <summary>
        /// Records each shape of a ShapeContainer, appending to the same list so the records stay
        /// in tree order. Shapes have no children, so there is no recursion.
        /// </summary>
        private void RecordChildrenShapes(ref ShapeContainer ParentShape)
        {
            foreach (Shape MyShape in ParentShape.Shapes)
            {
                if (this.m_oSkipControls != null && this.m_oSkipControls.Contains(MyShape.Name))
                {
                    continue;
                }
                ControlInfo cInfo = new ControlInfo();
                cInfo.TheControl = MyShape;
                // BorderWidth is always taken, but a width of zero is never scaled.
                cInfo.BorderWidth = MyShape.BorderWidth;
                // Rectangle and oval shapes derive from SimpleShape. Both record Bounds, so
                // StretchProps resizes and moves them.
                if (MyShape is SimpleShape)
                {
                    SimpleShape MySimple = (SimpleShape)MyShape;
                    cInfo.Bounds = MySimple.Bounds;
                }
                if (MyShape is RectangleShape)
                {
                    RectangleShape MyRect = (RectangleShape)MyShape;
                    // Only rectangles have a corner radius; a radius of zero stays zero.
                    cInfo.CornerRadius = MyRect.CornerRadius;
                }
                // Lines keep Location and Size empty, so StretchProps moves them by their
                // endpoints and never sets a size for them.
                if (MyShape is LineShape)
                {
                    LineShape MyLine = (LineShape)MyShape;
                    cInfo.X1 = MyLine.X1;
                    cInfo.X2 = MyLine.X2;
                    cInfo.Y1 = MyLine.Y1;
                    cInfo.Y2 = MyLine.Y2;
                }
                this.m_oSavedProps.Add(cInfo, null, null, null);
            }
        }

        /// <summary>
        /// Applies the snapshot at the current size. Every value written is the recorded original
        /// times one ratio, never a multiple of the current value, so a call at a given size always
        /// gives the same layout however many resizes came before. SkipControls excludes controls
        /// for this call only and is matched against each record's Name.
        /// </summary>
        public void StretchProps([Optional][DefaultParameterValue(null)] ref Collection SkipControls)
        {
            Point ptContainerShift = new Point(0, 0);
            Size szContainerCurrent = this.m_oContainer.ClientSize;
            // With no client area there is nothing to fit, so the layout is left as it is.
            if (szContainerCurrent.IsEmpty)
            {
                return;
            }
            // With no baseline there is nothing to scale from. This check also covers the case
            // where no snapshot was ever taken, when m_oSavedProps would still be null.
            if (this.m_oInitialSize.IsEmpty)
            {
                return;
            }
            Point ctlNewLoc = new Point(0, 0);
            Size ctlNewSize = new Size(0, 0);
            // Example: with a baseline of 800x600 and a current size of 1000x900, the X ratio is
            // 1.25 and the Y ratio is 1.5.
            double dblProportionX = (double)szContainerCurrent.Width / this.m_oInitialSize.Width;
            double dblProportionY = (double)szContainerCurrent.Height / this.m_oInitialSize.Height;
            double dblProportion = Math.Min(dblProportionX, dblProportionY); // 20150223 No longer distort horizontal or vertival proportions.  Newer behaviour
            // Both axes use the smaller ratio. In the example that is 1.25, so shapes keep their
            // aspect and the extra height becomes empty space.
            dblProportionX = dblProportion;
            dblProportionY = dblProportion;
            // The shift is half of the space left over, floored. In the example, X is Int((1000 -
            // 800*1.25)/2) = 0 and Y is Int((900 - 600*1.25)/2) = 75.
            ptContainerShift.X = checked((int)Math.Round(Microsoft.VisualBasic.Conversion.Int((szContainerCurrent.Width - m_oInitialSize.Width * dblProportion) / 2.0)));
            ptContainerShift.Y = checked((int)Math.Round(Microsoft.VisualBasic.Conversion.Int((szContainerCurrent.Height - m_oInitialSize.Height * dblProportion) / 2.0)));
            // A skip list for this call only, separate from the constructor's list.
            Collection oSkipControls = Common.CommonFunctions.ControlCollectionToNameCollection(ref SkipControls);
            ControlInfo EmptyInfo = default(ControlInfo);
            foreach (object MyInfoObject in m_oSavedProps)
            {
                ControlInfo MyInfo;
                if (MyInfoObject == null)
                {
                    // A null entry is treated as a record with every field zero.
                    MyInfo = EmptyInfo;
                }
                else
                {
                    MyInfo = (ControlInfo)MyInfoObject;
                }
                object MyControl = RuntimeHelpers.GetObjectValue(MyInfo.TheControl);
                // The name is read through late binding because the record may hold a Shape rather
                // than a Control.
                if (oSkipControls != null && oSkipControls.Contains(Microsoft.VisualBasic.CompilerServices.Conversions.ToString(NewLateBinding.LateGet(MyControl, null, "name", new object[0], null, null, null))))
                {
                    continue;
                }
                Control MyControlCast1;
                if (MyControl is Control)
                {
                    MyControlCast1 = (Control)MyControl;
                }
                else
                {
                    // Null for Shapes; the margin and padding steps below are then skipped.
                    MyControlCast1 = null;
                }
                // This is a reference comparison of the parent with the root. Shapes report their
                // ShapeContainer as parent, so the check below also treats shapes in a container
                // placed directly on the root as top-level.
                bool blnParentIsMain = NewLateBinding.LateGet(MyControl, null, "parent", new object[0], null, null, null) == m_oContainer;
                if (!blnParentIsMain)
                {
                    Control MyGroup = (Control)NewLateBinding.LateGet(MyControl, null, "parent", new object[0], null, null, null);
                    if (MyGroup is ShapeContainer)
                    {
                        if (MyGroup.Parent == m_oContainer)
                        {
                            blnParentIsMain = true;
                        }
                    }
                }
                // Specific events that apply to only some controls
                if (MyControlCast1 is IStretchControlCustom)
                {
                    ((IStretchControlCustom)MyControlCast1).StretchProps(dblProportion);
                }
                // Size
                if (!MyInfo.Size.Equals(Size.Empty))
                {
                    // The current size is read first, so a dimension recorded as zero keeps its
                    // present value.
                    object objSize = NewLateBinding.LateGet(MyControl, null, "size", new object[0], null, null, null);
                    if (objSize is null)
                        ctlNewSize = default;
                    else
                        ctlNewSize = (Size)objSize;
                    if (MyInfo.Size.Width > 0)
                    {
                        // The width is rounded and kept at least 1. A width of 33 at 1.25 gives
                        // Round(41.25) = 41; at a ratio of 0.01 it gives 0, which is raised to 1.
                        ctlNewSize.Width = Microsoft.VisualBasic.Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.Size.Width * dblProportion)), 1));
                    }
                    if (MyInfo.Size.Height > 0)
                    {
                        ctlNewSize.Height = Microsoft.VisualBasic.Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.Size.Height * dblProportion)), 1));
                    }
                    NewLateBinding.LateSet(MyControl, null, "size", new object[] { ctlNewSize }, null, null);
                }
                // Margin               
                if (MyControlCast1 != null)
                {
                    // Padding is a struct, so the value is read, scaled in a local copy and
                    // assigned back.
                    Padding tmpPad = MyControlCast1.Margin;
                    this.ScalePadding(ref tmpPad, MyInfo.Margin, dblProportion);
                    MyControlCast1.Margin = tmpPad;
                }
                if (MyControlCast1 != null)
                {
                    Padding tmpPad = MyControlCast1.Padding;
                    this.ScalePadding(ref tmpPad, MyInfo.Padding, dblProportion);
                    MyControlCast1.Padding = tmpPad;
                }
                // Font sizes
                if (MyInfo.FontFontSize > 0f)
                {
                    // The font is rebuilt from the recorded size, not the current one. A 9pt font
                    // at 1.25 becomes Int(11.25) = 11pt.
                    Font tmpFont = (Font)NewLateBinding.LateGet(MyControl, null, "font", new object[0], null, null, null);
                    NewLateBinding.LateSet(MyControl, null, "font", new object[] { GetAdjustedFont(ref tmpFont, MyInfo.FontFontSize, dblProportion) }, null, null);
                }
                // Line/Border Width
                if (MyInfo.BorderWidth > 0)
                {
                    // Conversion.Int floors the product. A border of 3 at 1.25 gives 3, and unlike
                    // sizes there is no minimum, so a border of 1 at 0.5 gives 0.
                    NewLateBinding.LateSet(MyControl, null, "borderwidth", new object[] { Conversion.Int(MyInfo.BorderWidth * dblProportion) }, null, null);
                }
                // Corner radius
                if (MyInfo.CornerRadius > 0)
                {
                    NewLateBinding.LateSet(MyControl, null, "cornerradius", new object[] { Conversion.Int(MyInfo.CornerRadius * dblProportion) }, null, null);
                }
                // LED things
                if (MyInfo.FontSize > 0)
                {
                    // The LED FontSize is rounded and kept at least 1, so 20 at 1.25 gives 25.
                    NewLateBinding.LateSet(MyControl, null, "fontsize", new object[] { Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.FontSize * dblProportion)), 1)) }, null, null);
                }
                if (MyInfo.FontDigitFontSize > 0f)
                {
                    Font tmpFont = (Font)NewLateBinding.LateGet(MyControl, null, "FontDigitFont", new object[0], null, null, null);
                    // The digit font keeps the live font's family and style and takes only the
                    // scaled size.
                    NewLateBinding.LateSet(MyControl, null, "FontDigitFont", new object[] { GetAdjustedFont(ref tmpFont, MyInfo.FontDigitFontSize, dblProportion) }, null, null);
                }
                if (MyInfo.Spacing > 0)
                {
                    // Spacing and the LED paddings are floored, so a spacing of 5 at 1.25 gives
                    // Int(6.25) = 6.
                    NewLateBinding.LateSet(MyControl, null, "Spacing", new object[] { Conversion.Int(MyInfo.Spacing * dblProportion) }, null, null);
                }
                if (MyInfo.PaddingSeparator > 0)
                {
                    NewLateBinding.LateSet(MyControl, null, "PaddingSeparator", new object[] { Conversion.Int(MyInfo.PaddingSeparator * dblProportion) }, null, null);
                }
                if (MyInfo.PaddingHoriz > 0)
                {
                    NewLateBinding.LateSet(MyControl, null, "PaddingHoriz", new object[] { Conversion.Int(MyInfo.PaddingHoriz * dblProportion) }, null, null);
                }
                if (MyInfo.PaddingVertical > 0)
                {
                    NewLateBinding.LateSet(MyControl, null, "PaddingVertical", new object[] { Conversion.Int(MyInfo.PaddingVertical * dblProportion) }, null, null);
                }

                // Time select control
                if (MyInfo.BoxWidthHours > 0)
                {
                    // The three box widths of the time selectors are floored the same way.
                    NewLateBinding.LateSet(MyControl, null, "BoxWidthHours", new object[] { Conversion.Int(MyInfo.BoxWidthHours * dblProportion) }, null, null);
                }
                if (MyInfo.BoxWidthMinutes > 0)
                {
                    NewLateBinding.LateSet(MyControl, null, "BoxWidthMinutes", new object[] { Conversion.Int(MyInfo.BoxWidthMinutes * dblProportion) }, null, null);
                }
                if (MyInfo.BoxWidthSeconds > 0)
                {
                    NewLateBinding.LateSet(MyControl, null, "BoxWidthSeconds", new object[] { Conversion.Int(MyInfo.BoxWidthSeconds * dblProportion) }, null, null);
                }
                if (MyInfo.LabelWidth > 0L)
                {
                    // LabelWidth is a long, and the product is floored.
                    NewLateBinding.LateSet(MyControl, null, "LabelWidth", new object[] { Conversion.Int(MyInfo.LabelWidth * dblProportion) }, null, null);
                }
                if (MyInfo.LabelFontSize > 0f)
                {
                    Font tmpFont = (Font)NewLateBinding.LateGet(MyControl, null, "LabelFont", new object[0], null, null, null);
                    NewLateBinding.LateSet(MyControl, null, "LabelFont", new object[] { GetAdjustedFont(ref tmpFont, MyInfo.LabelFontSize, dblProportion) }, null, null);
                }
                if (MyInfo.TimeFontSize > 0f)
                {
                    Font tmpFont = (Font)NewLateBinding.LateGet(MyControl, null, "TimeFont", new object[0], null, null, null);
                    NewLateBinding.LateSet(MyControl, null, "TimeFont", new object[] { GetAdjustedFont(ref tmpFont, MyInfo.TimeFontSize, dblProportion) }, null, null);
                }

                // List views and data grid views 
                if (MyInfo.ColumnWidths != null)
                {
                    int MyIndex = 0;
                    int loopTo2 = Conversions.ToInteger(Operators.SubtractObject(NewLateBinding.LateGet(NewLateBinding.LateGet(MyControl, null, "Columns", new object[0], null, null, null), null, "Count", new object[0], null, null, null), 1));
                    for (MyIndex = MyIndex; MyIndex <= loopTo2; MyIndex = checked(MyIndex + 1))
                    {
                        // Use the Item indexer rather than a foreach or anything else below!
                        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(NewLateBinding.LateGet(MyControl, null, "Columns", new object[0], null, null, null), null, "Item", new object[] { MyIndex }, null, null, new bool[] { true }), null, "Width", new object[] { Conversion.Int(MyInfo.ColumnWidths[MyIndex] * dblProportion) }, null, null, false, true);
                    }
                }
                // The cell style objects are changed in place. Fonts are rebuilt only for styles
                // that had a font when recorded, while every padding goes through ScalePadding,
                // which leaves zero-recorded sides alone.
                if (MyControl is DataGridView)
                {
                    DataGridView MyDGV = (DataGridView)MyControl;
                    if (MyInfo.AlternatingRowFontSize > 0f)
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.AlternatingRowsDefaultCellStyle;
                        Font tmpFont = tmpStyle.Font;
                        // The new font keeps the style's family and style but takes the scaled
                        // recorded size.
                        tmpStyle.Font = this.GetAdjustedFont(ref tmpFont, MyInfo.AlternatingRowFontSize, dblProportion);
                    }
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.AlternatingRowsDefaultCellStyle;
                        Padding tmpPad = tmpStyle.Padding;
                        this.ScalePadding(ref tmpPad, MyInfo.AlternatingRowPadding, dblProportion);
                        tmpStyle.Padding = tmpPad;
                    }
                    if (MyInfo.ColumnHeaderFontSize > 0f)
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.ColumnHeadersDefaultCellStyle;
                        Font tmpFont = tmpStyle.Font;
                        tmpStyle.Font = this.GetAdjustedFont(ref tmpFont, MyInfo.ColumnHeaderFontSize, dblProportion);
                    }
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.ColumnHeadersDefaultCellStyle;
                        Padding tmpPad = tmpStyle.Padding;
                        this.ScalePadding(ref tmpPad, MyInfo.ColumnHeaderPadding, dblProportion);
                        tmpStyle.Padding = tmpPad;
                    }
                    if (MyInfo.DefaultFontSize > 0f)
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.DefaultCellStyle;
                        Font tmpFont = tmpStyle.Font;
                        tmpStyle.Font = this.GetAdjustedFont(ref tmpFont, MyInfo.DefaultFontSize, dblProportion);
                    }
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.DefaultCellStyle;
                        Padding tmpPad = tmpStyle.Padding;
                        this.ScalePadding(ref tmpPad, MyInfo.DefaultPadding, dblProportion);
                        tmpStyle.Padding = tmpPad;
                    }
                    if (MyInfo.RowHeaderFontSize > 0f)
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.RowHeadersDefaultCellStyle;
                        Font tmpFont = tmpStyle.Font;
                        tmpStyle.Font = this.GetAdjustedFont(ref tmpFont, MyInfo.RowHeaderFontSize, dblProportion);
                    }
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.RowHeadersDefaultCellStyle;
                        Padding tmpPad = tmpStyle.Padding;
                        this.ScalePadding(ref tmpPad, MyInfo.RowHeaderPadding, dblProportion);
                        tmpStyle.Padding = tmpPad;
                    }
                    if (MyInfo.RowDefaultFontSize > 0f)
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.RowsDefaultCellStyle;
                        Font tmpFont = tmpStyle.Font;
                        tmpStyle.Font = this.GetAdjustedFont(ref tmpFont, MyInfo.RowDefaultFontSize, dblProportion);
                    }
                    {
                        DataGridViewCellStyle tmpStyle = MyDGV.RowsDefaultCellStyle;
                        Padding tmpPad = tmpStyle.Padding;
                        this.ScalePadding(ref tmpPad, MyInfo.RowDefaultPadding, dblProportion);
                        tmpStyle.Padding = tmpPad;
                    }
                    if (MyInfo.Columns != null)
                    {
                        int MyIndex = 0;
                        // The bound is the smaller of the two counts, so columns added or removed
                        // since recording cannot overrun either list.
                        int loopTo3 = checked(Math.Min(MyInfo.Columns.Count - 1, MyDGV.Columns.Count - 1));
                        for (MyIndex = MyIndex; MyIndex <= loopTo3; MyIndex = checked(MyIndex + 1))
                        {
                            ControlInfoColumn MyColInfo = MyInfo.Columns[MyIndex];
                            DataGridViewColumn MyColumn = MyDGV.Columns[MyIndex];
                            // Math.Round is used here instead of Conversion.Int, so a width of 75
                            // at 1.25 gives 94 where floor would give 93.
                            MyColumn.Width = checked((int)Math.Round(MyColInfo.Width * dblProportion));
                        }
                    }
                }

                // Text scroll control
                if (MyInfo.SpeedDistance > 0L)
                {
                    // The product is passed unrounded, so 10 at 1.25 gives 12.5; conversion to the
                    // property's type is left to late binding.
                    NewLateBinding.LateSet(MyControl, null, "SpeedDistance", new object[] { MyInfo.SpeedDistance * dblProportion }, null, null);
                }

                // Diamond field
                if (MyInfo.BaseSize > 0L)
                {
                    // BaseSize and BaseSpacing are floored.
                    NewLateBinding.LateSet(MyControl, null, "BaseSize", new object[] { Conversion.Int(MyInfo.BaseSize * dblProportion) }, null, null);
                }
                if (MyInfo.BaseSpacing > 0L)
                {
                    NewLateBinding.LateSet(MyControl, null, "BaseSpacing", new object[] { Conversion.Int(MyInfo.BaseSpacing * dblProportion) }, null, null);
                }

                // Shape List
                if (MyControl is Common.ShapeList)
                {
                    Common.ShapeList MyList = (Common.ShapeList)MyControl;
                    // Starts from the current ShapeSize, so a dimension recorded as zero stays as
                    // it is.
                    Size tmpSiz = MyList.ShapeSize;
                    if (MyInfo.ShapeSize.Width > 0) { tmpSiz.Width = checked((int)Math.Round(Conversion.Int(MyInfo.ShapeSize.Width * dblProportion))); }
                    if (MyInfo.ShapeSize.Height > 0) { tmpSiz.Height = checked((int)Math.Round(Conversion.Int(MyInfo.ShapeSize.Height * dblProportion))); }
                    MyList.ShapeSize = tmpSiz;
                }

                // Highlight rectangle
                if (MyControl is Common.Highlight)
                {
                    Common.Highlight MyHighlightRect = (Common.Highlight)MyControl;
                    // The product is only narrowed to float, not floored, so the proportion stays
                    // fractional.
                    MyHighlightRect.ThicknessProportion = (float)(MyInfo.ThicknessProportion * dblProportion);
                }

                // Triangle size
                if (!MyInfo.TriangleSize.Equals(Size.Empty))
                {
                    // Same pattern as Size: start from the current value, then scale each recorded
                    // dimension with a minimum of 1.
                    object objTriangleSize = NewLateBinding.LateGet(MyControl, null, "TriangleSize", new object[0], null, null, null);
                    if (objTriangleSize is null)
                        ctlNewSize = default;
                    else
                        ctlNewSize = (Size)objTriangleSize;
                    if (MyInfo.TriangleSize.Width > 0)
                    {
                        ctlNewSize.Width = Microsoft.VisualBasic.Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.TriangleSize.Width * dblProportion)), 1));
                    }
                    if (MyInfo.TriangleSize.Height > 0)
                    {
                        ctlNewSize.Height = Microsoft.VisualBasic.Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.TriangleSize.Height * dblProportion)), 1));
                    }
                    NewLateBinding.LateSet(MyControl, null, "TriangleSize", new object[] { ctlNewSize }, null, null);
                }
                // Oval size
                if (!MyInfo.OvalSize.Equals(Size.Empty))
                {
                    // Same pattern again for the oval size.
                    object objOvalSize = NewLateBinding.LateGet(MyControl, null, "OvalSize", new object[0], null, null, null);
                    if (objOvalSize is null)
                        ctlNewSize = default;
                    else
                        ctlNewSize = (Size)objOvalSize;
                    if (MyInfo.OvalSize.Width > 0)
                    {
                        ctlNewSize.Width = Microsoft.VisualBasic.Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.OvalSize.Width * dblProportion)), 1));
                    }
                    if (MyInfo.OvalSize.Height > 0)
                    {
                        ctlNewSize.Height = Microsoft.VisualBasic.Conversion.Int(Math.Max(checked((int)Math.Round(MyInfo.OvalSize.Height * dblProportion)), 1));
                    }
                    NewLateBinding.LateSet(MyControl, null, "OvalSize", new object[] { ctlNewSize }, null, null);
                }

                // Number select
                if (MyInfo.BoxFontSize > 0)
                {
                    Font tmpFont = (Font)NewLateBinding.LateGet(MyControl, null, "BoxFont", new object[0], null, null, null);
                    // The box font is rebuilt from the integer size stored at recording time.
                    NewLateBinding.LateSet(MyControl, null, "BoxFont", new object[] { GetAdjustedFont(ref tmpFont, MyInfo.BoxFontSize, dblProportion) }, null, null);
                }
                if (MyInfo.BoxWidth > 0)
                {
                    // BoxWidth is floored.
                    NewLateBinding.LateSet(MyControl, null, "BoxWidth", new object[] { Conversion.Int(MyInfo.BoxWidth * dblProportion) }, null, null);
                }

                // Location                  
                Point ctrlOffset;
                // Only top-level records get the centering shift. Nested controls are placed
                // relative to their parent, whose record comes earlier in the list and has
                // therefore already been processed.
                if (blnParentIsMain)
                {
                    ctrlOffset = ptContainerShift;
                }
                else
                {
                    ctrlOffset = Point.Empty;
                }
                if (MyControl is LineShape)
                {
                    // The start and end points are scaled and shifted separately. With X1 = 10 and
                    // Y1 = 4 at 1.25 and an offset of (0, 75), StartPoint becomes (12, 80).
                    LineShape tmpLine = (LineShape)MyControl;
                    tmpLine.StartPoint = checked(ctrlOffset + new Size((int)Math.Round(Conversion.Int(MyInfo.X1 * dblProportion)), (int)Math.Round(Conversion.Int(MyInfo.Y1 * dblProportion))));
                    tmpLine.EndPoint = checked(ctrlOffset + new Size((int)Math.Round(Conversion.Int(MyInfo.X2 * dblProportion)), (int)Math.Round(Conversion.Int(MyInfo.Y2 * dblProportion))));
                }
                else
                {
                    // This runs for every record that is not a line, so a record whose Location
                    // was left at its default is placed at the offset point. For example, (40, 20)
                    // at 1.25 with an offset of (0, 75) becomes (50, 100).
                    ctlNewLoc.X = checked((int)Math.Round(ctrlOffset.X + Conversion.Int(MyInfo.Location.X * dblProportion)));
                    ctlNewLoc.Y = checked((int)Math.Round(ctrlOffset.Y + Conversion.Int(MyInfo.Location.Y * dblProportion)));
                    NewLateBinding.LateSet(MyControl, null, "location", new object[] { ctlNewLoc }, null, null);
                }
            }
        }

        /// <summary>
        /// Builds a new Font that copies family, style, unit and GDI settings from FontToAdjust and
        /// changes only the size: the recorded size times the ratio, floored, with a minimum of 1.
        /// A size of 8.5 at 0.1 gives 1. The font passed in is neither changed nor disposed.
        /// </summary>
        private Font GetAdjustedFont(ref Font FontToAdjust, float RecordedFontSize, double SizeProportion)
        {
            return new Font(FontToAdjust.FontFamily, (float)Conversion.Int(Math.Max((double)RecordedFontSize * SizeProportion, 1.0)), FontToAdjust.Style, FontToAdjust.Unit, FontToAdjust.GdiCharSet, FontToAdjust.GdiVerticalFont);
        }

        /// <summary>
        /// Replaces each side of ControlPadding that was nonzero in RecordedPadding with the
        /// floored scaled value and keeps the other sides. With recorded (3, 0, 6, 0), current (2,
        /// 5, 2, 5) and a ratio of 1.25, the result is (3, 5, 7, 5).
        /// </summary>
        private void ScalePadding(ref Padding ControlPadding, Padding RecordedPadding, double SizeProportion)
        {
            Padding tmpPad = ControlPadding;
            if (RecordedPadding.Left > 0)
            {
                // Conversion.Int floors the product and Math.Round only converts the already whole
                // number to int; checked throws OverflowException if it does not fit.
                tmpPad.Left = checked((int)Math.Round(Conversion.Int(RecordedPadding.Left * SizeProportion)));
            }
            if (RecordedPadding.Top > 0)
            {
                tmpPad.Top = checked((int)Math.Round(Conversion.Int(RecordedPadding.Top * SizeProportion)));
            }
            if (RecordedPadding.Right > 0)
            {
                tmpPad.Right = checked((int)Math.Round(Conversion.Int(RecordedPadding.Right * SizeProportion)));
            }
            if (RecordedPadding.Bottom > 0)
            {
                tmpPad.Bottom = checked((int)Math.Round(Conversion.Int(RecordedPadding.Bottom * SizeProportion)));
            }
            // The combined result is written back through the ref parameter, so callers must
            // assign it to the property themselves.
            ControlPadding = tmpPad;
        }
    }
}
