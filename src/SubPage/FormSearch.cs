/*
 * Shows the stored record text of one device and exports its uplink lines. The ID constructor
 * keeps the ID and loads .\DataRecord\<ID>.txt, relative to the working directory, into the
 * read-only box. The button handler later reads the same file again and writes the filtered lines
 * to the path chosen in the save dialog.
 */
using System;
using System.Windows.Forms;

namespace CyteVik.SubPage
{
    public partial class FormSearch : Form
    {
        private string mID;

        public FormSearch()
        {
            InitializeComponent();
        }

        public FormSearch(string ID)
        {
            InitializeComponent();

            this.mID = ID;
            this.Text = "Device ID: " + ID;

            if (System.IO.File.Exists(@".\DataRecord\" + ID + ".txt"))
            {
                tbx_DataDisp.Text = System.IO.File.ReadAllText(@".\DataRecord\" + ID + ".txt");
            }
        }

        private void btn_ExportUplinkData_Click(object sender, EventArgs e)
        {
            sfd_ExportFile.FileName = mID ;
            if( sfd_ExportFile.ShowDialog() == DialogResult.OK )
            {
                string ExportData = "";
                if (System.IO.File.Exists(@".\DataRecord\" + mID + ".txt"))
                {
                    string[] Data = System.IO.File.ReadAllLines(@".\DataRecord\" + mID + ".txt");
                    foreach (string oneData in Data)
                    {
                        // IndexOf is case-sensitive, so only lines containing lowercase "uplink"
                        // are kept, each ended with CRLF.
                        if (oneData.IndexOf("uplink") != -1)
                        {
                            ExportData = ExportData + oneData + "\r\n";
                        }
                    }
                }
                // Runs even when the record file is missing, in which case an empty file is
                // written.
                System.IO.File.WriteAllText(sfd_ExportFile.FileName, ExportData);
            }
        }
    }
}
