/*
 * Checks two controls outside the main window: a UiSlider's value clamping and change events, and
 * ControlDpiHelper's font scaling at 144 DPI on a small form. The class joins no collection, so it
 * needs no shared window fixture.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Vellevia.Forms.NewStyle;
using Vellevia.LibCore.CloudModels;
using VelnoTix.Utils;
using Xunit;

namespace Vellevia.Tests
{
    public class FormsControlTests
    {
        [Fact]
        public void SliderKeepsItsValueInRangeAndTellsRealChangesOnly()
        {
            using (var slider = new UiSlider())
            {
                int changes = 0;
                slider.ValueChanged += (s, e) => changes++;
                slider.SetRange(1, 15, 1, 8);
                Assert.Equal(0, changes);
                // 40 lies above the maximum of 15 and is expected to clamp to 15, which counts one
                // change. Assigning 15 again is no real change, so the count stays at 1.
                slider.Value = 40;
                Assert.Equal(15, slider.Value);
                slider.Value = 15;
                Assert.Equal(1, changes);
                // Lowering the maximum to 10 pulls the value down (change 2). A minimum of 12
                // above that maximum is expected to push the maximum and the value up to 12
                // (change 3).
                slider.Maximum = 10;
                Assert.Equal(10, slider.Value);
                slider.Minimum = 12;
                Assert.Equal(12, slider.Maximum);
                Assert.Equal(12, slider.Value);
                Assert.Equal(3, changes);
            }
        }

        /// <summary>
        /// Inner sets no font of its own and inherits the group box's 9 pt Arial; Top sets its own.
        /// This covers both an inherited and an explicit font.
        /// </summary>
        class GroupedForm : Form
        {
            private GroupBox box = new GroupBox { Name = "box", Font = new Font("Arial", 9f) };
            public Label Inner = new Label { Name = "Inner" };
            public Label Top = new Label { Name = "Top", Font = new Font("Arial", 9f) };
            public GroupedForm() { box.Controls.Add(Inner); Controls.Add(box); Controls.Add(Top); }
        }

        [Fact]
        public void HighDpiShrinksEachFontOnceAlsoWhereItIsInherited()
        {
            // 144 is 1.5 times 96, so 9 pt is expected to become 9 / 1.5 = 6. If the inherited
            // font were scaled through both box and Inner, Inner would end at 4. The finally block
            // puts 96 back for the other tests.
            ShareMemery.DPIX = 144;
            try
            {
                using (var form = new GroupedForm())
                {
                    new ControlDpiHelper(form.Controls, form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)).EditControl();
                    Assert.Equal(6f, form.Inner.Font.Size);
                    Assert.Equal(6f, form.Top.Font.Size);
                }
            }
            finally { ShareMemery.DPIX = 96; }
        }
    }
}
