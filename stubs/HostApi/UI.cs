// Stand-in for the host program's API (CamBam.UI), which is not on these machines:
// its Plugins menu, a real Windows Forms menu item, and its active view, which shows the drawing on standard output.
using System;
using System.Windows.Forms;
using CamBam.CAD;

namespace CamBam.UI
{
    public class CamBamUI
    {
        public CamBamMenus Menus = new CamBamMenus();
        public CamBamView ActiveView = new CamBamView();
    }

    public class CamBamMenus
    {
        public ToolStripMenuItem mnuPlugins = new ToolStripMenuItem("Plugins");
    }

    public class CamBamView
    {
        public CADFile CADFile = new CADFile();

        // Shows the drawing: one line per entity, with its ID, its kind and its coordinates.
        public void RefreshView()
        {
            foreach (Entity entity in CADFile.Entities)
            {
                Console.WriteLine("{0} {1}", entity.ID, entity);
            }
        }
    }
}
