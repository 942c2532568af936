using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using LicenseModelLib;
using NCLiteCore.Schema;
using NCLiteCore.Schema.Table;
using NCLiteCore.Schema.Wrist;
using Xunit;

namespace Tests
{
    // The resources that ship with the code: the strings and default data files of GlobalResource.StringRes,
    // and a form that lays itself out from its .resx through ComponentResourceManager.ApplyResources.
    public class ResourceTests
    {
        private static string Schema(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", name);
        }

        [Fact]
        public void StringResReadsItsTextThroughItsResourceManager()
        {
            Assert.Equal("Successfully upload configure settings files!", StringRes.ResourceManager.GetString("CONFIG_UPLOADOK"));
            Assert.Equal(StringRes.ResourceManager.GetString("PCD_PROBE_MANUFACTURER"), StringRes.PCD_PROBE_MANUFACTURER);
            Assert.Equal("Probe Manufacturer", StringRes.PCD_PROBE_MANUFACTURER);
        }

        [Fact]
        public void TextsThatCallersFormatKeepTheirValues()
        {
            // What the information manager shows after a run: the program and time, the files saved.
            Assert.Equal("Program PART-7 executed on 09:30", string.Format(StringRes.MSG_PROGRAM_EXECUTED_ON_DATETIME, "PART-7", "09:30"));
            Assert.Contains("PART-7.rtf", string.Format(StringRes.MSG_REPORT_AUTO_SAVED_PATH, "PART-7.rtf"));
            Assert.Contains("PART-7.dfq", string.Format(StringRes.MSG_STAT_AUTO_SAVE_PATH, "PART-7.dfq"));
        }

        [Fact]
        public void DefaultCalibrationDataPassesItsSchemaAndMakesTheFirstEntry()
        {
            // The engine starts a new rotary-table or wrist calibration from the built-in default data.
            RotaryTablesRotaryTable table = TableCalData.Create(Schema("TableCalData.xsd"));
            Assert.Equal("C", table.AxisID.ToString());
            Assert.Equal(new double[] { 0, 0, 1 }, DataParseUtil.ToPCDPoint(table.Settings.ArtifactTool.StemVector));

            WristHeadWrist wrist = WristCalData.Create(Schema("WristCalData.xsd"));
            Assert.Equal(new double[] { 0, 0, 0 }, new CalibrationSettings(wrist).ArtifactCenter);

            Assert.True(XMLUtilities.Validate(new MemoryStream(StringRes.DEFAULT_TABLE_CAL_DATA), Schema("TableCalData.xsd")));
            Assert.True(XMLUtilities.Validate(new MemoryStream(StringRes.DEFAULT_MACHINE_WRIST_CAL_DATA), Schema("WristCalData.xsd")));
            Assert.True(XMLUtilities.Validate(new MemoryStream(StringRes.DEFAULT_PROBE_DATA), Schema("ProbeData.xsd")));
        }

        [Fact]
        public void LicenceInformationLaysOutFromItsResx()
        {
            using (var form = new Form())
            {
                var info = new LicenseInfoControl();
                // The size the .resx gives the control.
                Assert.Equal(new Size(445, 524), info.Size);

                form.Controls.Add(info);
                form.Show();
                Application.DoEvents();

                var grid = (TableLayoutPanel)info.Controls.Find("tableLayoutPanel3", true).Single();
                Assert.Equal(DockStyle.Fill, grid.Dock);
                Assert.Equal(2, grid.ColumnCount);
                Assert.Equal(5, grid.RowCount);

                Control caption = grid.GetControlFromPosition(0, 1);
                Control company = grid.GetControlFromPosition(1, 1);
                Control number = grid.GetControlFromPosition(1, 2);
                Assert.Equal("tb_CustomerCompany", company.Name);
                Assert.Equal(StringRes.PCD_COMPANY + ":", caption.Text);
                // Caption left of its box, the next box below it, all inside the grid.
                Assert.True(caption.Right <= company.Left);
                Assert.True(company.Bottom <= number.Top);
                Assert.True(grid.ClientRectangle.Contains(number.Bounds));
                // A label that the code leaves alone keeps the text of the .resx.
                Assert.Equal("label1", info.Controls.Find("label1", true).Single().Text);
            }
        }
    }
}
