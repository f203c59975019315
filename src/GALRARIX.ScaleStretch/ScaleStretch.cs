/*
 * Keeps a list of items that each wrap one property of a control, reached through getter and
 * setter delegates, and resizes all of them at once. Scale multiplies each current value by a
 * width/height factor, so repeated calls compound. RecordProps saves a snapshot of every value,
 * and StretchProps sets each value to its snapshot times one proportion. RecordProps must run
 * first; otherwise each snapshot still holds its default value and stretching sets the property to
 * zero. Results outside the int range throw OverflowException because of the checked casts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

namespace GALRARIX.ScaleStretch
{
    internal class ScalerStretcher
    {

        private List<IScaleStretchItem> m_oItems = new List<IScaleStretchItem>();

        public void AddItem(IScaleStretchItem Item)
        {
            m_oItems.Add(Item);
        }


        public void Scale(SizeF factor, BoundsSpecified specified)
        {

            // The specified argument is passed on, but none of the item classes here read it.
            m_oItems.ForEach(Item => Item.ScaleProp(factor, specified));

        }


        public void RecordProps()
        {

            m_oItems.ForEach(Item => Item.RecordProp());

        }


        /// <summary>
        /// Each item multiplies its recorded snapshot, not its current value, so two calls with 1.5
        /// give 1.5 times the snapshot, not 2.25.
        /// </summary>
        public void StretchProps(double SizeProportion)
        {

            m_oItems.ForEach(Item => Item.StretchProp(SizeProportion));

        }

    }



    /// <summary>
    /// Holds the target and the two accessor delegates; each subclass supplies its own snapshot
    /// field and arithmetic.
    /// </summary>
    internal abstract class ScaleStretchItem<ScaleStretchControl, ScaleStretchDataType> : IScaleStretchItem
    {

        protected ScaleStretchControl m_oScaleStretchControl;


        public delegate ScaleStretchDataType GetPropDelegate(ScaleStretchControl Target);
        private GetPropDelegate m_oGetProp;

        public delegate void SetPropDelegate(ScaleStretchControl Target, ScaleStretchDataType Value);
        private SetPropDelegate m_oSetProp;


        public abstract void ScaleProp(SizeF factor, BoundsSpecified specified);


        public abstract void RecordProp();


        public abstract void StretchProp(double SizeProportion);


        public ScaleStretchItem(ScaleStretchControl Target, GetPropDelegate GetProp, SetPropDelegate SetProp)
        {

            m_oScaleStretchControl = Target;

            m_oGetProp = GetProp;
            m_oSetProp = SetProp;

        }


        /// <summary>
        /// Every read and write goes through the delegates, so each access queries or updates the
        /// live control rather than a cached copy.
        /// </summary>
        public ScaleStretchDataType Prop
        {

            get
            {

                return m_oGetProp(m_oScaleStretchControl);

            }

            set
            {

                m_oSetProp(m_oScaleStretchControl, value);

            }

        }

    }


    internal class ScaleStretchItemInteger<ScaleStretchControl> : ScaleStretchItem<ScaleStretchControl, int>
    {


        private int m_iRecordedProp;
        private IScaleStretchItem.ScaleDirectionEnum m_lScaleDirection;


        public ScaleStretchItemInteger(ScaleStretchControl Target, GetPropDelegate GetProp, SetPropDelegate SetProp, IScaleStretchItem.ScaleDirectionEnum ScaleDirection)
            : base(Target, GetProp, SetProp)
        {

            m_lScaleDirection = ScaleDirection;

        }


        public override void ScaleProp(SizeF factor, BoundsSpecified specified)
        {

            // A direction other than Width or Height matches no case and leaves the value
            // unchanged. Math.Round rounds halves to even: 15 * 1.5 = 22.5 becomes 22, while 25 *
            // 1.5 = 37.5 becomes 38.
            switch (m_lScaleDirection)
            {

                case IScaleStretchItem.ScaleDirectionEnum.Width:
                    Prop = checked((int)Math.Round((double)(Prop * factor.Width)));
                    break;

                case IScaleStretchItem.ScaleDirectionEnum.Height:
                    Prop = checked((int)Math.Round((double)(Prop * factor.Height)));
                    break;

            }

        }


        public override void RecordProp()
        {
            m_iRecordedProp = Prop;

        }


        public override void StretchProp(double SizeProportion)
        {
            Prop = checked((int)Math.Round(m_iRecordedProp * SizeProportion));

        }

    }

    internal class ScaleStretchItemPadding<ScaleStretchControl> : ScaleStretchItem<ScaleStretchControl, Padding>
    {

        private Padding m_oRecordedProp;


        public ScaleStretchItemPadding(ScaleStretchControl Target, GetPropDelegate GetProp, SetPropDelegate SetProp)
            : base(Target, GetProp, SetProp)
        {

        }


        public override void ScaleProp(SizeF factor, BoundsSpecified specified)
        {

            // Left and Right follow the width factor, and Top and Bottom follow the height factor.
            // Prop is fetched through the getter again for each side.
            Prop = checked(new Padding((int)Math.Round((double)(Prop.Left * factor.Width)), (int)Math.Round((double)(Prop.Top * factor.Height)), (int)Math.Round((double)(Prop.Right * factor.Width)), (int)Math.Round((double)(Prop.Bottom * factor.Height))));

        }


        public override void RecordProp()
        {
            m_oRecordedProp = Prop;

        }


        public override void StretchProp(double SizeProportion)
        {
            // One proportion applies to all four sides; for example, a recorded Left of 10
            // stretched by 1.25 gives 12.5, which rounds to 12.
            Prop = checked(new Padding((int)Math.Round(m_oRecordedProp.Left * SizeProportion), (int)Math.Round(m_oRecordedProp.Top * SizeProportion), (int)Math.Round(m_oRecordedProp.Right * SizeProportion), (int)Math.Round(m_oRecordedProp.Bottom * SizeProportion)));

        }

    }


    internal class ScaleStretchItemSize<ScaleStretchControl> : ScaleStretchItem<ScaleStretchControl, Size>
    {

        private Size m_oRecordedProp;


        public ScaleStretchItemSize(ScaleStretchControl Target, GetPropDelegate GetProp, SetPropDelegate SetProp)
            : base(Target, GetProp, SetProp)
        {

        }


        public override void ScaleProp(SizeF factor, BoundsSpecified specified)
        {

            Prop = checked(new Size((int)Math.Round((double)(Prop.Width * factor.Width)), (int)Math.Round((double)(Prop.Height * factor.Height))));

        }


        public override void RecordProp()
        {
            m_oRecordedProp = Prop;

        }


        public override void StretchProp(double SizeProportion)
        {
            // Width and Height share one proportion, so the recorded aspect ratio is kept apart
            // from rounding.
            Prop = checked(new Size((int)Math.Round(m_oRecordedProp.Width * SizeProportion), (int)Math.Round(m_oRecordedProp.Height * SizeProportion)));

        }

    }
}
