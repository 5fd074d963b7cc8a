using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace MicroWaveConverter
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();

            // Moving from -1 to 0 raises SelectedIndexChanged, which runs SetTarget. The index is
            // cast straight to ETarget, so the item order in cboTarget must match that enum.
            cboTarget.SelectedIndex = 0;
            // Runs after SetTarget has filled the lists.
            cboWaveTable.SelectedIndex = 0;
            cboWaveSet.SelectedIndex = 0;
            chkAutoCalculate.Checked = true;

            SetButtons();                                                                        // Set the buttons active or not active
        }

        //
        // SET TARGET
        // - Set the target all the things it needs - the number of samples per wave, text, combo boxes, etc
        //
        void SetTarget(ETarget target)
        {
            Program.Target = target;                                                            // Set the main program's output target

            // Both flags are set before the fixed size is written, so that write does not
            // recompute the wave count from it.
            IgnoreNWavesChange = IgnoreWaveSizeChange = true;                                   // Disable calculation of number of waves and samples due to other changes
            txtWaveSize.Text = (target == ETarget.ThirdWave ? 256 : 128).ToString();            // Set the number of samples - 256 for 3rd Wave, 128 for Micro Wave

            // Set target-specific dialog text parameters
            SetCboItems();                                                                      // Set the combo box items for the target
            lblWaveTable.Enabled =                                                              // Enable or disable the wavetable # (doesnt exist for 3rd Wave)
            lblWaveSet.Enabled =
            cboWaveTable.Enabled =
            cboWaveSet.Enabled = (target != ETarget.ThirdWave);

            lblDest.Text = target == ETarget.ThirdWave ? "WT File to Generate" : "SysEx File to Generate";          // Set the destination label and button text
            btnDestFile.Text = target == ETarget.ThirdWave ? "Output WT File..." : "Output SysEx File...";
            // The filter follows the target so the save dialog offers the matching file type.
            saveFileDialog.Filter = target == ETarget.ThirdWave ? "WT File|*.wt" : "SysEx File|*.syx";              // Set the default exports filter
 
            // Order matters: size recalculation is turned back on first, and SetWaveSize then
            // writes txtWaveSize while IgnoreNWavesChange is still set, so the wave count entered
            // by the user stays as it is.
            IgnoreWaveSizeChange = false;                                                       // Turn calculations back on
            SetWaveSize();                                                                      // Set the number of samples correctly
            // Passes the current name only to swap its extension, for example "out.syx" becomes
            // "out.wt". Nothing happens while the box is empty.
            SetDestFilename(txtDestFile.Text);                                                      // Ditto
            IgnoreNWavesChange = false;
        }

        // 
        // SET THE BUTTONS
        // Set proper button states
        //
        void SetButtons()
        {
            // Enable "convert" button if both the input and output filenames are specified
            btnConvert.Enabled = !string.IsNullOrEmpty(txtWaveFile.Text) && !string.IsNullOrEmpty(txtDestFile.Text);
        }

        // 
        // SET THE WAVE SIZE
        // by dividing the number of samples in the WAV by the number of waves
        //
        void SetWaveSize()
        {
            if (IgnoreWaveSizeChange || NoAutoCalculate) return;                                // If we dont want to auto-calculate parameters just return

            // Get the number of waves
            long nWaves;
            // An empty or unparsable box falls back to 61 waves for the Micro Wave and 64 for the
            // others.
            if (!long.TryParse(txtNWaves.Text, out nWaves))                                     // Get the # of waves
                nWaves = Program.IsMicroWave ? 61 : 64;                                         // On failure set the standard # of waves for this device

            // Set the number of samples
            if (NumberOfSamples > 0 && nWaves > 0)
                txtWaveSize.Text = (NumberOfSamples / nWaves).ToString("D");                    // Sample size = # of samples on the WAV / # of waves
        }

        // 
        // SET THE NUMBER OF WAVES
        // by dividing the number of samples in the WAV by the number of samples per wave
        //
        void SetNWaves()
        {
            if (IgnoreNWavesChange || NoAutoCalculate) return;                                 // If we dont want to auto-calculate parameters just return

            // Get the number of samples in a wave
            long nSamples;
            if (!long.TryParse(txtWaveSize.Text, out nSamples))                                 // Get the size
                nSamples = Program.IsMicroWave ? 128 : 256;                                     // On failure set the standard size for this device

            // Set the number of waves
            if (NumberOfSamples > 0 && nSamples > 0)
                txtNWaves.Text  = (NumberOfSamples / nSamples).ToString("D");                  // Nwaves = # of samples on the WAV / # of samples per wave
        }
        // 
        // SET THE DESTINATION FILENAME
        //
        // Set the destination file name by spinning the extension
        void SetDestFilename(string name)
        {
            if (string.IsNullOrEmpty(name)) return;                                             // If there is no name dont bother

            // Replace extension with new one
            try
            {
                // We set the extension based on the target.
                // 3rd Wave - WT file
                // All other targets - SysEx
                string ext = (Program.Target == ETarget.ThirdWave ? ".wt" : ".syx");     // Set extension accordingly

                string curext = Path.GetExtension(name);                                        // Get current extension
                // With no extension curext is empty and the new one is just appended, for example
                // "out" becomes "out.syx".
                txtDestFile.Text = name.Substring(0, name.Length -                                  // Set to new name
                       curext.Length) + ext;
            }

            // Just in case something goes wrong, dont worry about results
            catch { }
        }

        //
        // SET THE COMBO BOX ITEMS (Wavetable # and Wave Set)
        //
        void SetCboItems()
        {
            // Clear the combo box items first
            cboWaveTable.Items.Clear();
            // For the 3rd Wave both lists stay empty, so their SelectedIndex is -1 when passed to
            // Program.Convert.
            cboWaveSet.Items.Clear();

            // Microwave 1 has fixed options
            if (Program.Target == ETarget.MicroWave)
            {
                cboWaveTable.Items.AddRange(new object[] { "I33  (User 1)", "I34  (User 2)", "I35  (User 3)", "I36  (User 4)", 
                                                                "I37  (User 5)", "I38  (User 6)", "I39  (User 7)", "I40  (User 8)", 
                                                                "I41  (User 9)", "I42  (User 10)", "I43  (User 11)", "I44  (User 12)" });
                cboWaveSet.Items.AddRange(new object[] { "246 - 306 (User 1)", "307 - 367 (User 2)" });
            }

            // Microwave 2 lets you use any of the wavetables - show the numbers
            else if (Program.Target == ETarget.MicroWave2)                                      
            {
                // Builds 32 entries shown as "097" to "128". Index 0 is passed on for "097".
                for (int i = 96; i < 128; ++i)
                    cboWaveTable.Items.Add((i + 1).ToString("000"));                            // Add 1 to it and just like MWD shows it
                cboWaveSet.Items.AddRange(new object[] { "1000 - 1060", "1061 - 1121", "1122 - 1182", "1183 - 1243" });
            }

            // nothing else is valid
            else return;

            // Default to the first ones
            cboWaveTable.SelectedIndex = 0;
            cboWaveSet.SelectedIndex = 0;
        }

        #region Events
        // 
        // WAVEFILE CHANGE EVENT
        //
        private void btnWaveFile_Click(object sender, EventArgs e)
        {
            // Pops up the open dialog
            if (DialogResult.OK == openFileDialog.ShowDialog())      
            {
                // When we get the number of samples we also estimate the # of wavetables that can be converted 
                string message = string.Empty;

                // Check if the WAV file is good, and load its size
                long samples = Program.GetNumberOfSamples(openFileDialog.FileName, ref message);
                // A count of zero or less means the file was rejected, and message holds the
                // reason.
                if (samples > 0)    
                {
                    // Must be stored before SetWaveSize, which divides this count by the number of
                    // waves.
                    NumberOfSamples = samples;                                                  // Save the size
                    txtWaveFile.Text = openFileDialog.FileName;                                     // Set the textbox

                    SetWaveSize();                                                              // Estimate the wave sample size
                    // The output name defaults to the WAV path with the target's extension.
                    SetDestFilename(openFileDialog.FileName);                                   // Set the destination filename
                }
                else 
                    MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK,    // Let the user know their WAV file is bad
                        MessageBoxIcon.Error);
            }
        }

        //
        // SYSEX FIlE BUTTON CLICK
        //
        private void btnSysExFile_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                try
                {
                    txtDestFile.Text = saveFileDialog.FileName;
                }
                catch { }
            }
        }

        //
        // START CONVERSION
        //
        private void btnStartConvert_Click(object sender, EventArgs e)
        {
            // Get the sample size
            string err = string.Empty;
            // The key filter allows only digits, but the box can still be empty, which fails here.
            if (!int.TryParse(txtWaveSize.Text, out int sampleSize))
            {
                MessageBox.Show("Please enter a valid value for the number of samples per wave.", Application.ProductName, MessageBoxButtons.OK,    // Let the user know the sample size is bad
                    MessageBoxIcon.Error);
                return;
            }

            // Start conversion, with the sample size and output numbers captured from the dialog.
            if (Program.Convert(txtWaveFile.Text, txtDestFile.Text, 
                sampleSize, cboWaveTable.SelectedIndex,
                cboWaveSet.SelectedIndex, ref err))
                MessageBox.Show("Success!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(err, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // 
        // EXIT APP
        //
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //
        // WAVEFILE INPUT BOX CHANGE - set the buttons appropriately
        //
        private void txtWaveFile_TextChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        // 
        // SYSEX FILE INPUT BOX CHANGE - set the buttons appropriately
        // 
        private void txtDestFile_TextChanged(object sender, EventArgs e)
        {
            SetButtons();
        }

        //
        // WAVE SIZE KEYPRESS - filter any non-numbers, but let control keys such as Backspace through
        //
        private void txtWaveSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || char.IsControl(e.KeyChar)) 
                e.Handled = false;
            else 
                e.Handled = true;
        }

        //
        // TARGET LIST CHANGE EVENT
        //
        private void cboTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Set the target accordingly
            SetTarget((ETarget)(cboTarget.SelectedIndex));
        }

        //
        // NUMBER OF WAVES CHANGE
        //
        private void txtNWaves_TextChanged(object sender, EventArgs e)
        {
            // Flags stop the two boxes from feeding each other. SetWaveSize writes txtWaveSize,
            // whose handler calls SetNWaves, which returns at once while this flag is set, so the
            // wave count being typed is not overwritten. The old value is put back rather than
            // false, because SetTarget may hold it set across this call.
            bool ignore = IgnoreNWavesChange;
            IgnoreNWavesChange = true;

            SetWaveSize();

            IgnoreNWavesChange = ignore;
        }

        //
        // WAVES SIZE CHANGE
        //
        private void txtWaveSize_TextChanged(object sender, EventArgs e)
        {
            // Mirror of txtNWaves_TextChanged: while the size is being typed, SetNWaves writes
            // txtNWaves, and its handler's SetWaveSize returns because this flag is set.
            bool ignore = IgnoreWaveSizeChange;
            IgnoreWaveSizeChange = true;

            SetNWaves();

            IgnoreWaveSizeChange = ignore;
        }

        //
        // Utility functions and variables
        //

        bool NoAutoCalculate => !chkAutoCalculate.Checked;
        /// <summary>
        /// Stays 0 until a WAV is loaded, and both auto calculations skip while it is 0.
        /// </summary>
        long NumberOfSamples = 0;

        //
        // We ignore changes to other quantities when we automatically calculate parameters
        //
        bool IgnoreNWavesChange = false,
             IgnoreWaveSizeChange = false;

        #endregion
    }
}
