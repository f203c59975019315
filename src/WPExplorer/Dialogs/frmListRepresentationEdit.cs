/*
 * Lets the user choose how list items are represented, editing a working copy so that the caller's
 * option changes only on OK. Setting Options copies the given option into a temporary one, which
 * is handed to the radio-button binding. OK sets the dialog result and closes, and closing then
 * copies the temporary value back; Cancel or any other close discards it. The binding is built in
 * the constructor, so Options can be set any time after construction.
 */
using System;
using System.Windows.Forms;
using GALRARIX.OptionsModular;

namespace GALRARIX.OptionsModularUI {
    partial class frmListRepresentationEdit : Form {
        private EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum> m_oOptions;
        private EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum> m_oTempOptions;
        public EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum> Options {
            get { return m_oOptions; }
            set {
                m_oOptions = value;
                if (m_oOptions == null) {
                    // A null option clears only the working copy; the binding keeps whatever
                    // option it was last given.
                    m_oTempOptions = null;
                } else {
                    // clone options to temporary object
                    m_oTempOptions = new EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum>(DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns);
                    m_oTempOptions.Copy(m_oOptions);
                    m_oBinding.Option = m_oTempOptions;
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
            if (DialogResult == DialogResult.OK) {
                // These checks cover an OK close before Options was ever set, in which case
                // nothing is copied.
                if (m_oOptions != null && m_oTempOptions != null) {
                    m_oOptions.Copy(m_oTempOptions);
                }
            }
        }

        public frmListRepresentationEdit() {
            // The pairs are attached only after InitializeComponent, because the radio button
            // properties are null until it has assigned them.
            m_oBinding = new OutputFormatCsvListRepresentation();

            InitializeComponent();

            m_oBinding.ValueRadioButtonPairs = new OutputFormatCsvListRepresentation.ValueRadioButtonPair[] {
                    OutputFormatCsvListRepresentation.CreateValueRadioButtonPair(DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns, rbOutputFormatCsvListRepresentationColumn),
                    OutputFormatCsvListRepresentation.CreateValueRadioButtonPair(DataOutputOption.OutputFormatCsvListRepresentationEnum.Rows, rbOutputFormatCsvListRepresentationRow)
                };
        }

        private void picColumn_Click(object sender, EventArgs e) {
            rbOutputFormatCsvListRepresentationColumn.Checked = true; // force selection
        }

        private void picRow_Click(object sender, EventArgs e) {
            rbOutputFormatCsvListRepresentationRow.Checked = true; // force selection
        }

        private OutputFormatCsvListRepresentation m_oBinding;
        private class OutputFormatCsvListRepresentation : RadioButtonBinding<DataOutputOption.OutputFormatCsvListRepresentationEnum, EnumOption<DataOutputOption.OutputFormatCsvListRepresentationEnum>> {
            /// <summary>
            /// Columns is the default value given to the base binding, the same value the working
            /// copy is created with.
            /// </summary>
            protected override DataOutputOption.OutputFormatCsvListRepresentationEnum DefaultComponentValue {
                get { return DataOutputOption.OutputFormatCsvListRepresentationEnum.Columns; }
            }
        }
    }
}
