/*
 * Drives the Form_dimad dialog through its named controls and checks how it reads and writes the
 * shared dimad_set options. OK stores the controls, and cancel stores nothing. The default button
 * resets the options and the open form's controls together. Paired check boxes exclude each other,
 * and the prefix or suffix choice enables its own group of boxes. Each test opens the form without
 * a modal loop so that code can set controls and click buttons.
 */
using System.Windows.Forms;
using Xunit;
using static sydanix.zzbdimtool;

namespace sydanix.tests
{
    public class DialogTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so this reset runs before every test. Without
        /// it, options set by one test would carry into the next.
        /// </summary>
        public DialogTests() { new zzbdimad(); }

        /// <summary>
        /// Show returns at once, unlike ShowDialog, so the test can work the controls. By the time
        /// Open returns, the controls already show the stored options.
        /// </summary>
        static Form_dimad Open()
        {
            var form = new Form_dimad();
            form.Show();
            return form;
        }

        /// <summary>
        /// Searches nested containers as well. A name that is not found gives an empty array, so
        /// the [0] throws IndexOutOfRangeException.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        [Fact]
        public void OkStoresTheControlsIntoTheOptions()
        {
            Form_dimad form = Open();
            Find<RadioButton>(form, "rab_pre").Checked = true;
            Find<CheckBox>(form, "chb_circle").Checked = true;
            Find<CheckBox>(form, "chb_number").Checked = true;
            Find<TextBox>(form, "tebx_number").Text = "4";
            Find<TextBox>(form, "tebx_use1").Text = "a";
            Find<Button>(form, "btm_ok").PerformClick();
            Assert.True(dimad_set.zzbdim_dimad_pre);
            Assert.False(dimad_set.zzbdim_dimad_suf);
            Assert.True(dimad_set.zzbdim_dimad_circle);
            Assert.True(dimad_set.zzbdim_dimad_ifuse_number);
            Assert.Equal("4", dimad_set.zzbdim_dimad_number);
            Assert.Equal("a", dimad_set.zzbdim_dimad_use1);
        }

        [Fact]
        public void CancelStoresNothingAndDefaultResetsAtOnce()
        {
            // These are set before Open so the form shows them. use1 is later checked through its
            // text box, and dtol_top through the default reset.
            dimad_set.zzbdim_dimad_use1 = "a";
            dimad_set.zzbdim_dimad_ifuse_dtol_top = true;
            Form_dimad form = Open();
            Assert.Equal("a", Find<TextBox>(form, "tebx_use1").Text);
            Find<TextBox>(form, "tebx_use1").Text = "b";
            Find<Button>(form, "btm_cancel").PerformClick();
            Assert.Equal("a", dimad_set.zzbdim_dimad_use1);

            form = Open();
            // Default acts at once without OK. The stored use1 becomes null while its box shows an
            // empty string, and the top tolerance flag and its check box are both cleared.
            Find<Button>(form, "btm_defau").PerformClick();
            Assert.Null(dimad_set.zzbdim_dimad_use1);
            Assert.False(dimad_set.zzbdim_dimad_ifuse_dtol_top);
            Assert.Equal("", Find<TextBox>(form, "tebx_use1").Text);
            Assert.False(Find<CheckBox>(form, "chb_dtol_top").Checked);
            form.Close();
        }

        [Fact]
        public void ChoicesExcludeEachOtherAndEnableTheirBoxes()
        {
            // After the reset pre is already false, so neither choice is set, yet the form still
            // opens on suffix.
            dimad_set.zzbdim_dimad_suf = false;
            Form_dimad form = Open();
            Assert.True(Find<RadioButton>(form, "rab_suf").Checked);

            CheckBox circle = Find<CheckBox>(form, "chb_circle"), arc = Find<CheckBox>(form, "chb_arc");
            CheckBox same_positive = Find<CheckBox>(form, "chb_dtol_z"), same_negative = Find<CheckBox>(form, "chb_dtol_f");
            CheckBox top = Find<CheckBox>(form, "chb_dtol_top"), angle = Find<CheckBox>(form, "chb_angle");
            // Checking arc unchecks circle, and checking same-negative unchecks same-positive.
            // Each pair behaves like a radio group built from check boxes.
            circle.Checked = true;
            arc.Checked = true;
            Assert.False(circle.Checked);
            same_positive.Checked = true;
            same_negative.Checked = true;
            Assert.False(same_positive.Checked);

            // Circle starts disabled because the form opened on suffix. Prefix enables circle and
            // arc and disables top tolerance and angle, and suffix does the reverse.
            Assert.False(circle.Enabled);
            Find<RadioButton>(form, "rab_pre").Checked = true;
            Assert.True(circle.Enabled && arc.Enabled);
            Assert.False(top.Enabled || angle.Enabled);
            Find<RadioButton>(form, "rab_suf").Checked = true;
            Assert.False(circle.Enabled || arc.Enabled);
            Assert.True(top.Enabled && angle.Enabled);

            // The tolerance text box follows its check box in both directions, so unchecking
            // disables it again.
            Assert.False(Find<TextBox>(form, "tebx_dtol_top").Enabled);
            top.Checked = true;
            Assert.True(Find<TextBox>(form, "tebx_dtol_top").Enabled);
            top.Checked = false;
            Assert.False(Find<TextBox>(form, "tebx_dtol_top").Enabled);
            form.Close();
        }
    }
}
