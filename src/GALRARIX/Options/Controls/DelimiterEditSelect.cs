/*
 * Edits a delimiter option. Radio buttons pick the delimiter type: a common delimiter chosen from
 * a combo box, free text, a list of ASCII codes from 0 to 255, or none. Assigning Options loads
 * that object into the radio, text and code bindings. Whenever the type option's value changes,
 * only the editor for the chosen type is enabled. SetupCodesNumberSelects rebuilds the row of code
 * editors to match the Codes list, and it runs after construction, after each load and after each
 * Add or Remove click. m_Loading keeps the combo box from writing back while options are being
 * loaded.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GALRARIX.OptionsModularUI
{
    internal partial class DelimiterEditSelect : UserControl
    {
        /// <summary>
        /// Radio binding for the delimiter type enum; it overrides DefaultComponentValue so that
        /// the value is Common.
        /// </summary>
        private class DelimiterTypeRadioButtonBinding : RadioButtonBinding<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum, GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum>>
        {
            #region " Constructor "

            public DelimiterTypeRadioButtonBinding() : base()
            {
            }

            #endregion

            #region " Overrides"

            protected override GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum DefaultComponentValue
            {
                get
                {
                    return GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum.Common;
                }
            }

            #endregion
        }
        /// <summary>
        /// Backing store for Options, or null when nothing is being edited.
        /// </summary>
        private GALRARIX.OptionsModular.DataOutputOptionDelimiter m_oOptions = null;
        public GALRARIX.OptionsModular.DataOutputOptionDelimiter Options
        {
            get { return m_oOptions; }
            // Every assignment reloads the whole control, even when the same object is assigned
            // again; assigning null clears all bindings.
            set
            {
                m_oOptions = value;
                LoadOptions();
            }
        }

        #region " OptionsValues "

        // Cheat for quick access in code.
        private GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum> m_oDelimiterType
        {
            get { return _m_oDelimiterType; }

            // Detaches the handler from the previous option before attaching it to the new one, so
            // an option that is no longer shown can't keep toggling editor enablement, and a
            // reassignment never leaves two subscriptions.
            [System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (_m_oDelimiterType != null)
                {
                    _m_oDelimiterType.ValueChanged -= new GALRARIX.OptionsModular.BaseOptionValue<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum>.ValueChangedEventHandler(m_oDelimiterType_ValueChanged);
                }

                _m_oDelimiterType = value;
                if (_m_oDelimiterType != null)
                {
                    _m_oDelimiterType.ValueChanged += m_oDelimiterType_ValueChanged;
                }
            }
        }
        private GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum> _m_oDelimiterType;
        #endregion

        #region " Binding "

        private DelimiterTypeRadioButtonBinding m_oDelimiterTypeBinding = new DelimiterTypeRadioButtonBinding();
        private StringBinding m_oTextBinding = new StringBinding();
        private List<GALRARIX.Options.NumberSelect> m_oCodesNumberSelects = new List<GALRARIX.Options.NumberSelect>();
        private List<NumberSelectIntegerBinding> m_oCodesNumberSelectsBindings = new List<NumberSelectIntegerBinding>();

        #endregion

        #region " Construction "

        public DelimiterEditSelect()
        {
            InitializeComponent();

            // Maps each enum value to its radio button; the binding uses these pairs to check a
            // button from the option value and to write the value back.
            m_oDelimiterTypeBinding.ValueRadioButtonPairs = new DelimiterTypeRadioButtonBinding.ValueRadioButtonPair[]
                                                            {
                RadioButtonBinding<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum, GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum>>.CreateValueRadioButtonPair(GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum.Common, rbDelimiterTypeCommon),
                RadioButtonBinding<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum, GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum>>.CreateValueRadioButtonPair(GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum.Text, rbDelimiterTypeText),
                RadioButtonBinding<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum, GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum>>.CreateValueRadioButtonPair(GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum.Codes, rbDelimiterTypeCodes),
                RadioButtonBinding<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum, GALRARIX.OptionsModular.EnumOption<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum>>.CreateValueRadioButtonPair(GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum.None, rbDelimiterTypeNone)
            };

            m_oTextBinding.TextSelect = tsText;

            // The designer-placed editor is dropped because every code editor is created in code;
            // with no options loaded, the SetupCodesNumberSelects call below builds exactly one.
            tlpCodes.Controls.Remove(nsCodes1);
            SetupCodesNumberSelects();
        }

        #endregion

        private void LoadOptions()
        {
            // Set first, because rebinding bsCommon and setting SelectedValue raise
            // SelectedValueChanged, and that handler must not overwrite CommonId while it is being
            // read.
            this.m_Loading = true;
            if (m_oOptions == null)
            {
                m_oDelimiterType = null;
                m_oDelimiterTypeBinding.Option = null;

                this.bsCommon.DataSource = null;

                m_oTextBinding.Option = null;

                rbDelimiterTypeNone.Visible = true;
            }
            else
            {
                m_oDelimiterType = m_oOptions.DelimiterType;
                m_oDelimiterTypeBinding.Option = m_oOptions.DelimiterType;

                this.bsCommon.DataSource = m_oOptions.CommonOptions;
                this.cboCommon.DisplayMember = "Name";
                this.cboCommon.ValueMember = "Id";
                // Any exception from selecting the stored id is ignored, so the combo box keeps
                // whatever selection the data source gave it.
                try
                {
                    this.cboCommon.SelectedValue = m_oOptions.CommonId.Value;
                }
                catch (Exception)
                {
                }

                m_oTextBinding.Option = m_oOptions.Text;

                // The None button is shown only when the option allows it; when no options are
                // loaded it is always shown.
                rbDelimiterTypeNone.Visible = m_oOptions.AllowNone;
            }

            // Runs after the bindings are set, so that enablement follows the radio button the new
            // option just checked.
            UpdateForDelimiterType();
            SetupCodesNumberSelects();
            this.m_Loading = false;
        }

        /// <summary>
        /// Only the editor for the checked type is enabled; if no button is checked, all three
        /// editors are disabled.
        /// </summary>
        private void UpdateForDelimiterType()
        {
            this.cboCommon.Enabled = this.rbDelimiterTypeCommon.Checked;
            this.tsText.Enabled = this.rbDelimiterTypeText.Checked;
            this.tlpCodes.Enabled = this.rbDelimiterTypeCodes.Checked;
        }

        private bool m_Loading = false;
        private void cboCommon_SelectedValueChanged(object sender, EventArgs e)
        {
            if (m_Loading) return;
            if (m_oOptions == null) return;
            // Only string values are written, so null (nothing selected) never reaches CommonId.
            if (!(cboCommon.SelectedValue is string)) return;
            m_oOptions.CommonId.Value = Conversions.ToString(cboCommon.SelectedValue);
        }

        /// <summary>
        /// Raised by the bound type option, including changes the radio binding makes from user
        /// clicks.
        /// </summary>
        private void m_oDelimiterType_ValueChanged(GALRARIX.OptionsModular.BaseOptionValue<GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum> sender, GALRARIX.OptionsModular.DataOutputOptionDelimiter.DelimiterTypeEnum NewValue)
        {
            UpdateForDelimiterType();
        }

        /// <summary>
        /// Example: Codes holds 3 items and 5 editors exist. Indices 4 and 3 are removed, the panel
        /// gets 4 auto-sized columns (3 editors plus Add), no editors are created, and each of the
        /// 3 bindings is pointed at its code. Add is placed in column 3, and Remove goes below the
        /// last editor.
        /// </summary>
        private void SetupCodesNumberSelects()
        {
            var nCodes = 1;
            if ((m_oOptions != null)) nCodes = m_oOptions.Codes.Count;

            // Walks from the end so that RemoveAt never shifts an index still to be visited; each
            // binding is unhooked from its editor and option before it is dropped.
            for (int i = m_oCodesNumberSelects.Count - 1; i >= nCodes; i -= 1)
            {
                var oOld = m_oCodesNumberSelects[i];
                tlpCodes.Controls.Remove(oOld);
                m_oCodesNumberSelects.RemoveAt(i);
                m_oCodesNumberSelectsBindings[i].NumberSelect = null;
                m_oCodesNumberSelectsBindings[i].Option = null;
                m_oCodesNumberSelectsBindings.RemoveAt(i);
            }

            tlpCodes.ColumnCount = nCodes + 1;
            // The bound is inclusive, so styles cover nCodes + 1 columns, the last one holding the
            // Add link.
            for (int i = 0; i <= nCodes; i++)
            {
                if (i < tlpCodes.ColumnStyles.Count)
                {
                    var oStyle = tlpCodes.ColumnStyles[i];
                    oStyle.SizeType = SizeType.AutoSize;
                }
                else
                {
                    tlpCodes.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                }
            }

            // Starts at the current editor count, so existing editors and their bindings are
            // reused and only missing ones are created.
            for (int i = m_oCodesNumberSelects.Count; i <= nCodes - 1; i++)
            {
                var ns = new GALRARIX.Options.NumberSelect();
                ns.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                ns.Minimum = 0;
                ns.Maximum = 255;
                ns.TextAlign = HorizontalAlignment.Right;
                ns.Margin = new Padding(3, 3, 6, 3);
                // The box is 1.5 times the control height, so a height of 20 gives a width of 30.
                ns.BoxWidth = (int)Math.Round(ns.Height * 1.5);
                ns.TabIndex = i;
                var oNsBinding = new NumberSelectIntegerBinding(ns);
                m_oCodesNumberSelectsBindings.Add(oNsBinding);
                tlpCodes.Controls.Add(ns, i, 0);
                m_oCodesNumberSelects.Add(ns);
            }

            for (int i = 0; i <= m_oCodesNumberSelectsBindings.Count - 1; i++)
            {
                var oBinding = m_oCodesNumberSelectsBindings[i];
                // Editors beyond the Codes count exist only when no options are loaded; those
                // editors stay unbound.
                if ((m_oOptions != null) && m_oOptions.Codes.Count > i)
                {
                    oBinding.Option = m_oOptions.Codes[i].Code;
                }
                else
                {
                    oBinding.Option = null;
                }
            }

            // Tab order follows the editors: codes use 0 to nCodes - 1, then Add, then Remove.
            this.tlpCodes.SetCellPosition(lblCodesAdd, new TableLayoutPanelCellPosition(m_oCodesNumberSelects.Count, 0));
            lblCodesAdd.TabIndex = nCodes;
            this.tlpCodes.SetCellPosition(lblCodesRemove, new TableLayoutPanelCellPosition(m_oCodesNumberSelects.Count - 1, 1));
            lblCodesRemove.TabIndex = nCodes + 1;
            // Remove is usable only while more than one code exists. Otherwise it shrinks to 1
            // pixel wide but keeps the hidden label's height, so the second row keeps its height,
            // and it leaves the tab order.
            if ((m_oOptions != null) && m_oOptions.Codes.Count > 1)
            {
                lblCodesRemove.AutoSize = true;
                lblCodesRemove.TabStop = true;
            }
            else
            {
                lblCodesRemove.AutoSize = false;
                lblCodesRemove.Size = new System.Drawing.Size(1, lblCodesRemoveHidden.Height);
                lblCodesRemove.TabStop = false;
            }
        }

        private void lblCodesAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var oNew = new GALRARIX.OptionsModular.DataOutputOptionDelimiterCode();

            if ((m_oOptions == null)) return;
            // A new code starts at 0 and is appended last; the rebuild then adds its editor and
            // binding.
            oNew.Code.Value = 0;
            m_oOptions.Codes.Add(oNew);
            SetupCodesNumberSelects();
        }

        private void lblCodesRemove_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (m_oOptions == null) return;
            // At least one code always stays; only the last code is removed, and its editor goes
            // away in the rebuild.
            if (m_oOptions.Codes.Count < 2) return;
            m_oOptions.Codes.RemoveAt(m_oOptions.Codes.Count - 1);
            SetupCodesNumberSelects();
        }
    }
}
