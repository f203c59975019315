/*
 * Shows either a text message or a picture, by switching a panel stack between a label panel and a
 * picture panel. Assigning Options pulls out three sub-options: which item to show, the message
 * text and the picture file. Each sub-option is held in a private property that unhooks its change
 * handler from the old object and hooks it to the new one, so later option changes reload only the
 * affected part. Disposal clears these properties, which detaches every handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALRARIX.CommonInterfaces;
using GALRARIX.OptionsModular;

namespace GALRARIX.Common
{
    internal class ContentDisplay : UserControl, IStretchControlStandard, ISkipChildControls
    {
        //Variables
        private TextAutoSize m_oMessageAutoSize;
        /// <summary>
        /// May be null. When it is, no sub-options are held and the display keeps whatever it last
        /// showed.
        /// </summary>
        private ContentDisplayOption m_oOptions;
        /// <summary>
        /// Created in the constructor, but only reaches lblMessage when MessageFont is assigned;
        /// until then the label keeps its designer font.
        /// </summary>
        private Font m_oMessageFont;

        #region "Designer"

        private IContainer components;
        internal PanelStack psMain;
        internal PanelStackPanel pspMessage;
        internal PanelStackPanel pspPicture;
        internal PictureBox picPicture;
        internal Label lblMessage;
        internal TableLayoutPanel tlpMessage;

        /// <summary>
        /// base.Dispose sits in finally so it still runs if disposing the components container
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null) components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds a panel stack whose current panel starts as the message panel. The message label
        /// fills a one-row table layout and centres its text; the picture box fills its panel and
        /// zooms the image while keeping its aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            psMain = new PanelStack();
            pspMessage = new PanelStackPanel();
            tlpMessage = new TableLayoutPanel();
            lblMessage = new Label();
            pspPicture = new PanelStackPanel();
            picPicture = new PictureBox();
            psMain.SuspendLayout();
            pspMessage.SuspendLayout();
            tlpMessage.SuspendLayout();
            pspPicture.SuspendLayout();
            ((ISupportInitialize)picPicture).BeginInit();
            SuspendLayout();
            //
            // psMain
            //
            psMain.BackColor = Color.Transparent;
            psMain.Controls.Add(pspMessage);
            psMain.Controls.Add(pspPicture);
            psMain.CurrentPanel = pspMessage;
            psMain.Dock = DockStyle.Fill;
            psMain.Location = new Point(0, 0);
            psMain.Name = "psMain";
            psMain.Panels = new PanelStackPanel[] { pspMessage, pspPicture };
            psMain.Size = new Size(150, 150);
            psMain.TabIndex = 0;
            psMain.TabStop = false;
            //
            // pspMessage
            //
            pspMessage.BackColor = Color.Transparent;
            pspMessage.Controls.Add(tlpMessage);
            pspMessage.Dock = DockStyle.Fill;
            pspMessage.DoubleBuffered = false;
            pspMessage.Location = new Point(0, 0);
            pspMessage.Name = "pspMessage";
            pspMessage.Size = new Size(150, 150);
            pspMessage.TabIndex = 0;
            //
            // tlpMessage
            //
            tlpMessage.ColumnCount = 1;
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMessage.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tlpMessage.Controls.Add(lblMessage, 0, 0);
            tlpMessage.Dock = DockStyle.Fill;
            tlpMessage.Location = new Point(0, 0);
            tlpMessage.Margin = new Padding(0);
            tlpMessage.Name = "tlpMessage";
            tlpMessage.RowCount = 1;
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpMessage.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            tlpMessage.Size = new Size(150, 150);
            tlpMessage.TabIndex = 1;
            //
            // lblMessage
            //
            lblMessage.AutoSize = true;
            lblMessage.BackColor = Color.Transparent;
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Location = new Point(3, 0);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(144, 150);
            lblMessage.TabIndex = 0;
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            lblMessage.UseMnemonic = false;
            //
            // pspPicture
            //
            pspPicture.BackColor = Color.Transparent;
            pspPicture.Controls.Add(picPicture);
            pspPicture.Dock = DockStyle.Fill;
            pspPicture.DoubleBuffered = false;
            pspPicture.Location = new Point(0, 0);
            pspPicture.Name = "pspPicture";
            pspPicture.Size = new Size(150, 150);
            pspPicture.TabIndex = 1;
            //
            // picPicture
            //
            picPicture.Dock = DockStyle.Fill;
            picPicture.Location = new Point(0, 0);
            picPicture.Name = "picPicture";
            picPicture.Size = new Size(150, 150);
            picPicture.SizeMode = PictureBoxSizeMode.Zoom;
            picPicture.TabIndex = 0;
            picPicture.TabStop = false;
            //
            // ContentDisplay
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(psMain);
            DoubleBuffered = true;
            Name = "ContentDisplay";
            psMain.ResumeLayout(false);
            pspMessage.ResumeLayout(false);
            tlpMessage.ResumeLayout(false);
            tlpMessage.PerformLayout();
            pspPicture.ResumeLayout(false);
            ((ISupportInitialize)picPicture).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region "Construct"

        /// <summary>
        /// The Disposed handler is attached before anything else, so cleanup runs however far
        /// construction got. TextAutoSize is created after InitializeComponent because it needs
        /// lblMessage to exist.
        /// </summary>
        public ContentDisplay()
        {
            Disposed += new EventHandler(ContentDisplay_Disposed);
            m_oMessageFont = new Font("Microsoft Sans Serif", 12, FontStyle.Regular);
            InitializeComponent();
            m_oMessageAutoSize = new TextAutoSize(false, lblMessage);
        }

        #endregion

        #region "Properties"

        public ContentDisplayOption Options
        {
            get
            {
                return m_oOptions;
            }
            set
            {
                // The sub-option properties are set before the Load calls, so the Load methods
                // read the new objects. When value is null each Load returns at once and the
                // display is left as it was.
                m_oOptions = value;
                if (m_oOptions == null)
                {
                    m_oOptionsShowContentItem = null;
                    m_oOptionsMessage = null;
                    m_oOptionsPicture = null;
                }
                else
                {
                    m_oOptionsShowContentItem = m_oOptions.ShowContentItem;
                    m_oOptionsMessage = m_oOptions.Message;
                    m_oOptionsPicture = m_oOptions.Picture;
                }
                LoadShowContentItem();
                LoadMessage();
                LoadPicture();
            }
        }
        public Font MessageFont
        {
            get
            {
                return m_oMessageFont;
            }
            set
            {
                // Null is ignored and the previous font stays in use.
                if (value == null) return;
                m_oMessageFont = value;
                lblMessage.Font = m_oMessageFont;
                // The auto-sizer is told after the label's font changes, so it works from the new
                // font.
                m_oMessageAutoSize.RefreshFont();
            }
        }
        public bool AllowMessageWordWrap
        {
            get
            {
                return m_oMessageAutoSize.AllowWordWrap;
            }
            set
            {
                m_oMessageAutoSize.AllowWordWrap = value;
            }
        }

        #endregion

        #region "Options"

        private EnumOption<ContentDisplayOption.ContentItemEnum> _m_oOptionsShowContentItem;
        /// <summary>
        /// Detaching before reassigning means setting the same object twice still leaves exactly
        /// one handler, and a replaced option stops updating this control.
        /// </summary>
        private EnumOption<ContentDisplayOption.ContentItemEnum> m_oOptionsShowContentItem
        {
            get
            {
                return _m_oOptionsShowContentItem;
            }
            set
            {
                BaseOptionValue<ContentDisplayOption.ContentItemEnum>.ValueChangedEventHandler oEvent = m_oOptionsShowContentItem_ValueChanged;
                if (_m_oOptionsShowContentItem != null) _m_oOptionsShowContentItem.ValueChanged -= oEvent;
                _m_oOptionsShowContentItem = value;
                if (_m_oOptionsShowContentItem != null) _m_oOptionsShowContentItem.ValueChanged += oEvent;
            }
        }
        private StringOption _m_oOptionsMessage;
        private StringOption m_oOptionsMessage
        {
            get
            {
                return _m_oOptionsMessage;
            }
            set
            {
                BaseOptionValue<string>.ValueChangedEventHandler oEvent = m_oOptionsMessage_ValueChanged;
                if (_m_oOptionsMessage != null) _m_oOptionsMessage.ValueChanged -= oEvent;
                _m_oOptionsMessage = value;
                if (_m_oOptionsMessage != null) _m_oOptionsMessage.ValueChanged += oEvent;
            }
        }
        private PictureOption _m_oOptionsPicture;
        private PictureOption m_oOptionsPicture
        {
            get
            {
                return _m_oOptionsPicture;
            }
            set
            {
                FileOption.UseFileChangedEventHandler oEvent = m_oOptionsPicture_UseFileChanged;
                if (_m_oOptionsPicture != null) _m_oOptionsPicture.UseFileChanged -= oEvent;
                _m_oOptionsPicture = value;
                if (_m_oOptionsPicture != null) _m_oOptionsPicture.UseFileChanged += oEvent;
            }
        }

        private void LoadShowContentItem()
        {
            // Returns when there is no option, leaving the panel that is already current.
            if (m_oOptionsShowContentItem == null) return;
            // Any value other than Message or Picture leaves the current panel unchanged.
            switch (m_oOptionsShowContentItem.Value)
            {
                case ContentDisplayOption.ContentItemEnum.Message:
                    psMain.CurrentPanel = pspMessage;
                    break;
                case ContentDisplayOption.ContentItemEnum.Picture:
                    psMain.CurrentPanel = pspPicture;
                    break;
            }
        }
        private void LoadMessage()
        {
            if (m_oOptionsMessage == null) return;
            lblMessage.Text = m_oOptionsMessage.Value;
        }
        private void LoadPicture()
        {
            if (m_oOptionsPicture == null) return;
            // The PictureBox loads the image from this path itself; a null path leaves it without
            // an image.
            picPicture.ImageLocation = m_oOptionsPicture.UseFilePath;
        }

        private void m_oOptionsShowContentItem_ValueChanged(BaseOptionValue<ContentDisplayOption.ContentItemEnum> sender, ContentDisplayOption.ContentItemEnum NewValue)
        {
            LoadShowContentItem();
        }
        private void m_oOptionsMessage_ValueChanged(BaseOptionValue<string> sender, string NewValue)
        {
            LoadMessage();
        }
        private void m_oOptionsPicture_UseFileChanged(FileOption sender)
        {
            LoadPicture();
        }

        #endregion

        #region "Interfaces"

        public StretchControlProperties AutomaticProperties
        {
            get
            {
                return StretchControlProperties.StandardContainer;
            }
        }

        #endregion

        #region "Events"

        #region "Me.Disposed"

        /// <summary>
        /// Clearing the sub-options through their properties unsubscribes the change handlers, so
        /// option objects that live longer stop calling into a disposed control.
        /// </summary>
        private void ContentDisplay_Disposed(object sender, EventArgs e)
        {
            //Variables
            m_oOptions = null;
            m_oMessageFont = null;
            
            //Options
            m_oOptionsShowContentItem = null;
            m_oOptionsMessage = null;
            m_oOptionsPicture = null;
        }

        #endregion
        
        #endregion
    }
}
