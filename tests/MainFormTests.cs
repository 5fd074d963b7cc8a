/*
 * Drives the main window without a user: each test shows a MainForm, lets pending window messages
 * run, then sets or reads its private controls through reflection. The checks rely on the form's
 * handlers firing from property changes alone, such as setting Text or SelectedIndex. Several
 * tests read the static Program.Target that the target list writes.
 */
using System.Reflection;
using System.Windows.Forms;
using MicroWaveConverter;
using Xunit;

// The form and the conversion share Program.Target, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    /// <summary>
    /// Looks up a private instance field by its exact name and casts it; a misspelled name makes
    /// GetField return null, so the test throws instead of failing an assertion.
    /// </summary>
    static T Get<T>(MainForm form, string name) =>
        (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

    static MainForm Open()
    {
        MainForm form = new MainForm();
        // Showing the form and then pumping messages lets its Load handler and first layout run,
        // so controls hold their starting values before any check.
        form.Show();
        Application.DoEvents();
        return form;
    }

    [Fact]
    public void StartsOnTheMicroWave()
    {
        using (MainForm form = Open())
        {
            // With no choice made, the form starts on the first target: 12 tables, I33 to I44, and
            // a wave size of 128.
            Assert.Equal("Waldorf Micro Wave", Get<ComboBox>(form, "cboTarget").Text);
            Assert.Equal("128", Get<TextBox>(form, "txtWaveSize").Text);
            ComboBox tables = Get<ComboBox>(form, "cboWaveTable");
            Assert.Equal(12, tables.Items.Count);
            Assert.Equal("I33  (User 1)", tables.Text);
            Assert.Equal("I44  (User 12)", tables.Items[11]);
            Assert.Equal(2, Get<ComboBox>(form, "cboWaveSet").Items.Count);
            Assert.False(Get<Button>(form, "btnConvert").Enabled);
        }
    }

    [Fact]
    public void ChoosingTheTargetSetsListsLabelsAndExtension()
    {
        using (MainForm form = Open())
        {
            ComboBox target = Get<ComboBox>(form, "cboTarget");
            ComboBox tables = Get<ComboBox>(form, "cboWaveTable");
            ComboBox sets = Get<ComboBox>(form, "cboWaveSet");
            TextBox dest = Get<TextBox>(form, "txtDestFile");

            // Selecting an entry writes Program.Target at once, and the table list is rebuilt with
            // 32 entries, 097 to 128.
            target.SelectedIndex = 1;
            Assert.Equal(ETarget.MicroWave2, Program.Target);
            Assert.Equal(32, tables.Items.Count);
            Assert.Equal("097", tables.Items[0]);
            Assert.Equal("128", tables.Items[31]);
            Assert.Equal(4, sets.Items.Count);

            // A .syx name is set first so that the swap of its extension to .wt shows when the
            // third target is chosen, and the swap back when the first one returns.
            dest.Text = "x.syx";
            target.SelectedIndex = 2;
            Assert.Equal(ETarget.ThirdWave, Program.Target);
            Assert.Equal("256", Get<TextBox>(form, "txtWaveSize").Text);
            Assert.Empty(tables.Items);
            Assert.Empty(sets.Items);
            Assert.False(tables.Enabled);
            Assert.False(sets.Enabled);
            Assert.Equal("WT File to Generate", Get<Label>(form, "lblDest").Text);
            Assert.Equal("Output WT File...", Get<Button>(form, "btnDestFile").Text);
            Assert.Equal("WT File|*.wt", Get<SaveFileDialog>(form, "saveFileDialog").Filter);
            Assert.Equal("x.wt", dest.Text);

            target.SelectedIndex = 0;
            Assert.Equal("x.syx", dest.Text);
            Assert.True(tables.Enabled);
        }
    }

    [Fact]
    public void ConvertIsEnabledOnlyWithBothNames()
    {
        using (MainForm form = Open())
        {
            Button convert = Get<Button>(form, "btnConvert");
            // Convert needs both the wave name and the destination name; each text change checks
            // this again, so clearing either name turns Convert off.
            Get<TextBox>(form, "txtWaveFile").Text = "in.wav";
            Assert.False(convert.Enabled);
            Get<TextBox>(form, "txtDestFile").Text = "out.syx";
            Assert.True(convert.Enabled);
            Get<TextBox>(form, "txtWaveFile").Text = "";
            Assert.False(convert.Enabled);
        }
    }

    [Fact]
    public void WavesAndSamplesPerWaveFollowEachOther()
    {
        using (MainForm form = Open())
        {
            TextBox nWaves = Get<TextBox>(form, "txtNWaves");
            TextBox waveSize = Get<TextBox>(form, "txtWaveSize");
            // The sample count goes straight into the private field, so no WAV has to be loaded;
            // 1280 splits into 10 waves of 128 or 20 of 64.
            typeof(MainForm).GetField("NumberOfSamples", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 1280L);

            nWaves.Text = "10";
            Assert.Equal("128", waveSize.Text);
            waveSize.Text = "64";
            Assert.Equal("20", nWaves.Text);

            // With automatic calculation off, each box changes alone and the other keeps its last
            // value.
            Get<CheckBox>(form, "chkAutoCalculate").Checked = false;
            nWaves.Text = "5";
            Assert.Equal("64", waveSize.Text);
            waveSize.Text = "32";
            Assert.Equal("5", nWaves.Text);

            // The samples-per-wave box takes digits and Backspace, and no letters
            MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (char key in "7\bx")
            {
                KeyPressEventArgs press = new KeyPressEventArgs(key);
                // OnKeyPress is protected, so it is called by reflection to run the box's KeyPress
                // handler; Handled true means the key was refused.
                keyPress.Invoke(waveSize, new object[] { press });
                Assert.Equal(key == 'x', press.Handled);
            }
        }
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
        // There is no using block here because the Exit click is expected to close and dispose the
        // form itself once messages are pumped.
        MainForm form = Open();
        Get<Button>(form, "btnExit").PerformClick();
        Application.DoEvents();
        Assert.True(form.IsDisposed);
    }
}
