using System;
using System.Text; //contains encoding methods



using CamBam;
using CamBam.CAD;
using CamBam.Geom;
using CamBam.UI;
using System.Windows.Forms;

namespace CBPluginDemo
{
    /// <summary>
    /// Contains the main class entry for the plugin which is instantiated when the plugin is loaded
    /// </summary>
    public class MyPlugin
    {
        protected static CamBam.UI.CamBamUI _ui;


        /// <summary>
        /// This method is specified as the Plugin Init method when the plugin is setup in the Config
        /// it is invoked once when CamBam starts and gives access to the UI
        /// </summary>
        public static void InitPlugin(CamBam.UI.CamBamUI ui)
        {
            _ui = ui;
            //Add a menu item to the end of the Plugins menu
            ToolStripMenuItem m = new ToolStripMenuItem();
            m.Text = "Draw Ellipse a pierre";
            m.Click += new EventHandler(DrawEllipse_Click);
            ui.Menus.mnuPlugins.DropDownItems.Add(m);

        }

        private static void DrawEllipse_Click(object sender, EventArgs e)
        {
            //Code for ellipse
            double x_axis = 35;
            double y_axis = 300;
            double num_divisions = 100;
            double alpha;
            double x, y;

            Polyline p = new Polyline();

            // Loop runs alpha 0..99, giving 100 evenly spaced points; alpha never reaches
            // num_divisions, so the last point is not a copy of the first (phi 2π would repeat
            // (35,0)).
            for (alpha = 0; alpha < num_divisions; alpha++) {
                double phi = 2d * Math.PI * alpha / num_divisions;
                // Semi-axes 35 in x and 300 in y, centred on the origin; for example alpha 25
                // gives phi π/2 and the point (0, 300).
                x = x_axis * Math.Cos(phi);
                y = y_axis * Math.Sin(phi);
                p.Add(x, y, 0.0);
            }
            // Closing joins the last point back to the first, completing the outline without that
            // duplicate point.
            p.Closed = true;

            //Code for Cercle 
            Circle cercle = new Circle(new Point2F(10, 30), 40);

            //Code for Rectangle
            PolyRectangle Rectangle = new PolyRectangle(new Point3F(10, 30, 0), 30, 50);

             //Code demander Valeur Mortaise
            double Longueur_mortaise = 0;
            Longueur_mortaise = Convert.ToDouble (CamBam.ThisApplication.PromptForValue("Génération mortaise", "Longueur de la mortaise",Longueur_mortaise.GetType()));
            CamBam.ThisApplication.MsgBox (Convert.ToString(Longueur_mortaise));




            _ui.ActiveView.CADFile.Add(p);
            _ui.ActiveView.CADFile.Add(cercle);
            _ui.ActiveView.CADFile.Add(Rectangle);
            _ui.ActiveView.RefreshView();

            // The ID is read after the circle is added to the active file.
            CamBam.ThisApplication.MsgBox(Convert.ToString(cercle.ID));
        }
    }
}
