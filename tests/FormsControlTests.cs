using Vellevia.Forms.NewStyle;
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
                // Setting the range raises no ValueChanged.
                slider.SetRange(1, 15, 1, 8);
                Assert.Equal(0, changes);
                // 40 clamps to the maximum 15, which is one change. Setting 15 again counts none.
                slider.Value = 40;
                Assert.Equal(15, slider.Value);
                slider.Value = 15;
                Assert.Equal(1, changes);
                slider.Maximum = 10;
                Assert.Equal(10, slider.Value);
                // A minimum of 12 above the maximum of 10 lifts the maximum and the value to 12.
                // That is the third change.
                slider.Minimum = 12;
                Assert.Equal(12, slider.Maximum);
                Assert.Equal(12, slider.Value);
                Assert.Equal(3, changes);
            }
        }
    }
}
