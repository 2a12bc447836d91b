using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyteVik.SubPage;
using Xunit;

namespace CyteVik.Tests
{
    // Runs in a working folder of its own that holds DataRecord/ID.txt, as the program reads it.
    public class FormSearchTests : IDisposable
    {
        private const string Log = "boot ok\r\nuplink 01 02\r\ndownlink 03\r\nUplink 04\r\nlast uplink 05\r\n";
        private readonly string previousFolder = Directory.GetCurrentDirectory();
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FormSearchTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, "DataRecord"));
            File.WriteAllText(Path.Combine(folder, "DataRecord", "ID.txt"), Log);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(previousFolder);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DeviceWindow_ShowsTheDevicesLog()
        {
            using (var form = new FormSearch("ID"))
            {
                Assert.Equal("Device ID: ID", form.Text);
                Assert.Equal(Log, form.Controls["tbx_DataDisp"].Text);
            }
            using (var form = new FormSearch("NoLog"))
            {
                Assert.Equal("", form.Controls["tbx_DataDisp"].Text);
            }
        }

        [Fact]
        public void ExportUplinkData_SavesOnlyTheUplinkLines()
        {
            Assert.Equal("uplink 01 02\r\nlast uplink 05\r\n", Export("ID"));
            Assert.Equal("", Export("NoLog"));
        }

        // Clicks "Export Uplink Data", saves to a new file in the dialog as a user would, and
        // returns what was written. Both exports share one test and folder, since Mono's dialog
        // reopens in the folder it last saved to, which must still exist.
        private string Export(string id)
        {
            string exportPath = Path.Combine(folder, id + ".export.txt");
            using (var form = new FormSearch(id))
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (dialog == null)
                    {
                        return;
                    }
                    timer.Stop();
                    dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = exportPath;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                };
                form.Show();
                timer.Start();
                ((Button)form.Controls["btn_ExportUplinkData"]).PerformClick();
            }
            return File.ReadAllText(exportPath);
        }
    }
}
