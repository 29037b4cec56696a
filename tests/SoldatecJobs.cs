using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class SoldatecJobs
    {
        [Fact]
        public void Start_OpensCaptureTabWithGalleryFontsAndFrameRate()
        {
            using (var app = new Soldatec())
            {
                Assert.Equal(0, app.Get<TabControl>("tabControlMain").SelectedIndex);
                Assert.Equal(26, app.Get<ListView>("listView2").Items.Count);
                Assert.True(app.Get<ComboBox>("comboBoxFONTType").Items.Count > 0);
                Assert.Equal(3, app.Get<NumericUpDown>("numericUpDownFPS").Value);
                Assert.Equal("闻道动图", app.Form.Text);
            }
        }
    }
}
