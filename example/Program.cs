// Example host: does the host program's part for the three plug-ins on the stand-in of stubs/.
// It calls each InitPlugin once, lists the Plugins menu, then clicks the entry whose number is typed on each line.
using System;
using System.Windows.Forms;
using CamBam.UI;

namespace ExampleHost
{
    public static class Program
    {
        public static void Main()
        {
            CamBamUI ui = new CamBamUI();
            Mortaise.Mortaise2D.InitPlugin(ui);
            Tenon.Tenon2D.InitPlugin(ui);
            CBPluginDemo.MyPlugin.InitPlugin(ui);

            ToolStripItemCollection entries = ui.Menus.mnuPlugins.DropDownItems;
            for (int i = 0; i < entries.Count; i++)
            {
                Console.WriteLine("{0}: {1}", i + 1, entries[i].Text);
            }
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                int number;
                if (!int.TryParse(line, out number) || number < 1 || number > entries.Count)
                {
                    continue;
                }
                // Like a Windows Forms host, a plug-in's error is shown and the host goes on.
                try
                {
                    entries[number - 1].PerformClick();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
